/*
 * Sets floating text over the script's object: the state-entry handler sets the text to
 * "Estrusione" in full green at full opacity. The class builds on the XEngine script base, which
 * supplies the llSetText call and the cooperative-termination check.
 */
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_Key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// The wait handle is passed straight to the base class, which uses it for cooperative
        /// sleeping.
        /// </summary>
        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
        }

        public void default_event_state_entry()
        {
            // The termination check comes before any other work, so a stopped script exits without
            // touching the object.
            base.opensim_reserved_CheckForCoopTermination();
            // The colour vector (0, 1, 0) is red, green and blue, which gives pure green; the last
            // argument, 1, is the alpha, meaning fully opaque.
            base.llSetText((new LSL_String("Estrusione")), new LSL_Vector(((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.0)), ((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)), ((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.0))), ((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)));
        }
    }
}
