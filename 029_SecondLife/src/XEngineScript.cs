/*
 * Swings an object like a door when touched, using a two-state machine: the default state switches
 * straight to "closed", a touch there rotates the door open and enters "open", and a touch in
 * "open" rotates it back and returns to "closed". Both touch handlers share rotateDoor, which
 * turns the object in doorSteps equal increments about the Z axis.
 */
using System;
using System.Runtime;
using Mono.Addins;
using OpenMetaverse;
using OpenSim.Framework;
using OpenSim.Region.CoreModules;
using OpenSim.Region.Framework.Interfaces;
using OpenSim.Region.Framework.Scenes;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using Quaternion = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using key = System.String;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;

namespace SecondLife
{
    public partial class XEngineScript : XEngineScriptBase
    {
        /// <summary>
        /// Increments per swing; 4 steps of 30 degrees turn the door 120 degrees in total.
        /// </summary>
        LSLInteger doorSteps;
        /// <summary>
        /// When true, rotateDoor swaps the swing direction.
        /// </summary>
        LSLInteger reversed;

        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) 
        {
				doorSteps = new LSLInteger(4);
				reversed = FALSE;
        }

        void rotateDoor(LSLInteger Open)
    {
				opensim_reserved_CheckForCoopTermination();
				Quaternion current = llGetRot();
				Quaternion delta = new Quaternion(new LSLFloat(0), new LSLFloat(0), new LSLFloat(0), new LSLFloat(0));
				LSLInteger i = (new LSLInteger(0));
				if (reversed)
    {
					// After inverting, opening uses the +30 degree delta and closing uses -30.
					Open = !Open;

}
				if (Open)
    {
					delta = llEuler2Rot((new Vector3(new LSLFloat(0), new LSLFloat(0), -new LSLFloat(30))) * (LSLFloat)(DEG_TO_RAD));

}
				else
    {
					delta = llEuler2Rot((new Vector3(new LSLFloat(0), new LSLFloat(0), new LSLFloat(30))) * (LSLFloat)(DEG_TO_RAD));

}
				for (i = (new LSLInteger(0)); (i) < (doorSteps); i++)
    {
						opensim_reserved_CheckForCoopTermination();
						current = delta * current;
						llSetRot(current);
						// The 0.03125 second budget is split across steps: with 4 steps, each
						// pause is 0.0078125 seconds.
						llSleep(new LSLFloat(0.03125)/doorSteps);

}

}
				public void default_event_state_entry()
    {
				opensim_reserved_CheckForCoopTermination();
						state("closed");

}

				public void closed_event_touch_start(LSLInteger total_number)
    {
				opensim_reserved_CheckForCoopTermination();
						rotateDoor(TRUE);
						state("open");

}

				public void open_event_touch_start(LSLInteger num)
    {
				opensim_reserved_CheckForCoopTermination();
						rotateDoor(FALSE);
						state("closed");

}

}
}
