/*
 * Sets an object spinning about its z axis when the script enters its default state, using the
 * XEngine script base for the LSL calls and the cooperative termination check.
 */
using OpenSim.Region.ScriptEngine.Shared;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using list = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
        }

        public void default_event_state_entry()
        {
            // Runs first so a pending stop request can end the script before the spin is set.
            opensim_reserved_CheckForCoopTermination();
            // Spins about the z axis at 2 radians per second, with 0.2 as the gain.
            llTargetOmega(new Vector3(0, 0, 1), 2, 0.2);
        }
    }
}
