/*
 * Runs as an LSL script inside the OpenSim XEngine and moves one object between two states. In
 * "default", a touch starts a spin and switches to "evento2". Entering "evento2" arms a timer from
 * the field te, and either the next touch or the timer tick stops the spin and returns to
 * "default". Handlers are named state_event so the engine can pick the one for the current state.
 * Each handler first calls the inherited cooperative-termination check.
 */
namespace SecondLife
{
    public partial class XEngineScript : global::OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// Timer interval in seconds for the evento2 state. It is set to 20.0 once in the
        /// constructor and only read after that.
        /// </summary>
        global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat te;

        /// <summary>
        /// The wait handle goes straight to the base class; the constructor itself only sets te.
        /// </summary>
        public XEngineScript( System.Threading.WaitHandle coopSleepHandle )
            : base(coopSleepHandle)
        {
            this.te = new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(20.0);
        }

        public void default_event_touch_start( OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger total_number )
        {
            this.opensim_reserved_CheckForCoopTermination();
            // Starts the spin about the object's X axis, using axis <0.25, 0, 0>, spin rate 2 and
            // gain 0.2.
            this.llTargetOmega(new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.25), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0)), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(2), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.2));
            // An empty string shows no hover text, so the blue colour <0, 0, 1> and alpha 1 have
            // nothing to draw.
            this.llSetText((string)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString(""), new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1));
            // Switching to evento2 leads the engine to run evento2_event_state_entry, which arms
            // the timer.
            this.state("evento2");
        }

        public void evento2_event_state_entry( )
        {
            this.opensim_reserved_CheckForCoopTermination();
            // With te at 20.0 the timer fires every 20 seconds until it is changed.
            this.llSetTimerEvent((double)this.te);
        }

        public void evento2_event_touch_start( OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger total_number )
        {
            this.opensim_reserved_CheckForCoopTermination();
            // Negating 0.0 still gives zero, so the axis <0, 0, -0.0> is a zero vector. The same
            // spin rate and gain therefore give no rotation, and the spin stops.
            this.llTargetOmega(new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)(-new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.0))), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(2), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.2));
            this.llSetText((string)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString(""), new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1));
            this.state("default");
        }

        /// <summary>
        /// Repeats the touch handler's stop-and-return steps, so whichever of touch or timer comes
        /// first ends the spin.
        /// </summary>
        public void evento2_event_timer( )
        {
            this.opensim_reserved_CheckForCoopTermination();
            this.llTargetOmega(new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)(-new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.0))), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(2), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.2));
            this.llSetText((string)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString(""), new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)), (double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1));
            // Back in default, the next touch starts the spin again and re-enters evento2.
            this.state("default");
        }

    }
}
