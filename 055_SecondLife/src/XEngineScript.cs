/*
 * Runs on entering the default state and shows a green two-line label above the object.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;

namespace SecondLife
{
public class XEngineScript : XEngineScriptBase

{
    public XEngineScript(WaitHandle coopSleepHandle): base(coopSleepHandle) {}

public void default_event_state_entry() 
    {
        // Checks for a cooperative stop request before any work is done.
        opensim_reserved_CheckForCoopTermination();
        // The colour (0,1,0) is pure green on LSL's 0–1 RGB scale, the alpha of 1 makes the label
        // fully opaque, and the "\n" splits it across two lines.
        llSetText(new LSL_Types.LSLString("STOCCAGGIO\n nei silos omogeneizzatori"),
                        new LSL_Types.Vector3(
                            new LSL_Types.LSLFloat(0),
                            new LSL_Types.LSLFloat(1),
                            new LSL_Types.LSLFloat(0)),
                        new LSL_Types.LSLInteger(1)
                        );
    }
}
}
