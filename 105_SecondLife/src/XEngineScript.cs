/*
 * Toggles the glow of link 1 between two script states: entering default sets glow 0.0 on all
 * sides, entering mystate sets 0.05, and each touch switches to the other state. Every handler
 * first calls the base's cooperative termination check.
 */
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using LSL_Types = OpenSim.Region.ScriptEngine.Shared.LSL_Types;

namespace SecondLife
{
    public class XEngineScript : XEngineScriptBase
    {
        /// <summary>
        /// The wait handle is handed unchanged to the base class.
        /// </summary>
        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle) {}

        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetLinkPrimitiveParamsFast(1, new LSL_Types.list(new object[]{PRIM_GLOW, ALL_SIDES, new LSL_Types.LSLFloat(0.0)}));
        }

        public void default_event_touch_start(LSL_Types.LSLInteger total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            // In LSL, a state change runs the new state's entry handler, so
            // mystate_event_state_entry applies the brighter glow.
            state("mystate");
        }

        public void mystate_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetLinkPrimitiveParamsFast(1, new LSL_Types.list(new object[]{PRIM_GLOW, ALL_SIDES, new LSL_Types.LSLFloat(0.05)}));
        }

        public void mystate_event_touch_start(LSL_Types.LSLInteger total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            // Returning to default runs default_event_state_entry, which resets the glow to 0.0.
            state("default");
        }
    }
}
