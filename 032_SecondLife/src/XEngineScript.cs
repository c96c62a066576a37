namespace SecondLife
{
  public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
  {
    public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
    {
    }
    
    public void default_event_state_entry() {
      base.opensim_reserved_CheckForCoopTermination();
      {
        // The list alternates rule code and value, so 42 slots hold 21 pairs; moving a value off
        // its code's slot changes what the rule means.
        System.Object[] parameter = new System.Object[42];
        parameter[0] = 0;
        // Flag bits OR'd together: 1 interpolates colour, 2 interpolates scale, 4 bounce, 256
        // emissive.
        parameter[1] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0) | 1 | 2 | 4 | 256;
        parameter[2] = 9;
        parameter[3] = 2;
        parameter[4] = 2;
        parameter[5] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.301961);
        parameter[6] = 4;
        parameter[7] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1);
        parameter[8] = 1;
        parameter[9] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(1, 1, 1);
        parameter[10] = 3;
        parameter[11] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(1, 1, 1);
        parameter[12] = 5;
        parameter[13] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(1.9375, 1.9375, 0);
        parameter[14] = 6;
        parameter[15] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(1.09375, 1.09375, 0);
        parameter[16] = 7;
        parameter[17] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.898438);
        parameter[18] = 19;
        // A source max age of zero leaves the emitter running with no time limit.
        parameter[19] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);
        parameter[20] = 8;
        parameter[21] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(0, 0, -0.5);
        parameter[22] = 15;
        parameter[23] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1);
        parameter[24] = 16;
        parameter[25] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.5);
        parameter[26] = 13;
        parameter[27] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.01);
        parameter[28] = 17;
        parameter[29] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1.59766);
        parameter[30] = 18;
        parameter[31] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.199219);
        parameter[32] = 22;
        // Angle begin and end are in radians, so 3.125 to 6.28125 is roughly pi to two pi.
        parameter[33] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(3.125);
        parameter[34] = 23;
        parameter[35] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(6.28125);
        parameter[36] = 21;
        parameter[37] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(0, 0, 0);
        parameter[38] = 12;
        parameter[39] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("e41d39b6-eedd-4995-a6ee-49bc682b5355");
        parameter[40] = 20;
        parameter[41] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("00000000-0000-0000-0000-000000000000");
        // The effect is set once on state entry and persists on the object.
        base.llParticleSystem((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(parameter)));
      }
    }
  }
}
