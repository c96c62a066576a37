using OpenSim.Region.ScriptEngine.Shared;


namespace SecondLife {
public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
{
    public XEngineScript(System.Threading.WaitHandle coopSleepHandle)
        : base(coopSleepHandle)
    {
    }
    public void default_event_state_entry()
    {
        opensim_reserved_CheckForCoopTermination();
        // Flag 16 is LSL's STATUS_PHANTOM, so the object stops being solid.
        llSetStatus(16, (int)TRUE);
        llSetTexture(((LSL_Types.LSLString)"lit_texture").m_string, (int)-1);
        // Channel 0 is public chat; each listen passes only messages that exactly match its word.
        llListen(((LSL_Types.LSLInteger)0).value, ((LSL_Types.LSLString)"").m_string, ((LSL_Types.LSLString)"").m_string, ((LSL_Types.LSLString)"blow").m_string);
        llListen(((LSL_Types.LSLInteger)0).value, ((LSL_Types.LSLString)"").m_string, ((LSL_Types.LSLString)"").m_string, ((LSL_Types.LSLString)"light").m_string);
    }
    public void default_event_touch_start(LSL_Types.LSLInteger number)
    {
        opensim_reserved_CheckForCoopTermination();
        llSetTexture(((LSL_Types.LSLString)"lit_texture").m_string, (int)-1);
    }
    public void default_event_listen(LSL_Types.LSLInteger number, LSL_Types.LSLString name, LSL_Types.LSLString id, LSL_Types.LSLString message)
    {
        opensim_reserved_CheckForCoopTermination();
        // Only "blow" and "light" can reach here, so the else branch handles "light".
        if (message == ((LSL_Types.LSLString)"blow").m_string)
            llSetTexture(((LSL_Types.LSLString)"alpha").m_string, (int)-1);
        else
            llSetTexture(((LSL_Types.LSLString)"lit_texture").m_string, (int)-1);
    }
}
}
