/*
 * Makes an object act as a one-click teleporter to the fixed point held in targetPos. State entry,
 * rez and every change event call reset, which aims the sit target at that point and labels the
 * sit action. The changed handler also unseats whoever is seated, so a sit drops the avatar at the
 * destination.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using LSL_Types = OpenSim.Region.ScriptEngine.Shared.LSL_Types;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using LSL_Key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.key;

namespace SecondLife
{
	public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
	{
		/// <summary>
		/// Destination in region coordinates, set once in the constructor.
		/// </summary>
		LSL_Vector targetPos;
		LSL_String fltText;

		public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
		{
			targetPos = new LSL_Vector(58, 135, 22);
			fltText = new LSL_String("");
		}

		// --- user script ---
		// reset sit target, sit text, and floating text

		void reset()
		{
			opensim_reserved_CheckForCoopTermination();
			LSL_Vector newSitPos = new LSL_Vector(0.0f, 0.0f, 0.0f);
			// The region-space offset is rotated into the object's local frame by dividing by its
			// rotation. For example, with the object at (50,130,20) and unrotated, the offset is
			// (8,5,2).
			newSitPos = (targetPos - llGetPos()) * (ZERO_ROTATION / (llGetRot()));
			llSitTarget(newSitPos, ZERO_ROTATION);
			llSetSitText("Teleport");
			// An empty fltText clears any floating text.
			llSetText(fltText, new LSL_Vector(1, 1, 1), 1.0f);
			return;
		}

		// default:   
		// state_entry()
		// executes reset function
		public void default_event_state_entry()
		{
			opensim_reserved_CheckForCoopTermination();

			// START

			reset();
			// END
		}

		// on_rez()
		// executes reset function
		public void default_event_on_rez(LSL_Integer startup_param)
		{

			opensim_reserved_CheckForCoopTermination();
			// START
			reset();

			// END
		}

		// changed()
		// waits briefly, unseats the sitting avatar, then executes reset function
		public void default_event_changed(LSL_Integer change)
		{

			opensim_reserved_CheckForCoopTermination();
			// START
			llSleep(0.15f);
			// The change value is not inspected, so this unseat-and-reset runs for every kind of
			// change.
			llUnSit(llAvatarOnSitTarget());
			reset();

			// END
		}

	}
}
