/*
 * Drives a door prim as a two-state toggle. On start it enters "closed". Each touch sets the glow
 * on link 1, swings the door with rotateDoor, and switches to the other state, so touches
 * alternate opening and closing. Cooperative termination is checked on entering each handler and
 * in every swing step.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.Interfaces;
using System.Threading;
using LSL_Types = OpenSim.Region.ScriptEngine.Shared.LSL_Types;

namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// Number of rotation increments per swing. Each adds 10 degrees about Y, so 4 steps turn
        /// the door 40 degrees.
        /// </summary>
        LSL_Types.LSLInteger doorSteps = 4;
        /// <summary>
        /// When true, rotateDoor inverts its Open argument so the door swings the opposite way.
        /// </summary>
        LSL_Types.LSLInteger reversed = FALSE;

        public XEngineScript(WaitHandle coopSleepHandle) :
            base(coopSleepHandle)
        {
        }

/// <summary>
/// Starts from llGetRot and applies the step doorSteps times, setting each intermediate rotation so
/// the swing is visible.
/// </summary>
private void rotateDoor(LSL_Types.LSLInteger Open)
{
    opensim_reserved_CheckForCoopTermination();
    LSL_Types.Quaternion doorRotation = llGetRot();
    LSL_Types.Quaternion doorRotationStep = new LSL_Types.Quaternion(0, 0, 0, 0);
    LSL_Types.LSLInteger i = 0;
    if((bool)(reversed)) {
        Open = !Open;
    }
    if((bool)(Open)) {
        doorRotationStep = llEuler2Rot(new LSL_Types.Vector3(0, 10, 0) * ScriptBaseClass.DEG_TO_RAD);
    } else {
        doorRotationStep = llEuler2Rot(new LSL_Types.Vector3(0, - (new LSL_Types.LSLFloat(10)), 0) * ScriptBaseClass.DEG_TO_RAD);
    }
    for(i = 0; i < doorSteps; i++) {
        opensim_reserved_CheckForCoopTermination();
        doorRotation = doorRotationStep * doorRotation;
        llSetRot(doorRotation);
        // With 4 steps, each sleep is 0.03125 / 4 = 0.0078125 seconds, so the whole swing sleeps
        // 0.03125 seconds.
        llSleep(0.03125 / (int)doorSteps);
    }
}
        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            state("closed");
        }

        public void closed_event_touch_start(LSL_Types.LSLInteger total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            // A glow of 0.1 marks the door as open, and open_event_touch_start resets it to 0.
            llSetLinkPrimitiveParamsFast(1, new LSL_Types.list(PRIM_GLOW, ALL_SIDES, new LSL_Types.LSLFloat(0.1)));
            rotateDoor(TRUE);
            state("open");
        }

        public void open_event_touch_start(LSL_Types.LSLInteger num)
        {
            opensim_reserved_CheckForCoopTermination();
            llSetLinkPrimitiveParamsFast(1, new LSL_Types.list(PRIM_GLOW, ALL_SIDES, new LSL_Types.LSLFloat(0d)));
            rotateDoor(FALSE);
            state("closed");
        }
    }
}
