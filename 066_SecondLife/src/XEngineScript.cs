/*
 * Defines a script whose default state, on entry, shows a fixed caption as green floating text at
 * full opacity. Before doing so, the handler first calls the base class's cooperative termination
 * check.
 */
using System.Threading;
using OpenSim.Framework;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.Interfaces;
using LSL_Types = OpenSim.Region.ScriptEngine.Shared.LSL_Types;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using OpenMetaverse;

namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// The wait handle goes straight to the base class, and this class keeps no state of its
        /// own.
        /// </summary>
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle)
            : base(coopSleepHandle) { }

        public void default_event_state_entry() {
            this.opensim_reserved_CheckForCoopTermination();
            // The vector is an RGB colour, here pure green, and the final 1 sets full opacity.
            llSetText("Separazione PET da HDPE", new LSL_Vector(0f, 1f, 0f), 1);
        }
    }
}
