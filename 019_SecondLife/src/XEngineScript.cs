/*
 * Script class that, when its default state is entered, shows a fixed Italian caption as green,
 * fully opaque floating text above its object.
 */
namespace SecondLife
{
using OpenSim;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenMetaverse;
using System.Threading;
using System.Security.Cryptography;


    public class XEngineScript:OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase {

        /// <summary>
        /// The wait handle goes straight to the base class, and the constructor adds no state of
        /// its own.
        /// </summary>
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle)
            :
                base(coopSleepHandle) {
        }
        public void default_event_state_entry() {
            // This call comes before llSetText, so any cooperative termination check happens
            // before the text changes.
            this.opensim_reserved_CheckForCoopTermination();
            // The colour vector (0, 1, 0) is pure green in RGB, and the last argument, 1, gives
            // full opacity.
            this.llSetText(
                new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("Separazione dei film di plastica dai flaconi")
                ,
                new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(
                    (double)new OpenSim.Region.ScriptEngine.Shared.
                         LSL_Types.LSLFloat(0)
                    ,
                    (double)new OpenSim.Region.ScriptEngine.Shared.
                         LSL_Types.LSLFloat(1)
                    ,
                    (double)new OpenSim.Region.ScriptEngine.Shared.
                         LSL_Types.LSLFloat(0)
                    )
                ,
                (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)
                );
        }
    }

}
