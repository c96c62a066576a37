/*
 * Shows fixed green floating text above the object when the script enters its default state.
 */
namespace SecondLife { 
public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
{ 
    public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {}
public void default_event_state_entry()
{
opensim_reserved_CheckForCoopTermination();
{
// In llSetText the vector (0, 1, 0) is red-green-blue colour, so pure green; the final 1 is full
// opacity.
llSetText(((OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString)"DEPOLVERIZZAZIONE"),new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat)0, (OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat)1, (OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat)0),((OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger)1));
}
}

}
 }
