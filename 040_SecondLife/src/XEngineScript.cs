/*
 * Script run by XEngine: entering the default state sets floating text in green at full opacity,
 * after a cooperative termination check, and the constructor passes the sleep handle to the base
 * class.
 */
using System.Threading;
using OpenSim.Region.ScriptEngine.XEngine.Api.Runtime;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
namespace SecondLife
{
    public class XEngineScript : XEngineScriptBase
    {
        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
        }
        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            // The vector is an RGB colour, so (0, 1, 0) is pure green, and 1.0 is the alpha value.
            llSetText(new LSLString("Controllo manuale"), new Vector3(0.0, 1.0, 0.0), 1.0);
        }
    }
}
