/*
 * Compiled script whose default-state entry handler shows fixed green floating text above its
 * object.
 */
namespace SecondLife
{
    using OpenSim.Region.ScriptEngine.Shared;

    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase 
    {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
        }

        public void default_event_state_entry()
        {
            // Checks for a cooperative termination request before doing any work in the handler.
            this.opensim_reserved_CheckForCoopTermination();
            // The colour vector (0, 1, 0) is pure green in RGB, and an alpha of 1 makes the text
            // fully opaque.
            this.llSetText(new LSL_Types.LSLString("Densificazione"), new LSL_Types.Vector3((new LSL_Types.LSLFloat(0)), new LSL_Types.LSLFloat(1), (new LSL_Types.LSLFloat(0))), new LSL_Types.LSLInteger(1));
            return;
        }

    }
}
