/*
 * Handles a touch on the object by rezzing the first object-type inventory item one unit along the
 * Y axis from the object's position. The rotation given to the rezzed item is built once in the
 * constructor, kept in a field, and reused on every touch.
 */
namespace SecondLife {
    using OpenSim.Region.ScriptEngine.Shared;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using OpenSim.Region.ScriptEngine.Shared.Api;
    using static OpenSim.Region.ScriptEngine.Shared.LSL_Types;
    using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
    using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
    using LSL_Key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
    using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
    using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
    using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
    using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
    using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
    public partial class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase {
        
        /// <summary>
        /// Rotation passed to each rez; it is set once and never changed afterwards.
        /// </summary>
        OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion objectrotation;

        /// <summary>
        /// The wait handle goes to the base class, which uses it for cooperative sleeping.
        /// </summary>
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : 
                base(coopSleepHandle) {
            // Components are given in x, y, z, s order as the integer values 0, 90, 90 and 1.
            this.objectrotation = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(90), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(90), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1));
        }
        
        public void default_event_touch_start(OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger total_number) {
            // Lets the engine stop the script here before any object is rezzed.
            this.opensim_reserved_CheckForCoopTermination();
            // For a position of <10, 20, 30>, the item is rezzed at <10, 21, 30> with zero
            // velocity and start parameter 0.
            this.llRezObject(this.llGetInventoryName(OpenSim.Region.ScriptEngine.Shared.ScriptBase.ScriptBaseClass.INVENTORY_OBJECT, new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0)), (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(this.llGetPos()) + new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0))), OpenSim.Region.ScriptEngine.Shared.ScriptBase.ScriptBaseClass.ZERO_VECTOR, this.objectrotation, new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0));
        }
    }
}
