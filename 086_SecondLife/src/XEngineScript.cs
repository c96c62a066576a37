/*
 * Shows green floating text over its object whenever the script enters its default state, after
 * first checking for cooperative termination.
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
        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
        }

        // DEFAULT STATE

        public void default_event_state_entry()
        {
            // The termination check runs before any visible effect.
            opensim_reserved_CheckForCoopTermination();
            // The color vector is RGB from 0 to 1, so (0, 1, 0) is pure green, and alpha 1 is
            // fully opaque.
            llSetText("CENTRIFUGA", new LSL_Types.Vector3(0, 1, 0), 1);
        }

    }
}
