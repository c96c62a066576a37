/*
 * When the script enters its default state, it shows a fixed two-line label as floating text above
 * its object.
 */
namespace SecondLife
{
    public class XEngineScript:OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle):base(coopSleepHandle){}
        
        // state default;
        public void default_event_state_entry() {
            // Checks for cooperative termination before setting the text.
            opensim_reserved_CheckForCoopTermination();
            // Color (0, 1, 0) is pure green, alpha 1.0 is fully opaque, and "\n" splits the label
            // into two lines.
            base.llSetText(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("FLOTTAZIONE\n Separazione residui HDPE (tappi) da PET"), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.0), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1.0), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.0)), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1.0));
        }
    }
}
