/*
 * Handles a touch in the default state by starting a three-second repeating timer and spinning the
 * object around its X axis.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;

using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
namespace SecondLife
{
    public class XEngineScript : XEngineScriptBase
    {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) { }
        public void default_event_touch_start(LSLInteger n)
        {
            this.opensim_reserved_CheckForCoopTermination();
            // A three-second interval fires the timer event every three seconds until it is
            // changed or set to zero.
            llSetTimerEvent((double)new LSLFloat(3));
            // A rate of about 3.14 radians per second is half a turn per second, with gain 1.
            llTargetOmega(new Vector3((double)new LSLInteger(1), (double)new LSLInteger(0), (double)new LSLInteger(0)), 3.1415927410125732, (double)new LSLFloat(1));
        }
    }
}
