using OpenSim.Region.ScriptEngine.Shared;
using System.Threading;
using XMRTypes=OpenSim.Region.ScriptEngine.Shared.LSL_Types;

namespace SecondLife
{
    public class XEngineScript: OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
    XMRTypes.LSLFloat te;

    public XEngineScript (WaitHandle coopSleepHandle) : base (coopSleepHandle)
    {
        te = (XMRTypes.LSLFloat)20d;
    }


    public void default_event_state_entry ()
    {
        opensim_reserved_CheckForCoopTermination ();
        llSetTimerEvent (te);
    }

  public void default_event_touch_start (XMRTypes.LSLInteger total_number)
  {
        opensim_reserved_CheckForCoopTermination ();
        // Colour (0,0,1) is blue; alpha 1 makes it fully visible.
        llSetText ((XMRTypes.LSLString)"Zn\nZinc\nZinco", new XMRTypes.Vector3 ((XMRTypes.LSLInteger)0, (XMRTypes.LSLInteger)0, (XMRTypes.LSLInteger)1), (XMRTypes.LSLFloat)(XMRTypes.LSLInteger)1);
        state ("default");
  }

    public void default_event_timer ()
    {
        opensim_reserved_CheckForCoopTermination ();
        // Alpha 0 hides the caption but keeps its text. The timer repeats and touches never
        // restart it, so a caption can vanish anywhere from 0 to 20 seconds after a touch.
        llSetText ((XMRTypes.LSLString)"Zn\nZinc\nZinco", new XMRTypes.Vector3 ((XMRTypes.LSLInteger)0, (XMRTypes.LSLInteger)0, (XMRTypes.LSLInteger)1), (XMRTypes.LSLFloat)(XMRTypes.LSLInteger)0);
        state ("default");
    }
}
}
