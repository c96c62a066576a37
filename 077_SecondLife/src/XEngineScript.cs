/*
 * Plays the first animation in the object's inventory on its wearer: state entry asks the owner
 * for animation permission, the permission event starts the animation when the object is attached,
 * rezzing resets the script to ask again, and attach events stop the animation.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using System.Threading;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;

namespace SecondLife {
    public class XEngineScript : XEngineScriptBase {
        public XEngineScript(WaitHandle coopSleepHandle) : base (coopSleepHandle) {}

        public void default_event_state_entry() {
            opensim_reserved_CheckForCoopTermination();
            llRequestPermissions(llGetOwner(), PERMISSION_TRIGGER_ANIMATION);
        }

        /// <summary>
        /// The permission test uses exact equality, so a perm value that also holds other
        /// permission bits skips the animation.
        /// </summary>
        public void default_event_run_time_permissions(LSLInteger perm) {
            opensim_reserved_CheckForCoopTermination();
            // Start the animation.
            if ((bool)llGetAttached() & perm == PERMISSION_TRIGGER_ANIMATION) {
                llStartAnimation(llGetInventoryName(INVENTORY_ANIMATION, 0));
            }
        }

        public void default_event_on_rez(LSLInteger st) {
            opensim_reserved_CheckForCoopTermination();
            // Resetting runs default_event_state_entry again, so each rez requests permission
            // anew.
            llResetScript();
        }

        public void default_event_attach(LSLString id) {
            opensim_reserved_CheckForCoopTermination();
            // This runs on every attach event without checking id.
            llStopAnimation(llGetInventoryName(INVENTORY_ANIMATION, 0));
        }
    }
}
