/*
 * Holds one LSL event handler for the script engine: on entering the default state it checks for
 * cooperative termination, then shows fixed two-line floating text above the object.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;

using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_Key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

using System.Threading;

namespace SecondLife
{
    public class XEngineScript : XEngineScriptBase
    {
        /// <summary>
        /// The wait handle is passed straight to the base class, which uses it for cooperative
        /// sleeping.
        /// </summary>
        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle) {}

public void default_event_state_entry()
{
	// Runs first so that a pending stop request can end the handler before the text changes.
	opensim_reserved_CheckForCoopTermination();
	// The colour (0,1,0) is pure green, alpha 1 is fully opaque, and "\n" splits the text into two
	// lines.
	base.llSetText(new LSL_String("vendita balle omogenee a impianti di riciclo\n tramite aste telematiche " ), new LSL_Vector(new LSL_Float(0),new LSL_Float(1),new LSL_Float(0)), new LSL_Integer(1));
}
// state: default

    }
}
