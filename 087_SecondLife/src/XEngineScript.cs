/*
 * A script whose default-state entry handler checks for cooperative termination, then starts a
 * texture animation with fixed arguments.
 */
namespace SecondLife 
{
    public class XEngineScript:OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle):base(coopSleepHandle)
        {
        }
          public void default_event_state_entry()
            {
              base.opensim_reserved_CheckForCoopTermination();
              // Each LSL literal is wrapped, then cast to int or double; the last argument negates
              // 0.05, passing -0.05.
              base.llSetTextureAnim(19, -1, (int)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1), (int)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0), (double)(-new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(.05)));
            }
    }
}
