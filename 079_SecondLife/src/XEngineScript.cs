/*
 * On entering its default state the script shows the floating text "Residui di PVC" in opaque red
 * above its object; warning 162, unreachable code, is silenced for the whole file.
 */
#pragma warning disable 162

using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;

namespace SecondLife {
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase {
        /// <summary>
        /// The wait handle goes to the base class, which uses it for cooperative sleeping.
        /// </summary>
        public XEngineScript(global::System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {
        }

        public void default_event_state_entry ()
        {
        	// Runs first so a pending stop request ends the handler before any text is set.
        	opensim_reserved_CheckForCoopTermination ();
        	// Color (1, 0, 0) gives pure red, and alpha 1 makes the text fully opaque.
        	llSetText(
        		new LSL_Types.LSLString("Residui di PVC"),
        		new LSL_Types.Vector3(
        			new LSL_Types.LSLInteger(1),
        			new LSL_Types.LSLInteger(0),
        			new LSL_Types.LSLInteger(0)
        		),
        		new LSL_Types.LSLInteger(1)
        	);
        }
    }
}
