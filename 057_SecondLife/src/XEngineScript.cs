namespace SecondLife {
    public class XEngineScript : global::OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase {

        /// <summary>
        /// Hands the wait handle straight to the base class and does nothing else.
        /// </summary>
        public XEngineScript(global::System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {}
        /// <summary>
        /// Runs when the script enters its default state: it checks for termination first, then
        /// sets the object's floating text.
        /// </summary>
        public void default_event_state_entry() {
            // Comes before any other step, so the base class can end the script before the text is
            // set.
            base.opensim_reserved_CheckForCoopTermination();
            // Shows the label in colour <0,1,0>, which is green, at alpha 1, which is fully
            // opaque; each integer literal is wrapped as an LSLInteger and cast to double.
            base.llSetText(
                new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString(
                    "PET trasparente"
                ),
                new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(
                    (double)(
                    new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0)
                )
                ,
                    (double)(
                    new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)
                )
                ,
                    (double)(
                    new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0)
                )
                ),
                (double)(
                new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)
            )
            )
            ;
        }
    }
}
