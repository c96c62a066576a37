/*
 * Turns on a particle emitter for the object when the script's default state is entered. The one
 * event handler first checks whether the script should stop, then fills an array with alternating
 * parameter constants and values and passes it, wrapped in an LSL list, to the particle-system
 * call in one step.
 */
namespace SecondLife
{
  public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
  {
    public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
    {
    }
    
    public void default_event_state_entry() {
      // This check runs before any work, so a pending termination stops the handler before any
      // particles are set up.
      base.opensim_reserved_CheckForCoopTermination();
      {
        // The array holds 21 rule/value pairs: each even index names a particle parameter and the
        // next odd index holds its value, so the size must grow by two for every rule added.
        System.Object[] parameter = new System.Object[42];
        parameter[0] = PSYS_PART_FLAGS;
        // The flag masks are ORed onto an integer zero, so all four behaviours are switched on in
        // one value.
        parameter[1] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0) | PSYS_PART_INTERP_COLOR_MASK | PSYS_PART_INTERP_SCALE_MASK | PSYS_PART_BOUNCE_MASK | PSYS_PART_EMISSIVE_MASK;
        parameter[2] = PSYS_SRC_PATTERN;
        parameter[3] = PSYS_SRC_PATTERN_EXPLODE;
        parameter[4] = PSYS_PART_START_ALPHA;
        // Particles start at about 30 percent opacity and become fully opaque by the end alpha
        // below.
        parameter[5] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.301961);
        parameter[6] = PSYS_PART_END_ALPHA;
        parameter[7] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1);
        parameter[8] = PSYS_PART_START_COLOR;
        parameter[9] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(1, 1, 1);
        parameter[10] = PSYS_PART_END_COLOR;
        parameter[11] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(1, 1, 1);
        parameter[12] = PSYS_PART_START_SCALE;
        // Particles shrink from 1.9375 to 1.09375 per side over their life, and the z size stays
        // zero.
        parameter[13] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(1.9375, 1.9375, 0);
        parameter[14] = PSYS_PART_END_SCALE;
        parameter[15] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(1.09375, 1.09375, 0);
        parameter[16] = PSYS_PART_MAX_AGE;
        parameter[17] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.898438);
        parameter[18] = PSYS_SRC_MAX_AGE;
        parameter[19] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);
        parameter[20] = PSYS_SRC_ACCEL;
        parameter[21] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(0, 0, -0.5);
        parameter[22] = PSYS_SRC_BURST_PART_COUNT;
        parameter[23] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1);
        parameter[24] = PSYS_SRC_BURST_RADIUS;
        parameter[25] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.5);
        parameter[26] = PSYS_SRC_BURST_RATE;
        parameter[27] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.01);
        parameter[28] = PSYS_SRC_BURST_SPEED_MIN;
        parameter[29] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1.59766);
        parameter[30] = PSYS_SRC_BURST_SPEED_MAX;
        parameter[31] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.199219);
        parameter[32] = PSYS_SRC_ANGLE_BEGIN;
        // The angle pair runs from 3.125 to 6.28125 radians, roughly pi to two pi.
        parameter[33] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(3.125);
        parameter[34] = PSYS_SRC_ANGLE_END;
        parameter[35] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(6.28125);
        parameter[36] = PSYS_SRC_OMEGA;
        parameter[37] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(0, 0, 0);
        parameter[38] = PSYS_SRC_TEXTURE;
        parameter[39] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("e41d39b6-eedd-4995-a6ee-49bc682b5355");
        parameter[40] = PSYS_SRC_TARGET_KEY;
        parameter[41] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("00000000-0000-0000-0000-000000000000");
        // The list keeps the pairs in the order the call reads them.
        base.llParticleSystem((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(parameter)));
      }
    }
  }
}
