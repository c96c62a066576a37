/*
 * Swings the object back and forth about the Y axis. A touch in the default state enters the swing
 * state, and entering it starts a 0.5-second timer. Each timer tick turns the object by STEP
 * degrees in the direction held by DIRECT, while cnt tracks the position. Another touch stops the
 * timer and returns to default. Rezzing resets the script, which restores every field to its
 * starting value.
 */
namespace SecondLife
{
    public partial class XEngineScript : global::OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat INTERVAL;
        global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger DIRECT;
        global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger MAX;
        global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger MIN;
        global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger STEP;
        /// <summary>
        /// Counts net steps from the starting pose. Changing state does not reset cnt or DIRECT, so
        /// swinging resumes where it stopped.
        /// </summary>
        global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger cnt;

        public XEngineScript(global::System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
            this.INTERVAL = new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.5);
            this.DIRECT = new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1);
            this.MAX = new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(6);
            this.MIN = -new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(4);
            this.STEP = new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(7);
            this.cnt = new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);
        }

        public void default_event_on_rez(global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger num)
        {
            opensim_reserved_CheckForCoopTermination();
            llResetScript();
        }

        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
        }

        public void default_event_touch_start(global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger num)
        {
            opensim_reserved_CheckForCoopTermination();
            state("swing");
        }

        public void swing_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetTimerEvent(INTERVAL);
        }

        public void swing_event_touch_start(global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger num)
        {
            opensim_reserved_CheckForCoopTermination();
            // A zero interval stops the timer before the state changes.
            llSetTimerEvent((global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0));
            state("default");
        }

        public void swing_event_timer()
        {
            opensim_reserved_CheckForCoopTermination();
            // The vector holds degrees about Y only, and the constant converts degrees to radians,
            // so each tick turns the object 7 degrees either way.
            llSetRot(llGetRot() * llEuler2Rot((int)DIRECT * new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), STEP, new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0)) * 0.01745329238474369));
            cnt += DIRECT;
            // From 0, cnt climbs six ticks to 6 (+42 degrees), reverses, then falls ten ticks to
            // -4 (-28 degrees), so the swing spans 70 degrees. Exact equality works because cnt
            // moves by one per tick.
            if (cnt == MAX)
            {
                DIRECT = -new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1);
            }
            else if (cnt == MIN)
            {
                DIRECT = new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1);
            }
        }
    }
}
