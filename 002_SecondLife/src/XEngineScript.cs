/*
 * Runs an LSL script under OpenSim's XEngine: on entering the default state, the handler first
 * gives the engine a chance to end the script cooperatively, then sets floating text above the
 * object.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;

using LSL_Types = OpenSim.Region.ScriptEngine.Shared.LSL_Types;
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
        /// The wait handle goes straight to the base class, which uses it for cooperative sleeping.
        /// </summary>
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {}
        public void default_event_state_entry()
        {
            // This check comes first, so a pending cooperative stop takes effect before the text
            // is changed.
            opensim_reserved_CheckForCoopTermination();
            // The colour vector is red, green and blue, each from 0 to 1, so (0,1,0) gives green
            // text, and the final 1 is alpha, making it fully opaque.
            llSetText(new LSL_Types.LSLString("PET colorato"),new LSL_Types.Vector3(new LSL_Types.LSLInteger(0),new LSL_Types.LSLInteger(1),new LSL_Types.LSLInteger(0)),new LSL_Types.LSLInteger(1));
        }
    }
}
