/*
 * On entry to the default state, it shows fixed floating text over its object.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
namespace SecondLife
{
public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
{
    public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) { }
    
        public void default_event_state_entry()
        {
            // Runs before the body so a pending stop request can end the script first.
            opensim_reserved_CheckForCoopTermination();
            
            // Colour (0, 1, 0) is pure green in LSL's 0-to-1 RGB; alpha 1 means fully opaque.
            base.llSetText(new LSLString("vagliatura"), new Vector3(new LSLFloat(0), new LSLFloat(1), new LSLFloat(0)), new LSLInteger(1));
        }

}
}
