/*
 * Shows a blue three-line label when the object is touched and hides it on each timer tick. The
 * timer is started on state entry using the interval in te. Every handler first checks for
 * cooperative termination.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using System.Threading;

namespace SecondLife
{
    public partial class XEngineScript : XEngineScriptBase
    {
        /// <summary>
        /// Timer interval in seconds, set to 20 in the constructor.
        /// </summary>
        LSL_Types.LSLFloat te;

        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle) { te = new LSL_Types.LSLFloat(20.0); }

        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetTimerEvent(te);
        }

        public void default_event_touch_start(LSL_Types.LSLInteger total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            // Alpha 1 makes the label fully opaque.
            llSetText(new LSL_Types.LSLString(@"CH4
Methane
Metano"), new LSL_Types.Vector3(0, 0, 1), 1);
            state("default");
        }

        public void default_event_timer()
        {
            opensim_reserved_CheckForCoopTermination();
            // Alpha 0 hides the label, so touched text disappears within 20 seconds.
            llSetText(new LSL_Types.LSLString(@"CH4
Methane
Metano"), new LSL_Types.Vector3(0, 0, 1), 0);
            state("default");
        }
    }
}
