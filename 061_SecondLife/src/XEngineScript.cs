/*
 * A compiled LSL script whose default state, on entry, shows a line of floating text above its
 * object.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using LSL_Types = OpenSim.Region.ScriptEngine.Shared.LSL_Types;
using System.Threading;
namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) { }
        /// <summary>
        /// Handler for the default state's state_entry event, which the engine runs when the script
        /// starts in that state.
        /// </summary>
        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
// The colour vector (0,1,0) is pure green in RGB, and the final 1 gives full opacity.
llSetText("RISCIACQUO", new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0d), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1d), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0d)), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1));
        }
    
        }
}
