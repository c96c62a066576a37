/*
 * An LSL-style script that starts a repeating 20-second timer on state entry, shows three-line
 * blue floating text at full opacity when touched, and hides it on each timer tick.
 */
using OpenSim.Region.ScriptEngine.Shared;
using System.Threading;
using LSL_Types=OpenSim.Region.ScriptEngine.Shared.LSL_Types;

namespace SecondLife
{
    public class XEngineScript: OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
    /// <summary>
    /// Seconds between timer events, set to 20 in the constructor.
    /// </summary>
    LSL_Types.LSLFloat te;

    public XEngineScript (WaitHandle coopSleepHandle) : base (coopSleepHandle)
    {
        te = (LSL_Types.LSLFloat)20d;
    }


    public void default_event_state_entry ()
    {
        opensim_reserved_CheckForCoopTermination ();
        // The timer repeats, so text shown by a touch stays until the next tick, anywhere from 0
        // to 20 seconds later.
        llSetTimerEvent (te);
    }

  public void default_event_touch_start (LSL_Types.LSLInteger total_number)
  {
        opensim_reserved_CheckForCoopTermination ();
        // Color (0,0,1) is blue and alpha 1 makes the text fully opaque.
        llSetText ((LSL_Types.LSLString)"Zn\nZinc\nZinco", new LSL_Types.Vector3 ((LSL_Types.LSLInteger)0, (LSL_Types.LSLInteger)0, (LSL_Types.LSLInteger)1), (LSL_Types.LSLFloat)(LSL_Types.LSLInteger)1);
        state ("default");
  }

    public void default_event_timer ()
    {
        opensim_reserved_CheckForCoopTermination ();
        // Alpha 0 makes the text fully transparent.
        llSetText ((LSL_Types.LSLString)"Zn\nZinc\nZinco", new LSL_Types.Vector3 ((LSL_Types.LSLInteger)0, (LSL_Types.LSLInteger)0, (LSL_Types.LSLInteger)1), (LSL_Types.LSLFloat)(LSL_Types.LSLInteger)0);
        state ("default");
    }
}
}
