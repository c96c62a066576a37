/*
 * An LSL script written as a C# class for the XEngine runtime; when the default state is entered,
 * it starts a looping texture animation on the object.
 */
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
    public class XEngineScript : XEngineScriptBase
    {
        /// <summary>
        /// The wait handle is only passed to the base class, which handles cooperative sleeping.
        /// </summary>
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle)
            : base(coopSleepHandle)
        {
        }

        public void default_event_state_entry()
        {
            // Runs first so the engine's termination check happens before the event does any work.
            opensim_reserved_CheckForCoopTermination();
            // Mode 3 is ANIM_ON plus LOOP, and face -1 means all sides. The texture is read as a
            // 4-by-4 grid of frames starting at frame 0, a length of 0 uses every frame, and it
            // plays at 20 frames per second.
            llSetTextureAnim(3, -1, ((LSL_Integer)4), ((LSL_Integer)4), ((LSL_Integer)0), ((LSL_Integer)0), ((LSL_Float)20));
        }

    }
}
