/*
 * Runs a two-state touch toggle for an object. The default state shows a floating "click" label
 * and makes link 1 fully transparent, and a touch switches to state1. State1 hides the label,
 * makes link 1 opaque white and starts a timer of te seconds. In state1, either another touch or
 * the timer firing resets the script and returns to default. Each event handler begins with a
 * cooperative termination check.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using list = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
namespace SecondLife 
{ 
    public class XEngineScript:OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase 
    { 
        /// <summary>
        /// Timer interval in seconds for state1. At 10.0, link 1 stays visible for ten seconds
        /// unless it is touched again.
        /// </summary>
        private LSL_Float te=new LSL_Float(10.0); 
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) :base(coopSleepHandle) {} 
        public void
        default_event_state_entry(
        )
        {
            opensim_reserved_CheckForCoopTermination();
            // The color vector (0,0,1) makes the label blue, and the final 1 makes it fully
            // opaque.
            this.llSetText((string)new LSL_String("Elements and compounds\nclick"),new Vector3((double)new LSL_Integer(0),(double)new LSL_Integer(0),(double)new LSL_Integer(1)),(double)new LSL_Integer(1))
                                                    ;
            // The last list value, 0, is the alpha, so every face of link 1 turns white but
            // invisible.
            this.llSetLinkPrimitiveParamsFast((int)new LSL_Integer(1),new list(PRIM_COLOR,ALL_SIDES,new Vector3((double)new
                    LSL_Float(1),(double)new LSL_Float(1),(double)new LSL_Float(1)),new LSL_Float(0)))
                                                                        ;
        }
        public void
        default_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            this.state("state1")
                                       ;
        }
        public void
        state1_event_state_entry(
        )
        {
            opensim_reserved_CheckForCoopTermination();
            // The timer is started here, so it is armed only after entering state1.
            this.llSetTimerEvent((double)te)
                                      ;
            // An empty string removes the hover text.
            this.llSetText((string)new LSL_String(""),new Vector3((double)new LSL_Integer(0),(double)new LSL_Integer(0),(double)new LSL_Integer(1)),(double)new LSL_Integer(1))
                                                    ;
            // Alpha 1 makes every face of link 1 opaque white again.
            this.llSetLinkPrimitiveParamsFast((int)new LSL_Integer(1),new list(PRIM_COLOR,ALL_SIDES,new Vector3((double)new
                    LSL_Float(1),(double)new LSL_Float(1),(double)new LSL_Float(1)),new LSL_Float(1)))
                                                                        ;
        }
        public void
        state1_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            this.llResetScript()               ;
            this.state("default")               ;
        }
        public void
        state1_event_timer(
        )
        {
            opensim_reserved_CheckForCoopTermination();
            // Timer expiry ends state1 the same way as a touch does.
            this.llResetScript()               ;
            this.state("default")               ;
        }
    }
} 
