/*
 * Swings a touch-operated object open and shut through a two-state machine: startup enters closed,
 * a touch in closed swings it open and enters open, and a touch in open swings it back and returns
 * to closed. Each swing goes through rotateDoor, which turns the object by a fixed angle per step.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.key;
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

namespace SecondLife
{
    public class XEngineScript : XEngineScriptBase
    {
        #region Declare Global Variables and Functions
/// <summary>
/// Number of steps per swing; each step adds 30 degrees, so 4 steps turn 120 degrees in total.
/// </summary>
LSL_Integer doorSteps = 4;
LSL_Integer reversed = FALSE;
void rotateDoor(LSL_Integer Open) {
    opensim_reserved_CheckForCoopTermination();
    LSL_Rotation rotator = llGetRot();
    LSL_Rotation targetRot = new LSL_Rotation(0,0,0,0);
    LSL_Integer counter = 0;
    // When reversed is set, opening and closing swap turning directions.
    if (reversed) Open = !Open;
    if (Open) targetRot = llEuler2Rot(new LSL_Vector(0,30,0) * DEG_TO_RAD);
    else targetRot = llEuler2Rot(new LSL_Vector(0,-30,0) * DEG_TO_RAD);
    for (counter = 0; counter < doorSteps; counter++) {
        opensim_reserved_CheckForCoopTermination();
        // The step turn is composed with the current rotation, so the turns add up from one step
        // to the next.
        rotator = targetRot * rotator;
        llSetRot(rotator);
        // The total pause is split across the steps: 0.03125 / 4 = 0.0078125 seconds per step.
        llSleep(new LSL_Float(0.03125) / (int)doorSteps);
    }
}
        #endregion


        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle) {}
#region Event Handlers
public void default_event_state_entry()
{
    opensim_reserved_CheckForCoopTermination();
    {
state( "closed" );
    }
}
public void closed_event_touch_start(LSL_Integer total_number)
{
    opensim_reserved_CheckForCoopTermination();
    {



rotateDoor(TRUE);
state("open");

    }
}
public void open_event_touch_start(LSL_Integer num)
{
    opensim_reserved_CheckForCoopTermination();
    {



rotateDoor(FALSE);
state("closed");

    }
}
#endregion
    }
}
