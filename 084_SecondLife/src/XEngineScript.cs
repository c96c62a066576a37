namespace SecondLife {
public class XEngineScript : global::OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase {
public XEngineScript(global::System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {
}
/// <summary>
/// Runs when the script enters its default state.
/// </summary>
public void default_event_state_entry() {
// Gives the engine a chance to stop the script cooperatively before it does any work.
opensim_reserved_CheckForCoopTermination();
// Shows the label as hover text in pure green (red 0, green 1, blue 0) with alpha 1, so it is
// fully opaque.
llSetText((string)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("Controllo manuale"), new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0d), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1d), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0d)), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1));
}
}
}
