/*
 * A compiled LSL script that runs under the region's XEngine. Entering the default state sets
 * floating text above the object.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared.Api;
using OpenSim.Region.ScriptEngine.Shared.Api.Plugins;
using OpenSim.Region.ScriptEngine.Shared.CodeTools;

using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.key;

namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// The wait handle goes straight to the base class, and this class stores nothing of its
        /// own.
        /// </summary>
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
        }

        public void default_event_state_entry()
        {
            // Gives the engine a chance to end the script cooperatively before any work is done.
            this.opensim_reserved_CheckForCoopTermination();
            // Sets a two-line label, split at the newline. The color vector (0, 1, 0) is pure
            // green in RGB, and alpha 1 makes it fully opaque.
            llSetText(
new LSLString("conferimento degli imballaggi post consumo\n ai centri di selezione "), new LSL_Types.Vector3(
(LSLFloat)(0.0),
(LSLFloat)(1.0),
(LSLFloat)(0.0)), (LSLFloat)(1));
        }
    }
}
