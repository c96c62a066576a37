/*
 * Reacts to a touch on the object by showing the label Trommel above it, starting a three-second
 * timer and setting the object spinning; the constructor only passes the cooperative sleep handle
 * to the base script class.
 */
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;

namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
        }
        /// <summary>
        /// The touch count n is never read, so every touch start gives the same three effects.
        /// </summary>
        public void default_event_touch_start(OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger n)
        {
            opensim_reserved_CheckForCoopTermination();
            // The colour (0,1,0) is pure green in LSL's 0 to 1 RGB range, and alpha 1 makes the
            // label fully opaque.
            llSetText((string)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("Trommel"), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0)), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1));
            // A later touch calls this again, which restarts the three-second interval.
            llSetTimerEvent((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(3d));
            // Spin is about the local x direction at a rate near pi; the nonzero gain of 0.3 is
            // needed, since LSL treats a gain of zero as turning the spin off.
            llTargetOmega(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.5), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0)), 3.1415927410125732, (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.3));
        }
    }
}
