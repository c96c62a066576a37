/*
 * Runs a script whose entry handler starts a looping texture animation on the prim, using the
 * negated rotspeed field as the rate, while the timer handler steps the rad field through one turn
 * and wraps it to zero. Both handlers read fields set in the constructor, so the constructor must
 * run first.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using OpenSim.Region.ScriptEngine.Interfaces;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api;
namespace SecondLife
{
    public partial class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat rad;
        OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat radinc;
        OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat time_inc;
        OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat rotspeed;

        /// <summary>
        /// Sets the tuning values: radinc is the step in radians that each timer tick adds, and
        /// rotspeed is the size of the animation rate.
        /// </summary>
        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
            this.rad = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.0);
            this.radinc = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.05);
            this.time_inc = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.2);
            this.rotspeed = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.55);
        }
        public void default_event_state_entry()
        {
            // Gives the engine a point to stop the script under cooperative termination before any
            // work is done.
            this.opensim_reserved_CheckForCoopTermination();
            OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger mode = 51;
            OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger face = -1;
            OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger sizeX = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);
            OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger sizeY = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);
            OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger start = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);
            OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger length = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(100);
            // Negating rotspeed gives -0.55, so the animation runs at a negative rate.
            OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat rate = -this.rotspeed;
            this.llSetTextureAnim((int)mode, (int)face, (int)sizeX, (int)sizeY, (double)start, (double)length, (double)rate);
        }
        public void default_event_timer()
        {
            this.opensim_reserved_CheckForCoopTermination();
            // With radinc at 0.05, rad climbs 0, 0.05, and so on to about 6.30 after 126 ticks.
            // That value is no longer below TWO_PI, so the next tick resets it to zero instead of
            // adding.
            if ((double)this.rad < TWO_PI)
            {
                this.rad += this.radinc;
                return;
            }
            this.rad = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.0);
        }
    }
}
