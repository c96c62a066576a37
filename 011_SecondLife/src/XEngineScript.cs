/*
 * Turns the object into a touch-driven teleporter: a touching avatar is sent an instant message
 * and then sent to the Destination region at LandingPoint, facing LookAt. That avatar's key is
 * kept in oldavatar, so repeat touches from it are ignored until a 3-second timer overwrites the
 * key and stops itself. Rezzing, an owner change or a region change resets the script, which
 * restores the constructor's field values, and state entry shows fltText as floating text.
 */
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;

namespace SecondLife
{
    public partial class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// Destination, LandingPoint and LookAt are passed unchanged to osTeleportAgent, while
        /// fltText is only the hover text.
        /// </summary>
        public String Destination;
        public Vector3 LandingPoint;
        public Vector3 LookAt;
        public String fltText;
        public String oldavatar;
        public String avatar;

        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
            this.Destination = new String("Chimica");
            this.LandingPoint = new Vector3(new Float(208.000000), new Float(129.000000), new Float(26.000000));
            this.LookAt = new Vector3(new Integer(1), new Integer(1), new Integer(1));
            this.fltText = new String("Chimica");
            this.oldavatar = new String("");
            this.avatar = new String("");
        } // XEngineScript constructor
        
#line default
  
        public void default_event_on_rez( Integer start_param)
        {
            this.opensim_reserved_CheckForCoopTermination();
            this.llResetScript();
        } // default_event_on_rez ()
        
#line default
  
        public void default_event_changed( Integer change)
        {
            this.opensim_reserved_CheckForCoopTermination();
            // An owner change or a region change resets the script.
            if((change & CHANGED_OWNER)) this.llResetScript(); else 
            {
                if((change & CHANGED_REGION)) this.llResetScript();
            }
        } // default_event_changed ()
        
#line default
  
        public void default_event_state_entry()
        {
            this.opensim_reserved_CheckForCoopTermination();
            // Shows fltText above the object in white (1,1,1) at full opacity 1.0.
            this.llSetText(this.fltText, new Vector3(new Integer(1), new Integer(1), new Integer(1)), new Float(1.000000));
        } // default_event_state_entry ()
        
#line default
  
        public void default_event_touch_start( Integer num_detected)
        {
            this.opensim_reserved_CheckForCoopTermination();
            // Only the first detected toucher is handled, even when num_detected is above 1.
            this.avatar = this.llDetectedKey(new Integer(0));
            // Skips the avatar teleported within the last 3 seconds, so a double touch doesn't
            // send two messages and two teleports.
            if(this.oldavatar == this.avatar) 
            {
                return;
            }
            this.llInstantMessage(this.avatar, new String("Teleporting you to : ") + this.Destination);
            this.osTeleportAgent(this.avatar, this.Destination, this.LandingPoint, this.LookAt);
            this.oldavatar = this.avatar;
            // Opens the 3-second window that default_event_timer closes.
            this.llSetTimerEvent(new Integer(3));
        } // default_event_touch_start ()
        
#line default
  
        public void default_event_timer()
        {
            this.opensim_reserved_CheckForCoopTermination();
            // Overwrites the remembered key so a later touch by the same avatar no longer matches
            // and is served again.
            this.oldavatar = "00000000-0000-0000-0000-000000000000";
            // Interval 0 stops the timer, so this handler runs once per teleport.
            this.llSetTimerEvent(new Integer(0));
        } // default_event_timer ()
        
#line default
     
#line default
    }
} // SecondLife
