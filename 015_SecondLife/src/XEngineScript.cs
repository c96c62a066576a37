/*
 * An XEngine script whose default state, on entry, shows two-line floating text above its object.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using System.Threading;


namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle) { }

        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            // Colour is RGB, so (0,1,0) is green; alpha 1 is fully opaque.
            llSetText("MACINATURA\n Scaglie di polimero",new LSL_Types.Vector3(0,1,0),1);
        }
    }
}
