/*
 * Starts a looping texture animation when the default state is entered and, on each timer event,
 * steps an angle upward by a fixed increment, wrapping it to zero once it reaches two pi.
 */
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
namespace SecondLife
{
    public partial class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        LSLFloat rad;
        LSLFloat radinc;
        LSLFloat time_inc;
        LSLFloat rotspeed;

        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
            rad = new LSLFloat(0);
            radinc = new LSLFloat(0.05);
            time_inc = new LSLFloat(0.2);
            rotspeed = new LSLFloat(0.05);
        }
        public void default_event_state_entry()
        {
            // Runs first in each handler so a pending cooperative termination is honoured before
            // any work.
            base.opensim_reserved_CheckForCoopTermination();
            llSetTextureAnim(51, -1, (int)new LSLInteger(0), (int)new LSLInteger(0), (double)new LSLInteger(0), (double)new LSLInteger(100), (double)rotspeed);
        }
        public void default_event_timer()
        {
            base.opensim_reserved_CheckForCoopTermination();
            // With a 0.05 step, rad goes 0, 0.05, 0.10… until it is no longer below TWO_PI; the
            // next tick resets it, so it overshoots by at most one step.
            if ((double)rad < TWO_PI)
            {
                rad += radinc;
            }
            else
            {
                rad = (LSLFloat)new LSLInteger(0);
            }
        }
    }
}
