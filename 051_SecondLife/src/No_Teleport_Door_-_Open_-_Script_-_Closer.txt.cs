/*
 * Runs a swinging door as two states. Starting the script jumps from default straight into "open".
 * Entering "open" plays a sound, turns the object a quarter turn about Z and arms a timer. Touch,
 * rez or the timer then switch to "closed", which plays the other sound and turns the object back;
 * touch or collision reopens it.
 */
using OpenSim.Region.ScriptEngine.Shared;
using System.Threading;
using SecondLife;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;

namespace SecondLife
{
    public partial class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        LSL_Float delay;
        /// <summary>
        /// Sign of the swing: 1 turns by minus 90 degrees on opening and plus 90 on closing, and -1
        /// swaps both.
        /// </summary>
        LSL_Float direction;
        LSL_Float volume;
        LSL_String open_sound;
        LSL_String close_sound;

        public XEngineScript(WaitHandle coopSleepHandle) : base (coopSleepHandle)
        {
            delay = new LSL_Float(3);
            direction = new LSL_Float(1);
            volume = new LSL_Float(0.5);
            // Sound asset keys passed to llTriggerSound by the state entries.
            open_sound = new LSL_String(@"cb340647-9680-dd5e-49c0-86edfa01b3ac");
            close_sound = new LSL_String(@"e7ff1054-003d-d134-66be-207573f2b535");
        }

        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            // Entering "open" rotates the object at once, so it needs to start in its closed pose.
            state(@"open");
        }

        public void closed_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llTriggerSound((string)close_sound, (double)volume);
            // 1.5707963705062866 is pi/2 as a float, so direction 1 gives plus 90 degrees, undoing
            // the opening turn; the result is combined with the current rotation rather than set
            // absolutely.
            llSetRot(llEuler2Rot(new LSL_Vector(new LSL_Integer(0),new LSL_Integer(0),(double)(direction * (LSL_Float)1.5707963705062866))) * llGetRot());
        }

        public void closed_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            state(@"open");
        }

        public void closed_event_collision_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            state(@"open");
        }

        public void closed_event_timer()
        {
            opensim_reserved_CheckForCoopTermination();
            // Only clears a timer that is still running, without changing state.
            llSetTimerEvent((double)new LSL_Float(0));
        }

        public void open_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llTriggerSound((string)open_sound, (double)volume);
            llSetRot(llEuler2Rot(new LSL_Vector(new LSL_Integer(0),new LSL_Integer(0),(double)(-direction * (LSL_Float)1.5707963705062866))) * llGetRot());
            // After delay seconds (3 by default) open_event_timer closes the door.
            llSetTimerEvent((double)delay);
        }

        public void open_event_on_rez(LSL_Integer start_param)
        {
            opensim_reserved_CheckForCoopTermination();
            state(@"closed");
        }

        public void open_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            state(@"closed");
        }

        public void open_event_collision_start(LSL_Integer total_number)
        {
            // Collisions while open are ignored, so the door is not turned a second time.
            opensim_reserved_CheckForCoopTermination();
        }

        public void open_event_timer()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetTimerEvent((double)new LSL_Float(0));
            state(@"closed");
        }
    }
}
