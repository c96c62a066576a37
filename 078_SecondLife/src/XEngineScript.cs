using System;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using list = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using key = System.String;

namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
     {
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {}

        public void default_event_touch_start(LSLInteger total_number)
        {
            // Checks whether the engine has asked the script to stop before any rezzing happens.
            opensim_reserved_CheckForCoopTermination();
            { 
                    // Index 0 takes the first object in inventory. The 1.15
                    // offset is along the region's vertical axis. The final 0 is the start
                    // parameter handed to the new object.
                    llRezObject((string) llGetInventoryName(INVENTORY_OBJECT, 0), llGetPos() + new Vector3((double)new LSLInteger(0), (double)new LSLFloat(1.15), (double)new LSLInteger(0)), ZERO_VECTOR, ZERO_ROTATION, (int) new LSLInteger(0))       ;
                
                
                }
        
        }
    }
}
