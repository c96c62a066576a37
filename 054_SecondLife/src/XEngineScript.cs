/*
 * Shows floating hover text above the object when the script enters its default state. The script
 * engine builds the class with a wait handle and calls the entry handler.
 */
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_Key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString; // key
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
        }

        public void default_event_state_entry()
        {
            // Lets the engine stop the script cooperatively here, before the handler does any
            // work.
            opensim_reserved_CheckForCoopTermination();
            // The newline splits the text into two lines. The colour vector (0, 1, 0) is pure
            // green, and alpha 1 makes the text fully opaque.
            llSetText((LSL_String) ("FRICTION WASHER\n Separazione per sfregamento in acqua e detergente"), new LSL_Vector((LSL_Float) (0), (LSL_Float) (1), (LSL_Float) (0)), (LSL_Float) ((LSL_Integer) (1)));
        }
    }
}
