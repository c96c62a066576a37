/*
 * Defines an XEngine script whose default state, on entering, sets its object spinning about the z
 * axis.
 */
namespace SecondLife
{
    using OpenSim.Region.ScriptEngine.Shared;
    using OpenSim.Region.ScriptEngine.Shared.Api;
    using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
    using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
    using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
	using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
	using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
	using key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.key;
	using list = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
	using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
	using Quaternion = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
	using rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;

    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// Passes the wait handle straight to the base constructor; this class keeps no state of
        /// its own.
        /// </summary>
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
        }

        /// <summary>
        /// Runs when the script enters its default state.
        /// </summary>
        public void default_event_state_entry()
        {
            // Comes before the spin call, so a pending stop is checked before the object is
            // changed.
            opensim_reserved_CheckForCoopTermination();
            // The axis (0, 0, 0.1) points along z, the spin rate is about pi radians per second
            // (half a turn each second), and the gain is 1.
            llTargetOmega(new Vector3(new LSLInteger(0), new LSLInteger(0), new LSLFloat(0.1)), 3.1415927f, new LSLFloat(1));
        }
    }
}
