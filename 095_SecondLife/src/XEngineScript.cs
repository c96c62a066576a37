/*
 * XEngine script that, on entering its default state, shows fixed floating text above its object.
 */
namespace SecondLife
{
    using OpenSim.Region.ScriptEngine.Shared;
    using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
    using System.Threading;

    public class XEngineScript : XEngineScriptBase
    {
        public XEngineScript(WaitHandle coopSleepHandle)
             : base(coopSleepHandle)
        {}

        public void default_event_state_entry()
        {
            // Lets the engine stop the script cooperatively before any work is done.
            opensim_reserved_CheckForCoopTermination();

            // Colour (0,1,0) is green and alpha 1 is fully opaque.
            llSetText(new LSL_Types.LSLString("MATERIALE OMOGENEO HDPE \n "), new LSL_Types.Vector3(new LSL_Types.LSLInteger(0), new LSL_Types.LSLInteger(1), new LSL_Types.LSLInteger(0)), new LSL_Types.LSLInteger(1));
        }
    }
}
