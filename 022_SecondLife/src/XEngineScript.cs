/*
 * XEngine script whose default state entry shows the text "Asciugatura" above the object in opaque
 * green.
 */
using OpenSim.Region.ScriptEngine.Shared;

namespace SecondLife
{
public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
{
    public XEngineScript(System.Threading.WaitHandle coopSleepHandle) 
        : base(coopSleepHandle) { }

    public void default_event_state_entry()
    {
        // Lets the engine stop the script cooperatively before this event does any work.
        opensim_reserved_CheckForCoopTermination();
        // The color (0, 1, 0) is pure green, and the final 1 is the alpha, which makes the text
        // fully opaque.
        llSetText(
new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("Asciugatura"), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.0), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1.0), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.0)), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1));
    }
}
}
