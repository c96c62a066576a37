/*
 * Script class whose default-state entry handler first checks for cooperative termination, then
 * starts a texture animation with fixed arguments.
 */
namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// The wait handle is passed straight to the base class.
        /// </summary>
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) :
            base(coopSleepHandle)
        {
        }
        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
#line 4 "llSetTextureAnim_test1.lsl"
llSetTextureAnim(19,-1,1,1,1.00,1,0.05);

#line default
        }
    }
}
