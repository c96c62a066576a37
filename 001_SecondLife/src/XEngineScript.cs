/*
 * When the script enters its default state it resets its prim: it blanks the sit and touch labels
 * and hover text, stops particles, spin, texture animation and sound, and removes the sit target.
 */
using OpenSim.Region.ScriptEngine.Shared;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using list = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
namespace SecondLife {
 public class XEngineScript:OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase {
  public XEngineScript(System.Threading.WaitHandle coopSleepHandle):base(coopSleepHandle) {
  }
  public void default_event_state_entry() {
   opensim_reserved_CheckForCoopTermination();
   llSetSitText(new LSLString(""));
   llSetTouchText(new LSLString(""));
   // An empty parameter list turns the particle system off.
   llParticleSystem(new list());
   llSetText(new LSLString(""),ScriptBaseClass.ZERO_VECTOR,new LSLFloat(1));
   llTargetOmega(ScriptBaseClass.ZERO_VECTOR,new LSLInteger(0),new LSLInteger(0));
   // A zero offset with zero rotation removes any sit target.
   llSitTarget(ScriptBaseClass.ZERO_VECTOR,ScriptBaseClass.ZERO_ROTATION);
   // FALSE disables texture animation, and face -1 applies this to every face.
   llSetTextureAnim(ScriptBaseClass.FALSE,-1,new LSLInteger(1),new LSLInteger(1),new LSLInteger(0),new LSLInteger(0),new LSLFloat(0));
   llStopSound();
  }
 }
}
