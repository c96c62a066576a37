/*
 * Defines an XEngine script whose default state, on entry, shows green, fully opaque floating text
 * above the object.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
namespace SecondLife
{
public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) 
            : base(coopSleepHandle) {}
        public void default_event_state_entry()
        {
            // Called before the text is set, so a pending cooperative termination is checked
            // before any script work.
            opensim_reserved_CheckForCoopTermination();
            // The color vector (0,1,0) is pure green in RGB, and alpha 1 makes the text fully
            // opaque.
            llSetText(new LSL_String("SECONDA MACINATURA"),new LSL_Types.Vector3(new LSL_Float(0),new LSL_Float(1),new LSL_Float(0)),new LSL_Integer(1));
        }
    }
}
