/*
 * A script class whose default-state entry handler checks for cooperative termination and then
 * starts a texture animation on its object.
 */
namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// The wait handle goes straight to the base class, and this class keeps no state of its
        /// own.
        /// </summary>
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
        }

        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            // Values are wrapped in LSL integer and float types, with 0.08 as the animation rate.
            llSetTextureAnim(19,-1,new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1),new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1),new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0),new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1),new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.08));
        }
    }
}
