/*
 * Runs as an OpenSim XEngine script whose default state, on state entry, shows a fixed text label
 * above the object in green at full opacity.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.Shared.Api.Plugins;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared.CodeTools;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using LSL_Types = OpenSim.Region.ScriptEngine.Shared.LSL_Types;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;

namespace SecondLife
{
    public class XEngineScript : XEngineScriptBase
    {
        /// <summary>
        /// Hands the cooperative sleep wait handle straight to the base class.
        /// </summary>
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {}
        public void default_event_state_entry()
        {
            // The reserved termination check runs first, before any script work.
            opensim_reserved_CheckForCoopTermination();
            // Colour components run 0 to 1, so (0, 1, 0) is pure green; alpha 1 means fully
            // opaque.
            llSetText(
                (LSL_String) "ESSICCATORE", 
                new LSL_Types.Vector3((LSL_Float) 0.0, (LSL_Float) 1.0, (LSL_Float) 0.0), 
                (LSL_Float) ((LSL_Integer) 1));  
        } // default_event_state_entry
    } // XEngineScript
}
