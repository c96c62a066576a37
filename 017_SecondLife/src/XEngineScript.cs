namespace SecondLife
{
public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
{
    public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
    {}
    public void default_event_state_entry()
    {
        // Checks first whether the script has been asked to stop, so the state entry does no work
        // after termination.
        opensim_reserved_CheckForCoopTermination();
        // Shows the text above the object in green, with colour red 0, green 1, blue 0, and alpha
        // 1 for full opacity.
        llSetText((OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString)"Eliminazione automatica residui di PVC", new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(0.0, 1.0, 0.0), 1);
    }
}
}
