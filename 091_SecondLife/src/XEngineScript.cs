/*
 * Starts a looping, smooth texture scroll across all sides of the object when the script enters
 * its default state, passing the engine's wait handle to the script base.
 */
namespace SecondLife { 
public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase { 
public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {} 

/// <summary>
/// Handler for entering the default state; it makes the one animation call and keeps no state, so
/// re-entering simply restarts the same scroll.
/// </summary>
public void default_event_state_entry() { 
opensim_reserved_CheckForCoopTermination();
// Mode 19 is ANIM_ON|LOOP|SMOOTH (1+2+16) on every face, scrolling length 1 at rate 0.2.
llSetTextureAnim((int)((global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger)(19)) , ALL_SIDES , (int)(new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0)) , (int)(new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0)) , (double)(new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0)) , (double)(new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)) , (double)(new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.2)));
} 

} 
} 
