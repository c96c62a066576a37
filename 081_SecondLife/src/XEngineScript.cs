/*
 * Shows three lines of blue floating text when the object is touched and hides them on each timer
 * tick; entering the default state starts a repeating timer whose interval comes from te.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

using System.Threading;

namespace SecondLife
{
    public partial class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        LSL_Types.LSLFloat te;

        public XEngineScript(WaitHandle coopSleepHandle)
            : base(coopSleepHandle)
        {
            // Interval in seconds, which is 20.
            te = 20;
        }

        public void default_event_state_entry()
        {

            opensim_reserved_CheckForCoopTermination();
            llSetTimerEvent(te);
        }

        public void default_event_touch_start(LSL_Integer total_number)
        {

            opensim_reserved_CheckForCoopTermination();
            // Alpha 1 makes the text fully visible.
            llSetText("He\nHelium\nElio", new Vector3(0, 0, 1), 1);
            state("default");
        }

        public void default_event_timer()
        {

            opensim_reserved_CheckForCoopTermination();
            // The same text with alpha 0 hides it.
            llSetText("He\nHelium\nElio", new Vector3(0, 0, 1), 0);
            state("default");
        }
    }
}
