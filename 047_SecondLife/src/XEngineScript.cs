/*
 * A touch-operated door: on start it enters the closed state, and each touch in either state turns
 * the object in small steps around its Y axis, then switches to the other state. Touches therefore
 * alternate between opening and closing, and the reversed flag swaps which direction counts as
 * opening.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using static OpenSim.Region.ScriptEngine.Shared.LSL_Types;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;

namespace SecondLife {
  public partial class XEngineScript:XEngineScriptBase {
    LSLInteger doorSteps;
    /// <summary>
    /// When not FALSE, rotateDoor inverts its Open argument, which swaps the turn direction used by
    /// both states.
    /// </summary>
    LSLInteger reversed;

    public XEngineScript(System.Threading.WaitHandle
    coopSleepHandle):base(coopSleepHandle) {
      doorSteps=new LSLInteger(4);
      reversed=ScriptBaseClass.FALSE;
    }
    private void rotateDoor(LSLInteger Open) {
      opensim_reserved_CheckForCoopTermination();
      Quaternion rot=llGetRot();
      Quaternion spin=new Quaternion(0,0,0,0);
      LSLInteger count=new LSLInteger(0);
      if(reversed!=ScriptBaseClass.FALSE) {
        Open=(!Open);
      }
      if(Open!=ScriptBaseClass.FALSE) {
        spin=llEuler2Rot(new Vector3(0,10,0) *0.01745329238474369*1);
      }
      else {
        spin=llEuler2Rot(new Vector3(0,(-(new LSLFloat(10))),0) *
        0.01745329238474369*1);
      }
      // With doorSteps at 4, the same spin is applied 4 times, and each sleep is 0.03125/4 =
      // 0.0078125 seconds.
      for(count=0;count<doorSteps;count++) {
        opensim_reserved_CheckForCoopTermination(); 
        rot=spin*rot;
        llSetRot(rot);
        llSleep(0.03125 / (int)doorSteps);
      }
    }
    public void default_event_state_entry() {
      opensim_reserved_CheckForCoopTermination();
      state("closed");
    
    }
    public void closed_event_touch_start(LSLInteger total_number) {
      opensim_reserved_CheckForCoopTermination();
      rotateDoor(ScriptBaseClass.TRUE);
      // The turn runs before the state change, so the switch to open waits for the full rotation.
      state("open");
    
    }
    public void open_event_touch_start(LSLInteger num) {
      opensim_reserved_CheckForCoopTermination();
      rotateDoor(ScriptBaseClass.FALSE);
      state("closed");
    
    }
  }
}
