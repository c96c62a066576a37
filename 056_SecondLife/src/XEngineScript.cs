/*
 * Sets floating green text over the object when its script enters the default state.
 */
namespace SecondLife {
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {}
        public void default_event_state_entry() {
            // Runs before any other work, so a cooperative stop request is checked before the text
            // is set.
            opensim_reserved_CheckForCoopTermination();
            // The vector is an RGB colour, so (0, 1, 0) is pure green, and the final 1 is alpha,
            // making the text fully opaque.
            llSetText(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("Operazioni di disimballo e lacera-sacchi "), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1));
        }
    }
}
