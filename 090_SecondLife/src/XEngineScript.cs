/*
 * Sets a texture animation on the prim when the default state is entered. The fields hold the
 * animation settings, and initAnim reads them. If animOn is true, initAnim ORs the effect flags
 * and movement into one mode value and calls llSetTextureAnim with it. Otherwise it calls
 * llSetTextureAnim with mode 0.
 */
namespace SecondLife {
  public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase {
    private OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger animOn = OpenSim.Region.ScriptEngine.Shared.ScriptBase.ScriptBaseClass.TRUE;
    /// <summary>
    /// Each entry is read as an integer and ORed into one value, so 16 and 2 combine to 18.
    /// </summary>
    private OpenSim.Region.ScriptEngine.Shared.LSL_Types.list effects = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(new object[]{16, 2});
    private OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger movement = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1);
    /// <summary>
    /// In LSL, -1 is the ALL_SIDES face value, so the animation applies to every face.
    /// </summary>
    private OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger face = (OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger)(-1);
    private OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger sideX = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);
    private OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger sideY = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1);
    private OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat start = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0);
    private OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat length = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0);
    private OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat speed = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.01);
    public XEngineScript(System.Threading.WaitHandle coopSleepHandle)
        : base(coopSleepHandle)
    {
    }
    void initAnim() {
      // The engine can stop the script at this check, and again at the one on each loop pass.
      this.opensim_reserved_CheckForCoopTermination();
      if ((bool)(animOn
        )) {
        OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger effectFlags = new
          OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);
        OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger i = new
          OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);
        for (i = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(
          0); i < base.llGetListLength(effects); i++) {
          this.opensim_reserved_CheckForCoopTermination();
          effectFlags |= base.llList2Integer(effects, (int)i);
        }
        OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger flags = effectFlags | movement;
        // OR-ing with 1 keeps the animation on even if movement is 0: with the defaults, 18 | 1 |
        // 1 gives 19.
        base.llSetTextureAnim((int)((OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger)1
          | flags), (int)face, (int)sideX, (int)sideY, (double)
          start, (double)length, (double)speed);
      } else {
        // Mode 0 stops the animation; the other settings are passed as they are.
        base.llSetTextureAnim((int)new
          OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (int)face,
          (int)sideX, (int)sideY, (double)start, (double)length,
          (double)speed);
      }
    }
    /// <summary>
    /// Handles state_entry for the default state.
    /// </summary>
    public void default_event_state_entry() {
      this.opensim_reserved_CheckForCoopTermination();
      initAnim();
    }
  }
}
