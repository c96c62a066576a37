/*
 * Shows three lines of blue floating text on touch and hides them on each tick of a timer that
 * state entry starts with a 20-second interval. The timer keeps repeating, so touched text stays
 * visible only until the next tick.
 */
namespace SecondLife
{
    public partial class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// Timer interval in seconds; the constructor sets it to 20, and only state entry reads it.
        /// </summary>
        OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat te;

        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
            te = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(20);
        }
        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            // Repeats every te seconds until changed, so each tick hides the text again.
            llSetTimerEvent((double)te);
        }
        public void default_event_touch_start(OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            // In LSL's RGB vector, (0,0,1) is blue, and alpha 1 makes the text fully opaque.
            llSetText("Cu\nCuprum\nRame", new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger)0, (OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger)0, (OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger)1), (OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger)1);
            state("default");
        }
        public void default_event_timer()
        {
            opensim_reserved_CheckForCoopTermination();
            // Same text and color as on touch, but alpha 0 makes it invisible.
            llSetText("Cu\nCuprum\nRame", new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger)0, (OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger)0, (OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger)1), (OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger)0);
            state("default");
        }
    }
}
