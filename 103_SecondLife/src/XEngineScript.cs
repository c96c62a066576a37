/*
 * Compiled LSL script for the region's script engine. When the default state is entered, it shows
 * a fixed two-line floating text label over its object in solid green.
 */
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared;
using static OpenSim.Region.ScriptEngine.Shared.LSL_Types;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using list = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
namespace SecondLife
{
public class XEngineScript : XEngineScriptBase
{
    public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle) {}
    public void default_event_state_entry()
    {
        // Runs before the label is set, giving the engine a point to stop the script.
        opensim_reserved_CheckForCoopTermination();
        // The color vector (0,1,0) is pure green in RGB order, and the final 1 is full opacity.
        llSetText((LSL_String)"VAGLIATURA\n scarto fine inferiore a 5 cm ",new Vector3((LSL_Float)0.000000,(LSL_Float)1.000000,(LSL_Float)0.000000),(LSL_Integer)1);
    }
}
}
