/*
 * On entering the default state, this script shows a two-line green floating text label above its
 * object.
 */
namespace SecondLife {
  public class XEngineScript: OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase {
    public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {
    }
    public void default_event_state_entry() {
      // The cooperative-termination check runs first, so a pending stop request takes effect
      // before the text is set.
      opensim_reserved_CheckForCoopTermination();
      // The colour vector (0, 1, 0) is pure green in LSL's 0–1 RGB scale, and alpha 1 makes the
      // text fully opaque.
      llSetText((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("PRELAVAGGIO\n Eliminazione etichette e impurezze superficiali")), (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)((OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat)0), (double)((OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat)1), (double)((OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat)0))), (double)((OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger)1));
    }
  }
}
