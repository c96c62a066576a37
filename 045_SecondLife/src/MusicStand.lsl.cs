/*
 * A sittable object shows a floating label at full opacity while empty and turns invisible while
 * someone sits on it. A sit raises a link change, which hides the object and asks the sitter for
 * animation permission. Once permission is granted, the default sit pose is swapped for the first
 * animation in inventory. Touching toggles visibility, and an inventory or owner change resets the
 * script so state_entry picks the animation again.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

namespace SecondLife
{ 
public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
{
/// <summary>
/// Sets the visible flag that touch_start reads to decide the next toggle.
/// </summary>
void
show()
{     opensim_reserved_CheckForCoopTermination(); 
    visible = TRUE;
    llSetText((TITLE), COLOR, ALPHA_ON);
    llSetAlpha(ALPHA_ON, ALL_SIDES.value);
}

void
hide()
{     opensim_reserved_CheckForCoopTermination(); 
    visible = FALSE;
    llSetText((""), COLOR, ALPHA_ON);
    llSetAlpha(ALPHA_OFF, ALL_SIDES.value);
}

public void default_event_state_entry()
{     opensim_reserved_CheckForCoopTermination(); 
    llSitTarget(offset, ZERO_ROTATION);

    ANIMATION = llGetInventoryName(INVENTORY_ANIMATION, 0);
    // An empty name means there is no animation at index 0, so the built-in "sit" is used and
    // later start and stop calls still have a name.
    if (ANIMATION == "") {
        llOwnerSay(("Error: No animation"));
        ANIMATION = ("sit");
    }

    llSetSitText((TITLE));
    show();
}

public void default_event_touch_start(LSLInteger detected)
{     opensim_reserved_CheckForCoopTermination(); 
    if ((bool)visible) {
        hide();
    } else {
        show();
    }
}

public void default_event_changed(LSLInteger change)
{     opensim_reserved_CheckForCoopTermination(); 
    // CHANGED_LINK fires both when an avatar sits and when it stands, so the sit target is checked
    // to tell which happened.
    if ((bool)(change & CHANGED_LINK)) {
        avatar = (llAvatarOnSitTarget());
        if ((avatar!=NULL_KEY)) {
            hide();
            llRequestPermissions(
                avatar,
                PERMISSION_TRIGGER_ANIMATION
            );
        } else {
            if (llGetPermissionsKey()!=NULL_KEY) {
                llStopAnimation(ANIMATION);
            }
            show();
        }
    } else if ((bool)(change & (CHANGED_INVENTORY | CHANGED_OWNER))) {
        llResetScript();
    }
}

public void default_event_run_time_permissions(LSLInteger perm)
{     opensim_reserved_CheckForCoopTermination(); 
    if ((bool)(perm & PERMISSION_TRIGGER_ANIMATION)) {
        // The default "sit" pose is stopped first so it does not play under the inventory
        // animation.
        llStopAnimation(("sit"));
        llStartAnimation(ANIMATION);
        hide();
    }
}

public XEngineScript(System.Threading.WaitHandle coopSleepHandle)
        : base(coopSleepHandle)
{
TITLE = new LSLString("");

    // Sitters are placed 0.3 m above the object's centre.
    offset = new Vector3(0.0, 0.0, 0.3);

    ANIMATION = new LSLString("");

    visible = TRUE;

    avatar = new LSLString("");

    COLOR = new Vector3(1.0, 1.0, 1.0);

    ALPHA_ON = new LSLFloat(1.0);

    ALPHA_OFF = new LSLFloat(0.0);
}
    #pragma warning disable 0162, 0164, 0219
    private LSLString TITLE;

    private Vector3 offset;

    private LSLString ANIMATION;

    private LSLInteger visible;

    private LSLString avatar;

    private Vector3 COLOR;

    private LSLFloat ALPHA_ON;

    private LSLFloat ALPHA_OFF;
    #pragma warning restore 0162, 0164, 0219
}

}  
