/*
 * Teleports whoever touches the object to the region named in Destination, arriving at
 * LandingPoint and facing LookAt, and shows floating text above the object. A touch records the
 * avatar in oldavatar and starts a three-second timer. Until the timer clears that key, further
 * touches from the same avatar are ignored. Rezzing the object also resets the script.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

namespace SecondLife
{
public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
{
    public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
    {
        Destination = new LSL_String("Plastica");
        LandingPoint = new Vector3(new LSLFloat(188), new LSLFloat(152), new LSLFloat(22));
        LookAt = new Vector3(new LSLInteger(1), new LSLInteger(1), new LSLInteger(1));
        fltText = new LSL_String("Plastica");
        oldavatar = new LSL_String("");
        avatar = new LSL_String("");
    }

    public LSL_String Destination;
    public Vector3 LandingPoint;
    public Vector3 LookAt;
    public LSL_String fltText;
    public LSL_String oldavatar;
    public LSL_String avatar;

    public void default_event_on_rez(LSL_Integer start_param)
    {
        opensim_reserved_CheckForCoopTermination();
        llResetScript();
    }

    public void default_event_changed(LSL_Integer change)
    {
        opensim_reserved_CheckForCoopTermination();
        // An owner change or a region change resets the script.
        if (((change & CHANGED_OWNER) != 0))
        {
            llResetScript();
        }
        else if (((change & CHANGED_REGION) != 0))
        {
            llResetScript();
        }
    }

    public void default_event_state_entry()
    {
        opensim_reserved_CheckForCoopTermination();
        // The colour (1,1,1) makes the text white, and an alpha of 1 makes it fully opaque.
        llSetText(fltText, new Vector3(new LSLInteger(1), new LSLInteger(1), new LSLInteger(1)), new LSLFloat(1));
    }

    public void default_event_touch_start(LSL_Integer num_detected)
    {
        opensim_reserved_CheckForCoopTermination();
        // Only the first detected toucher is handled, even when several avatars touch in the same
        // event.
        avatar = llDetectedKey(0);
        if ((oldavatar == avatar))
        {
        }
        else
        {
            llInstantMessage(avatar, ("Teleporting you to : " + Destination));
            osTeleportAgent(avatar, Destination, LandingPoint, LookAt);
            oldavatar = avatar;
            // This timer opens the three-second window during which a repeat touch by this avatar
            // is ignored.
            llSetTimerEvent(new LSLInteger(3));
        }
    }

    public void default_event_timer()
    {
        opensim_reserved_CheckForCoopTermination();
        // Comparing against the null key matches no avatar, so the next touch from anyone,
        // including the last avatar, teleports again. Setting the timer to zero stops it, so it
        // fires once per teleport.
        oldavatar = ((LSL_String)"00000000-0000-0000-0000-000000000000");
        llSetTimerEvent(new LSLFloat(0));
    }
}
}
