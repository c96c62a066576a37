/*
 * Compiled LSL script for OpenSim's XEngine whose only behavior is to start a particle emitter on
 * its prim when the default state is entered.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
namespace SecondLife {
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle):base(coopSleepHandle) {}
        public void default_event_state_entry() {
            // Gives the engine a cooperative point to stop the script before the emitter is set
            // up.
            opensim_reserved_CheckForCoopTermination();
// Rules alternate a PSYS_ constant and its value, so order matters; flags are OR'd into one int.
// Example: 5 particles per burst, a burst every 2.0 s, each living 1.0 s, fading from alpha 1 to
// 0.
object[] rules = new object[]
{
			ScriptBaseClass.PSYS_PART_FLAGS,(int)(ScriptBaseClass.PSYS_PART_EMISSIVE_MASK | ScriptBaseClass.PSYS_PART_FOLLOW_SRC_MASK | ScriptBaseClass.PSYS_PART_INTERP_COLOR_MASK),ScriptBaseClass.PSYS_SRC_PATTERN,ScriptBaseClass.PSYS_SRC_PATTERN_ANGLE_CONE,ScriptBaseClass.PSYS_SRC_INNERANGLE,new LSL_Types.LSLFloat(0.0),ScriptBaseClass.PSYS_SRC_OUTERANGLE,new LSL_Types.LSLFloat(0.1),ScriptBaseClass.PSYS_SRC_BURST_SPEED_MIN,new LSL_Types.LSLFloat(0.0),ScriptBaseClass.PSYS_SRC_BURST_SPEED_MAX,new LSL_Types.LSLFloat(0.0),ScriptBaseClass.PSYS_SRC_BURST_RADIUS,new LSL_Types.LSLFloat(0.0),ScriptBaseClass.PSYS_SRC_BURST_PART_COUNT,new LSL_Types.LSLInteger(5),ScriptBaseClass.PSYS_SRC_BURST_RATE,new LSL_Types.LSLFloat(2.0),ScriptBaseClass.PSYS_PART_MAX_AGE,new LSL_Types.LSLFloat(1.0),ScriptBaseClass.PSYS_PART_START_SCALE,new LSL_Types.Vector3(0.5, 0.5, 0.5),ScriptBaseClass.PSYS_PART_START_COLOR,new LSL_Types.Vector3(1, 0.2, 0.2),ScriptBaseClass.PSYS_PART_END_COLOR,new LSL_Types.Vector3(1, 0, 0),ScriptBaseClass.PSYS_PART_START_ALPHA,new LSL_Types.LSLFloat(1.0),ScriptBaseClass.PSYS_PART_END_ALPHA,new LSL_Types.LSLFloat(0.0)
};
// The whole rule array is applied in one call.
llParticleSystem(new LSL_Types.list(rules));
    }
}
}
