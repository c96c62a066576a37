/*
 * A touch-driven teleporter: touching the object sends the toucher an instant message and
 * teleports them to Destination at LandingPoint, facing LookAt. On state entry it shows floating
 * text, and rezzing, an owner change or a region change reset the script. oldavatar holds the last
 * teleported key, so a repeat touch by that avatar is ignored until the timer replaces it three
 * seconds later.
 */
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
namespace SecondLife
{
	public partial class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
	{
		public LSLString Destination;
		public Vector3 LandingPoint;
		public Vector3 LookAt;
		public LSLString fltText;
		public LSLString oldavatar;
		public LSLString avatar;

		public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
		{
			Destination = new LSLString("Training");
			LandingPoint = new Vector3(125, 153, 22);
			LookAt = new Vector3(1, 1, 1);
			fltText = new LSLString("Training");
			oldavatar = new LSLString("");
			avatar = new LSLString("");
		}
		public void default_event_on_rez(LSLInteger start_param)
		{
			opensim_reserved_CheckForCoopTermination();
			{
				llResetScript();
			}
		}
		public void default_event_changed(LSLInteger change)
		{
			opensim_reserved_CheckForCoopTermination();
			// A reset reruns state_entry and forgets the last visitor.
			if ((bool)(change & CHANGED_OWNER))
			{
				llResetScript();
			}
			else
				if ((bool)(change & CHANGED_REGION))
				{
					llResetScript();
				}
		}
		public void default_event_state_entry()
		{
			opensim_reserved_CheckForCoopTermination();
			{
				// The colour vector (1,1,1) gives white text, and alpha 1 makes it fully opaque.
				llSetText((string)new LSLString(fltText), (new Vector3(1, 1, 1)), (new LSLFloat(1)));
			}
		}
		public void default_event_touch_start(LSLInteger num_detected)
		{
			opensim_reserved_CheckForCoopTermination();
			{
				avatar =
				llDetectedKey((int)(new LSLInteger(0)));
				if ((string)(oldavatar) == (string)(avatar))
				{
				}
				else
				{
					llInstantMessage((string)avatar, (string)(new LSLString("Teleporting you to : ") + Destination));
					osTeleportAgent((string)avatar, (string)Destination, LandingPoint, LookAt);
					oldavatar = avatar;
					// Starts the three-second window during which the same avatar cannot teleport
					// again.
					llSetTimerEvent((new LSLFloat(3)));
				}
			}
		}
		public void default_event_timer()
		{
			opensim_reserved_CheckForCoopTermination();
			{
				oldavatar = new LSLString("00000000-0000-0000-0000-000000000000");
				// A zero interval stops the timer, so it fires only once per teleport.
				llSetTimerEvent((new LSLFloat(0)));
			}
		}
	}
}
