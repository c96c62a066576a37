/*
 * Shows three-line floating text above the object when touched and hides it from a repeating
 * timer. The te field holds the timer period, 20 seconds from the constructor, and state entry
 * starts the timer with it; touch sets the text opaque in blue, while each timer event sets the
 * same text with zero alpha.
 */
namespace SecondLife {
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using static OpenSim.Region.ScriptEngine.Shared.LSL_Types;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;

    public partial class XEngineScript : XEngineScriptBase
    {
        LSLFloat te;

        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) => this.te = new LSLFloat(20.0d);

        public void default_event_state_entry() 
        {
this.opensim_reserved_CheckForCoopTermination();

            this.llSetTimerEvent((double)this.te);
        }
        public void default_event_touch_start(LSLInteger total_number) 
        {
this.opensim_reserved_CheckForCoopTermination();

            // Color (0, 0, 1) is blue, and alpha 1 makes the text fully visible.
            this.llSetText((string)new LSLString("H2O\nWater\nAcqua"), new Vector3((double)new LSLInteger(0), (double)new LSLInteger(0), (double)new LSLInteger(1)), (double)new LSLInteger(1));
            this.state("default");
        }
        public void default_event_timer() 
        {
this.opensim_reserved_CheckForCoopTermination();

            // Same text and color with alpha 0, so the text stays set but becomes invisible.
            this.llSetText((string)new LSLString("H2O\nWater\nAcqua"), new Vector3((double)new LSLInteger(0), (double)new LSLInteger(0), (double)new LSLInteger(1)), (double)new LSLInteger(0));
            this.state("default");
        }
    }
}
