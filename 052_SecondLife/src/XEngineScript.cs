/*
 * Compiled LSL script whose default-state entry handler starts a looping, smooth texture animation
 * on every face of its prim.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;

namespace SecondLife
{
    public class XEngineScript : XEngineScriptBase
    {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle)
            : base(coopSleepHandle)
        {
        }
        public void
        default_event_state_entry()
        {
            // Gives the engine a chance to end the script cooperatively before the animation call
            // runs.
            opensim_reserved_CheckForCoopTermination();
            // Arguments are a one-by-one frame grid, start 1.0, length 1 and rate 0.03.
            llSetTextureAnim(
              ANIM_ON | LOOP | SMOOTH,
              ALL_SIDES, new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1.0), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.03));
        }
    }
}
