/*
 * A compiled LSL script for the OpenSim XEngine: when its default state starts, it shows the text
 * "PET azzurro" above its object in opaque green.
 */
using OpenSim.Region.ScriptEngine.Shared;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;

namespace SecondLife
{
    public class XEngineScript: OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {}
        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            // Color (0,1,0) is pure green and alpha 1 is fully opaque; the integer literals are
            // cast because vectors and alpha take floats.
            llSetText(((LSL_Types.LSLString)"PET azzurro"),new LSL_Types.Vector3((double)new LSL_Types.LSLInteger(0),(double)new LSL_Types.LSLInteger(1),(double)new LSL_Types.LSLInteger(0)),((LSL_Types.LSLFloat)new LSL_Types.LSLInteger(1)));
        }
    }
}
