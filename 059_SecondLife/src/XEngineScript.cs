/*
 * Compiled script for OpenSim's XEngine: when the default state is entered, it shows fixed
 * floating text above the object.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
namespace SecondLife {
    public class XEngineScript : XEngineScriptBase {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {}
        public void default_event_state_entry() {
            opensim_reserved_CheckForCoopTermination();
            // Color (0, 1, 0) is pure green in RGB, and alpha 1 makes the text fully opaque.
            llSetText("Separazione PET per colore", new LSL_Types.Vector3(0, 1, 0), 1);
        }
    }
}
