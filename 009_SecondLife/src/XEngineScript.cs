/*
 * Teleports an avatar who touches the object to a fixed region and landing point, and shows the
 * destination name as floating text. The touch handler remembers the last avatar it sent and
 * starts a three-second timer. The timer handler clears that memory and stops itself, so repeat
 * touches by the same avatar during that window are ignored. Rezzing, an owner change or a region
 * change restarts the script.
 */
namespace SecondLife
{
    using OpenSim.Region.ScriptEngine.Shared;
    using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
    using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
    using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
    using LSL_Types = OpenSim.Region.ScriptEngine.Shared.LSL_Types;

    public partial class XEngineScript : XEngineScriptBase
    {
        /// <summary>
        /// Region name passed to osTeleportAgent and quoted in the instant message.
        /// </summary>
        public LSL_Types.LSLString Destination;
        public LSL_Types.Vector3 LandingPoint;
        public LSL_Types.Vector3 LookAt;
        public LSL_Types.LSLString fltText;
        /// <summary>
        /// Key of the avatar most recently teleported, compared against each new toucher.
        /// </summary>
        public LSL_Types.LSLString oldavatar;
        public LSL_Types.LSLString avatar;

        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
            this.Destination = new LSL_Types.LSLString("Sandbox");
            this.LandingPoint = new LSL_Types.Vector3(106.0,122.0,1011.0);
            this.LookAt = new LSL_Types.Vector3(1.0,1.0,1.0);
            this.fltText = new LSL_Types.LSLString("Sandbox");
            this.oldavatar = new LSL_Types.LSLString("");
            this.avatar = new LSL_Types.LSLString("");
        }
        
        public void default_event_on_rez(LSL_Types.LSLInteger start_param)
        {
            this.opensim_reserved_CheckForCoopTermination();
			this.llResetScript();
        }
        
        public void default_event_changed(LSL_Types.LSLInteger change)
        {
            this.opensim_reserved_CheckForCoopTermination();
			if(0<((change) & CHANGED_OWNER))
			{
				this.llResetScript();
			}
			else
			{
				if(0<((change) & CHANGED_REGION))
				{
					this.llResetScript();
				}
			}
        }
        
        public void default_event_state_entry()
        {
            this.opensim_reserved_CheckForCoopTermination();
			// Shows the text in white (all colour components 1) at full opacity (alpha 1).
			this.llSetText(this.fltText,new LSL_Types.Vector3(new LSL_Types.LSLInteger(1),new LSL_Types.LSLInteger(1),new LSL_Types.LSLInteger(1)),new LSL_Types.LSLInteger(1));
        }
        
        public void default_event_touch_start(LSL_Types.LSLInteger num_detected)
        {
            this.opensim_reserved_CheckForCoopTermination();
			// Only the first detected toucher (index 0) is handled when several touch at once.
			this.avatar = this.llDetectedKey(new LSL_Types.LSLInteger(0));
			if((string)(this.oldavatar) == (string)(this.avatar))
			{
			}
			else
			{
				this.llInstantMessage(this.avatar,new LSL_Types.LSLString("Teleporting you to : ") + this.Destination);
				this.osTeleportAgent(this.avatar,this.Destination,this.LandingPoint,this.LookAt);
				this.oldavatar = this.avatar;
				// Makes default_event_timer fire after 3 seconds, which ends the repeat-touch
				// guard.
				this.llSetTimerEvent(new LSL_Types.LSLInteger(3));
			}
        }
        
        public void default_event_timer()
        {
            this.opensim_reserved_CheckForCoopTermination();
			this.oldavatar = (LSL_Types.LSLString)"00000000-0000-0000-0000-000000000000";
			this.llSetTimerEvent(new LSL_Types.LSLInteger(0));
        }

    }
}
