/*
 * Runs a script whose default state entry first checks for cooperative termination, then clears
 * the object's floating text.
 */
using System.Threading;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using static OpenSim.Region.ScriptEngine.Shared.LSL_Types;

namespace SecondLife
{
    public class XEngineScript : XEngineScriptBase
    {
        public XEngineScript(WaitHandle coopSleepHandle)
            : base(coopSleepHandle) {}

        public void default_event_state_entry()
        {
            this.opensim_reserved_CheckForCoopTermination();
            // Empty text, color (0, 1, 0) and alpha 1 give blank, opaque green text.
            this.llSetText(new LSLString(""), new Vector3(new LSLFloat(0.0), new LSLFloat(1.0), new LSLFloat(0.0)), new LSLInteger(1));
        }
    }
}
