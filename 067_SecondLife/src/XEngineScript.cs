/*
 * Runs an OpenSim XEngine script whose default state, on entry, shows the text "Triturazione"
 * above its object.
 */
namespace SecondLife {
    using global::System;
    using global::System.Collections.Generic;
    using global::OpenSim.Region.ScriptEngine.Shared;
    using global::OpenSim.Region.ScriptEngine.Shared.ScriptBase;
    using global::OpenSim.Region.ScriptEngine.Shared.Api.Runtime;

    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// The wait handle goes straight to the base class; this class keeps no state of its own.
        /// </summary>
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
        }

        public void
        default_event_state_entry(
                      )
        {
            opensim_reserved_CheckForCoopTermination();

            // Colour (0, 1, 0) is pure green on LSL's 0–1 RGB scale, and alpha 1 makes the text
            // fully opaque.
            llSetText((string)(LSL_Types.LSLString)"Triturazione", new LSL_Types.Vector3(0.0, 1.0, 0.0), (double)(LSL_Types.LSLInteger)1);
        }
    }
}
