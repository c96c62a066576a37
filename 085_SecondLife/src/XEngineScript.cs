/*
 * Runs an LSL script with one default state: entering it starts a repeating timer, a touch shows a
 * three-line label above the object, and each timer tick makes that label transparent. Every
 * handler calls the cooperative termination check before its work.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using System.Threading;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

namespace SecondLife
{
    public partial class XEngineScript : XEngineScriptBase
    {
        /// <summary>
        /// Timer interval in seconds, fixed at 20 by the constructor.
        /// </summary>
        LSLFloat te;

        // Constructor
        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
            te = new LSLFloat(20);
        }

        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetTimerEvent((double)te);
        }

        public void default_event_touch_start(LSLInteger total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            // Shows the label in blue (RGB 0,0,1) at alpha 1, fully opaque.
            llSetText((string)new LSLString("Fe2O3\nFerric Oxide\nOssido di Ferro"),
                new Vector3((double)new LSLInteger(0),
                    (double)new LSLInteger(0),
                    (double)new LSLInteger(1)),
                (double)new LSLInteger(1));
            state("default");
        }

        public void default_event_timer()
        {
            opensim_reserved_CheckForCoopTermination();
            // Same text and colour with alpha 0, so each tick, every 20 seconds, hides the label.
            llSetText((string)new LSLString("Fe2O3\nFerric Oxide\nOssido di Ferro"),
                new Vector3((double)new LSLInteger(0),
                    (double)new LSLInteger(0),
                    (double)new LSLInteger(1)),
                (double)new LSLInteger(0));
            state("default");
        }
    }
}
