using OpenSim.Region.ScriptEngine.Shared;

namespace SecondLife
{
    public partial class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        LSL_Types.Quaternion objectrotation;

        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
            objectrotation = new LSL_Types.Quaternion(45, 0, 90, 1);
        }


        public void default_event_touch_start(LSL_Types.LSLInteger total_number)
        {
            
        opensim_reserved_CheckForCoopTermination();
        {
            // The offset uses region axes, not this object's rotation, and
            // zero velocity keeps the copy still.
            llRezObject((string)llGetInventoryName(INVENTORY_OBJECT, 0), llGetPos() + new LSL_Types.Vector3(0, 1.15, 0), ZERO_VECTOR, objectrotation, 0);
        }
        }
    }
}
