/*
 * A compiled LSL script whose default-state touch_start handler starts a 3-second timer and sets
 * the object spinning about its X axis.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using Key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.key;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSLList = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;

namespace SecondLife { 

public class XEngineScript : XEngineScriptBase 
{
    /// <summary>
    /// The wait handle is handed to the base class unchanged.
    /// </summary>
    public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) { }

    public void default_event_touch_start(Integer n)
    {
        // Placed before the other calls so a termination request is checked before the timer or
        // spin changes.
        opensim_reserved_CheckForCoopTermination();

        llSetTimerEvent((Float)3);
        // A spin rate of PI radians per second is half a turn per second, and 0.3 is the gain.
        llTargetOmega(new Vector3(0.5f, 0, 0), (Float)((float)System.Math.PI), (Float)(0.3f));
    }
}

} 
