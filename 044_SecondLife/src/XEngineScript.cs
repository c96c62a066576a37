/*
 * Shows a blue label over the object when touched and hides it on a repeating 20-second timer, so
 * it stays visible at most 20 seconds.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;

namespace SecondLife
{
    public partial class XEngineScript : XEngineScriptBase
    {
        /// <summary>
        /// Timer interval in seconds.
        /// </summary>
        LSL_Types.LSLFloat te;

        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) { te = new LSL_Types.LSLFloat(20d); }

        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            // Never cleared, so it fires every 20 seconds.
            llSetTimerEvent(te);
        }

        public void default_event_touch_start(LSL_Types.LSLInteger total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            llSetText("CO2\nCarbon dioxide\nAnidride carbonica", new LSL_Types.Vector3(0,0,1), 1);
            state("default");
        }

        public void default_event_timer()
        {
            opensim_reserved_CheckForCoopTermination();
            // Alpha 0 hides the label without changing its text.
            llSetText("CO2\nCarbon dioxide\nAnidride carbonica", new LSL_Types.Vector3(0,0,1), 0);
            state("default");
        }
    }
}
