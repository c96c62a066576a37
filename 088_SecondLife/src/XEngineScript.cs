/*
 * Script class whose default state entry handler starts the object spinning about its Z axis at
 * roughly pi radians per second.
 */
using System.Threading;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;

namespace SecondLife
{
    public class XEngineScript : XEngineScriptBase
    {
        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle) {}
        
        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            // The axis (0,0,0.1) points along Z, 3.1415927 is the spin rate in radians per second,
            // and 0.1 is the gain.
            llTargetOmega(new LSL_Types.Vector3(0,0,0.1), 3.1415927410125732, 0.10000000);
        }

    }
}
