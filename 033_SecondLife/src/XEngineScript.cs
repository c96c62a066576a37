/*
 * Runs a dance sit spot tagged "FEM" that works with a partner spot through link messages. Sitting
 * down or standing up broadcasts whether this spot is occupied. Every script in the link set, this
 * one included, tracks both spots' flags and then broadcasts an ANIMS message saying whether both
 * spots are taken. When both are taken, a timer cycles the dance animations every TIMEOUT seconds;
 * otherwise the seated avatar holds the first, waiting animation. The seated avatar must grant
 * animation permission before any animation starts.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_Key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

namespace SecondLife {
public class XEngineScript : XEngineScriptBase
{
    /// <summary>
    /// Entry 0 is the waiting pose. The timer cycle plays only entries 1 to 4, so entry 0 appears
    /// only outside the dance.
    /// </summary>
    private LSL_List ANIMS = new LSL_List(new object[]{new LSL_String("underyourspell-f-wait"), new LSL_String("underyourspell2-f"), new LSL_String("underyourspell-f"), new LSL_String("underyourspell2-f"), new LSL_String("underyourspell-f")});
    private LSL_String BUTTON = new LSL_String("DANCE");
    private LSL_String TITLE = new LSL_String("DANCE-F");
    private LSL_Float TIMEOUT = new LSL_Float(30);
    private LSL_Vector ROTATION = new LSL_Vector((double) new LSL_Integer(0), (double) new LSL_Integer(0),  (double) new LSL_Integer(0));
    private LSL_Vector OFFSET = new LSL_Vector((double) new LSL_Integer(0), (double) new LSL_Integer(0),  (double) new LSL_Float(0.5));
    /// <summary>
    /// Sent as the str of BALL messages, so receiving scripts store this spot's flag in FEM rather
    /// than MAL.
    /// </summary>
    private LSL_String BALL = new LSL_String("FEM");
    /// <summary>
    /// Set by show and cleared by hide; state entry uses it to pick which one to call.
    /// </summary>
    private LSL_Integer RUN = TRUE;
    /// <summary>
    /// Occupancy flags for the two spots, filled from BALL link messages and cleared at state
    /// entry.
    /// </summary>
    private LSL_Integer MAL = new LSL_Integer(0);
    private LSL_Integer FEM = new LSL_Integer(0);
    private LSL_Integer INDEX = new LSL_Integer(0);
    public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) { }

    private void show()
    {
        opensim_reserved_CheckForCoopTermination();
        RUN = TRUE;
        llSetText(TITLE, new LSL_Vector((double)new LSL_Float(1),(double)new LSL_Float(1),(double)new LSL_Float(1)),(double) new LSL_Float(1));
        llSetAlpha((double)new LSL_Float(1), -1);
    }
    private void hide()
    {
        opensim_reserved_CheckForCoopTermination();
        RUN = FALSE;
        llSetText(new LSL_String(""), ZERO_VECTOR,(double) FALSE);
        llSetAlpha((double)new LSL_Float(0), -1);
    }
    /// <summary>
    /// Stops every animation on the avatar that holds this script's permissions, not only the ones
    /// in ANIMS.
    /// </summary>
    private void stopAnims()
    {
        opensim_reserved_CheckForCoopTermination();
        LSL_Integer index = new LSL_Integer(0);
        LSL_List anims = llGetAnimationList(llGetPermissionsKey());
        for (index = new LSL_Integer(0);(index < llGetListLength(anims)); index++)
        {
            opensim_reserved_CheckForCoopTermination();
            llStopAnimation(llList2Key(anims, index));
        }
    }
    public void default_event_state_entry()
    {
        opensim_reserved_CheckForCoopTermination();
        // ROTATION is in degrees and is converted to radians first; OFFSET lifts the sitter half a
        // metre.
        llSitTarget(OFFSET,llEuler2Rot(ROTATION * DEG_TO_RAD));
        if(llAvatarOnSitTarget())
        {
            // Stands up anyone still seated after a reset, so the sit and permission sequence
            // starts fresh.
            llUnSit(llAvatarOnSitTarget());
        }
        llSetSitText(BUTTON);
        if(RUN)
            show();
        else
            hide();
        MAL = FALSE;
        FEM = FALSE;
    }
    public void default_event_link_message(LSL_Integer sender_num, LSL_Integer num, LSL_String str, LSL_String id)
    {
        opensim_reserved_CheckForCoopTermination();
        if(id == new LSL_String("BALL"))
        {
            if(str == new LSL_String("MAL"))
            {
                MAL = num;
            }
            else
            {
                if(str == new LSL_String("FEM"))
                {
                    FEM = num;
                }
            }
            // Both spots taken starts the dance, one holds the waiting pose, and none resets the
            // script, which also clears both flags.
            if((bool)FEM & (bool)MAL)
            {
                // Sent to the whole link set, this script included; its id is not "BALL", so it
                // lands in the ANIMS branch below.
                llMessageLinked(-1, TRUE, new LSL_String("ANIMS"), new LSL_Key("00000000-0000-0000-0000-000000000000"));
            }
            else
            {
                if(FEM | MAL)
                {
                    llMessageLinked(-1, FALSE, new LSL_String("ANIMS"), new LSL_Key("00000000-0000-0000-0000-000000000000"));
                }
                else
                {
                    llResetScript();
                }
            }
        }
        else
        {
            if(str == new LSL_String("ANIMS"))
            {
                if(num)
                {
                    INDEX = new LSL_Integer(0);
                    // The near-zero interval makes the first dance step start almost at once; the
                    // timer handler then stretches the interval to TIMEOUT.
                    llSetTimerEvent((double)new LSL_Float(0.01));
                }
                else
                {
                    llSetTimerEvent((double)new LSL_Float(0));
                    if(llAvatarOnSitTarget())
                    {
                        stopAnims();
                        llStartAnimation(llList2String(ANIMS, new LSL_Integer(0)));
                    }
                }
            }
        }
    }
    public void default_event_timer()
    {
        opensim_reserved_CheckForCoopTermination();
        // INDEX advances before playing, so the first tick plays entry 1. On reaching 5, the list
        // length, it wraps to 1 (TRUE), giving 1, 2, 3, 4, 1 and so on.
        if((INDEX = ++INDEX) == llGetListLength(ANIMS))
        {
            INDEX = TRUE;
        }
        llStartAnimation(llList2String(ANIMS, INDEX));
        llSetTimerEvent((double)TIMEOUT);
    }
    public void default_event_changed(LSL_Integer change)
    {
        opensim_reserved_CheckForCoopTermination();
        LSL_Key av;
        if((bool)(change & CHANGED_LINK))
        {
            av = llAvatarOnSitTarget();
            if(av != "00000000-0000-0000-0000-000000000000")
            {
                // Asks only when permissions are not already held for this avatar; the animation
                // itself starts in default_event_run_time_permissions.
                if(llGetPermissionsKey() != (string)av)
                {
                    llRequestPermissions(av, PERMISSION_TRIGGER_ANIMATION);
                }
                hide();
                llMessageLinked(-1, TRUE, BALL, new LSL_String("BALL"));
            }
            else
            {
                // Only if animation permission was held, meaning someone had sat here, does
                // standing up show the spot, announce it free and stop the animations.
                if(llGetPermissionsKey() != "00000000-0000-0000-0000-000000000000" & (bool)(llGetPermissions() & PERMISSION_TRIGGER_ANIMATION))
                {
                    show();
                    llMessageLinked(-1, FALSE, BALL, new LSL_String("BALL"));
                    stopAnims();
                }
            }
        }
        if((bool)(change & CHANGED_INVENTORY))
        {
            // Any inventory change restarts the script from state entry.
            llResetScript();
        }
    }
    public void default_event_run_time_permissions(LSL_Integer perm)
    {
        opensim_reserved_CheckForCoopTermination();
        LSL_Key av = llAvatarOnSitTarget();
        // Acts only when animation permission was granted by the avatar still on the sit target,
        // and that avatar's name lookup returns text.
        if((bool)(perm & PERMISSION_TRIGGER_ANIMATION) & llKey2Name(av) != new LSL_String("") & av == llGetPermissionsKey())
        {
            stopAnims();
            llStartAnimation(llList2String(ANIMS, new LSL_Integer(0)));
            hide();
        }
    }
}
}
