/*
 * Makes the object phantom, shows the lit texture on all faces, and listens on public chat for
 * "blow" or "light". Touch or "light" restores the lit texture, while "blow" switches to "alpha".
 * Each handler first checks for cooperative termination.
 */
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
        // STATUS_PHANTOM stops the object being solid.
        llSetStatus(STATUS_PHANTOM, (int)TRUE);
        llSetTexture("lit_texture", -1);
        // Because of these two filtered listens, the listen handler only receives "blow" or
        // "light".
        llListen(0, "", "", "blow");
        llListen(0, "", "", "light");
    }
    public void default_event_touch_start(LSL_Types.LSLInteger number)
    {
        opensim_reserved_CheckForCoopTermination();
        llSetTexture("lit_texture", -1);
    }
    public void default_event_listen(LSL_Types.LSLInteger number, LSL_Types.LSLString name, LSL_Types.LSLString id, LSL_Types.LSLString message)
    {
        opensim_reserved_CheckForCoopTermination();
        // Given those filters, the else branch handles "light".
        if (message == "blow")
            llSetTexture("alpha", -1);
        else
            llSetTexture("lit_texture", -1);
    }
}
}
