/*
 * Keeps a particle emitter running on the script's object. Entering the default state calls
 * startParticles, which passes one llParticleSystem call a list of alternating rule constants and
 * values. Rezzing the object resets the script, so state entry runs again and restarts the
 * emitter. Each method first checks whether the engine has asked the script to stop.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;

namespace SecondLife {
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// The wait handle is handed straight to the base class.
        /// </summary>
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) { }

        void startParticles()
        {
            opensim_reserved_CheckForCoopTermination();
            // The flags are ORed onto an LSLInteger zero so the mask stays an LSL integer. Every
            // 0.01 s a burst of 5 particles lives 0.4 s, fading from yellow (1,1,0) at 0.3 alpha
            // to dark red (0.4,0,0) at 0, growing from 0.03 to 0.05 and pushed upward by 0.5
            // acceleration. A source age of 0 keeps emitting indefinitely.
            llParticleSystem(
                new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(
                    PSYS_PART_FLAGS,
                (
                  new LSL_Types.LSLInteger(0)
                | PSYS_PART_EMISSIVE_MASK
                | PSYS_PART_BOUNCE_MASK
                | PSYS_PART_INTERP_COLOR_MASK
                | PSYS_PART_INTERP_SCALE_MASK
                | PSYS_PART_WIND_MASK
                | PSYS_PART_FOLLOW_VELOCITY_MASK
                ),
                    PSYS_SRC_BURST_RATE,       new LSL_Types.LSLFloat(0.01),
                    PSYS_SRC_BURST_RADIUS,     new LSL_Types.LSLFloat(0.0),
                    PSYS_SRC_BURST_PART_COUNT, new LSL_Types.LSLInteger(5),
                    PSYS_SRC_ANGLE_BEGIN,      new LSL_Types.LSLFloat(0.05),
                    PSYS_SRC_ANGLE_END,        new LSL_Types.LSLFloat(0.0),
                    PSYS_SRC_OMEGA,            new LSL_Types.Vector3(0.0, 0.0, 0.0),
                    PSYS_PART_MAX_AGE,         new LSL_Types.LSLFloat(0.4),
                    PSYS_SRC_MAX_AGE,          new LSL_Types.LSLFloat(0.0),
                    PSYS_SRC_BURST_SPEED_MIN,  new LSL_Types.LSLFloat(0.05),
                    PSYS_SRC_BURST_SPEED_MAX,  new LSL_Types.LSLFloat(0.07),
                    PSYS_SRC_TEXTURE,          new LSL_Types.LSLString(""),
                    PSYS_PART_START_ALPHA,     new LSL_Types.LSLFloat(0.3),
                    PSYS_PART_END_ALPHA,       new LSL_Types.LSLFloat(0.0),
                    PSYS_PART_START_COLOR,     new LSL_Types.Vector3(1.0, 1.0, 0.0),
                    PSYS_PART_END_COLOR,       new LSL_Types.Vector3(0.4, 0.0, 0.0),
                    PSYS_PART_START_SCALE,     new LSL_Types.Vector3(0.03, 0.03, 0.0),
                    PSYS_PART_END_SCALE,       new LSL_Types.Vector3(0.05, 0.05, 0.0),
                    PSYS_SRC_ACCEL,            new LSL_Types.Vector3(0.0, 0.0, 0.5),
                    PSYS_SRC_PATTERN,          PSYS_SRC_PATTERN_ANGLE_CONE
                ));
        }

        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            startParticles();
        }
        public void default_event_on_rez(OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger start_param)
        {
            opensim_reserved_CheckForCoopTermination();
            // A reset re-enters the default state, so state_entry runs again and restarts the
            // particles.
            llResetScript();
        }

    }
}
