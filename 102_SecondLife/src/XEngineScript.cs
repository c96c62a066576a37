/*
 * Runs a script under the OpenSim XEngine that starts a particle emitter on its object when the
 * default state is entered. The single handler first checks for cooperative termination, then
 * passes llParticleSystem one flat list in which each parameter constant is followed by its value.
 * No state is kept between calls.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Interfaces;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_Key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.key;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

namespace SecondLife
{
    /// <summary>
    /// Holds no fields; everything beyond the one event handler comes from the base class.
    /// </summary>
    public class XEngineScript : XEngineScriptBase
    {
        /// <summary>
        /// The wait handle goes straight to the base constructor; this class keeps no reference to
        /// it.
        /// </summary>
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        { 
        }

        #region STATE_DEFAULT event state_entry
        /// <summary>
        /// Handles state_entry for the default state and returns after the single particle call.
        /// </summary>
        public void default_event_state_entry()
        {
            // The termination check runs before the particle call, so a pending stop is honoured
            // first. The flags start from LSL integer zero and OR in masks, so color and scale
            // both interpolate: each particle fades from blue at alpha 1 to black at alpha 0.1 and
            // grows from 0.2 to 1.0 over 5 seconds. A source age of 0 keeps emitting, and 60
            // particles are released every 0.01 seconds. Zero speed and zero acceleration leave
            // particles where they drop.
            opensim_reserved_CheckForCoopTermination(); base.llParticleSystem(new LSL_List(
             new object[]{
                    PSYS_PART_FLAGS,
                    new LSL_Integer(0) | PSYS_PART_INTERP_COLOR_MASK | PSYS_PART_INTERP_SCALE_MASK | PSYS_PART_EMISSIVE_MASK,
                    PSYS_SRC_PATTERN,
                    PSYS_SRC_PATTERN_DROP,
                    PSYS_PART_START_ALPHA,
                    new LSL_Integer(1),
                    PSYS_PART_END_ALPHA,
                    new LSL_Float(0.1),
                    PSYS_PART_START_COLOR,
                    new LSL_Vector(0.0, 0.0, 1.0),
                    PSYS_PART_END_COLOR,
                    new LSL_Vector(0.0, 0.0, 0.0),
                    PSYS_PART_START_SCALE,
                    new LSL_Vector(0.2, 0.2, 0.0),
                    PSYS_PART_END_SCALE,
                    new LSL_Vector(1.0, 1.0, 0.0),
                    PSYS_PART_MAX_AGE,
                    new LSL_Integer(5),
                    PSYS_SRC_MAX_AGE,
                    new LSL_Integer(0),
                    PSYS_SRC_ACCEL,
                    new LSL_Vector(0.0, 0.0, 0.0),

                    PSYS_SRC_BURST_PART_COUNT,
                    new LSL_Integer(60),

                    PSYS_SRC_BURST_RADIUS,
                    new LSL_Integer(4),

                    PSYS_SRC_BURST_RATE,
                    new LSL_Float(0.01),

                    PSYS_SRC_BURST_SPEED_MIN,
                    new LSL_Integer(0),

                    PSYS_SRC_BURST_SPEED_MAX,
                    new LSL_Integer(0),

                    PSYS_SRC_ANGLE_BEGIN,
                    new LSL_Integer(0),

                    PSYS_SRC_ANGLE_END,
                    new LSL_Integer(0),

                    PSYS_SRC_OMEGA,
                    new LSL_Vector(0.0, 0.0, 0.0),

                    PSYS_SRC_TEXTURE,
                    new LSL_String("a9566900-7311-45f8-b6ae-404ca9278d98"),

                    PSYS_SRC_TARGET_KEY,
                    new LSL_String("00000000-0000-0000-0000-000000000000")}));
        }

        #endregion
    }
}
