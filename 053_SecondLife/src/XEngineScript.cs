/*
 * Script class whose default-state entry handler starts the object spinning about its z axis.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using LSL_Types = OpenSim.Region.ScriptEngine.Shared.LSL_Types;

namespace SecondLife
{
    public class XEngineScript : XEngineScriptBase
    {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
        }
        public void default_event_state_entry()
        {
            // Gives the engine a cooperative point to stop the script before the spin is set.
            opensim_reserved_CheckForCoopTermination();
            // A spin rate of about 3.1416 radians per second is half a turn each second.
            llTargetOmega(new LSL_Types.Vector3(((LSL_Types.LSLInteger)0), ((LSL_Types.LSLInteger)0), ((LSL_Types.LSLFloat)0.1)), 3.1415926f, ((LSL_Types.LSLFloat)0.5));
        }
    }
}
