/*
 * Runs a sit prim that sets its sit text and sit target, shows coloured hover text, and listens on
 * CHANNEL for "hide" or "show". Those commands toggle visibility here and are passed to the whole
 * link set by link message. When an avatar sits, it asks for animation permission. Once permission
 * is granted, it swaps the default sit for the first inventory animation and hides the prim. When
 * the avatar stands, it stops that animation and restores visibility and text. The listener handle
 * and the current animation name are the state shared between events.
 */
using System.Timers;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using LSL_Types = OpenSim.Region.ScriptEngine.Shared.LSL_Types;

namespace SecondLife
{
    public partial class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
#pragma warning disable 0219, 0414
        /// <summary>
        /// Sit target offset from the prim centre, here 0.3 along z.
        /// </summary>
        LSL_Types.Vector3 POSITION;
        LSL_Types.LSLString HOVERTEXT;
        LSL_Types.LSLString SIT_TEXT;
        /// <summary>
        /// Comma-separated red, green and blue components, each on a 0–255 scale.
        /// </summary>
        LSL_Types.LSLString HOVER_RGB;
        LSL_Types.LSLInteger LISTEN;
        LSL_Types.LSLInteger CHANNEL;
        LSL_Types.list rgb;
        LSL_Types.LSLString animation;
        /// <summary>
        /// Handle of the active listen, used by start_listen to remove it before listening again.
        /// </summary>
        LSL_Types.LSLInteger listener;

        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
            POSITION = new LSL_Types.Vector3((double)new LSL_Types.LSLFloat(0.0), (double)new LSL_Types.LSLFloat(0.0), (double)new LSL_Types.LSLFloat(0.3));
            HOVERTEXT = new LSL_Types.LSLString("");
            SIT_TEXT = new LSL_Types.LSLString("");
            HOVER_RGB = new LSL_Types.LSLString("255,255,255");
            LISTEN = ScriptBaseClass.TRUE;
            CHANNEL = new LSL_Types.LSLInteger(0);
            rgb = default(LSL_Types.list);
            animation = new LSL_Types.LSLString("");
            listener = new LSL_Types.LSLInteger(0);
        }

        private void set_text()
        {
            opensim_reserved_CheckForCoopTermination();
            // Empty HOVERTEXT clears the hover text instead of showing an empty coloured label.
            if (base.llStringLength((string)HOVERTEXT) > new LSL_Types.LSLInteger(0))
            {
                rgb = base.llCSV2List((string)HOVER_RGB);
                // Each component is multiplied by 1/255 to reach the 0–1 colour range. For
                // example, "255,255,255" gives (1,1,1) white, and 128 gives about 0.502.
                base.llSetText((string)HOVERTEXT, new LSL_Types.Vector3((double)(base.llList2Float(rgb, (int)new LSL_Types.LSLInteger(0)) * new LSL_Types.LSLFloat((double)(0.00392156862745098))), (double)(base.llList2Float(rgb, (int)new LSL_Types.LSLInteger(1)) * new LSL_Types.LSLFloat((double)(0.00392156862745098))), (double)(base.llList2Float(rgb, (int)new LSL_Types.LSLInteger(2)) * new LSL_Types.LSLFloat((double)(0.00392156862745098)))), (double)new LSL_Types.LSLFloat(1));
            }
            else
                base.llSetText((string)new LSL_Types.LSLString(""), new LSL_Types.Vector3((double)new LSL_Types.LSLInteger(0), (double)new LSL_Types.LSLInteger(0), (double)new LSL_Types.LSLInteger(0)), (double)new LSL_Types.LSLFloat(0));

        }

        private void start_listen()
        {
            opensim_reserved_CheckForCoopTermination();
            // Removing first keeps repeated calls from stacking listeners. If LISTEN is false, no
            // listener remains.
            base.llListenRemove((int)listener);
            if (LISTEN == ScriptBaseClass.TRUE)
                listener = base.llListen((int)CHANNEL, (string)new LSL_Types.LSLString(""), (string)new LSL_Types.LSLString(""), (string)new LSL_Types.LSLString(""));
        }

        private void hide_me()
        {
            opensim_reserved_CheckForCoopTermination();
            // Fully transparent on every face, with hover text cleared as well.
            base.llSetAlpha((double)new LSL_Types.LSLFloat(0), ALL_SIDES);
            base.llSetText((string)new LSL_Types.LSLString(""), new LSL_Types.Vector3((double)new LSL_Types.LSLInteger(0), (double)new LSL_Types.LSLInteger(0), (double)new LSL_Types.LSLInteger(0)), (double)new LSL_Types.LSLFloat(0));
        }

        private void show_me()
        {
            opensim_reserved_CheckForCoopTermination();
            base.llSetAlpha((double)new LSL_Types.LSLFloat(1), ALL_SIDES);
            // Hover text comes back through set_text, so it follows HOVERTEXT and HOVER_RGB.
            set_text();
        }

        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            // The sit text is only replaced when one is configured; otherwise the default stays.
            if (llStringLength((string)SIT_TEXT) > new LSL_Types.LSLInteger(0))
                base.llSetSitText((string)SIT_TEXT);
            // A sit target is set so that llAvatarOnSitTarget in the changed event can report the
            // sitter.
            base.llSitTarget(POSITION, ZERO_ROTATION);
            set_text();
            start_listen();
        }

        public void default_event_on_rez(LSL_Types.LSLInteger r)
        {
            opensim_reserved_CheckForCoopTermination();
            // state_entry does not run again on rez, so the listener is registered here again.
            start_listen();
        }

        public void default_event_listen(LSL_Types.LSLInteger channel, LSL_Types.LSLString name, LSL_Types.LSLString id, LSL_Types.LSLString msg)
        {
            opensim_reserved_CheckForCoopTermination();
            // Only the exact words "hide" and "show" act; any other message is ignored.
            if (msg == (string)new LSL_Types.LSLString("hide"))
            {
                hide_me();
                // LINK_SET includes this prim, so link_message here runs the same
                // hide again with no further effect. link_message never relays, so messages cannot
                // loop.
                base.llMessageLinked(LINK_SET, (int)new LSL_Types.LSLInteger(0), (string)new LSL_Types.LSLString("hide"), "00000000-0000-0000-0000-000000000000");
            }
            else if (msg == (string)new LSL_Types.LSLString("show"))
            {
                show_me();
                base.llMessageLinked(LINK_SET, (int)new LSL_Types.LSLInteger(0), (string)new LSL_Types.LSLString("show"), "00000000-0000-0000-0000-000000000000");
            }
        }

        public void default_event_changed(LSL_Types.LSLInteger change)
        {
            opensim_reserved_CheckForCoopTermination();
            // Sitting and standing both raise CHANGED_LINK, and the sitter check below tells them
            // apart.
            if ((bool)(change & CHANGED_LINK))
            {
                // A null key means nobody is on the sit target, so the other branch handles a
                // stand.
                if ((base.llAvatarOnSitTarget() != "00000000-0000-0000-0000-000000000000"))
                    base.llRequestPermissions((string)base.llAvatarOnSitTarget(), PERMISSION_TRIGGER_ANIMATION);
                else
                {
                    LSL_Types.LSLInteger perm;

                    perm = base.llGetPermissions();
                    // The animation is stopped only when permission is held and a name was
                    // recorded, for example after a sit.
                    if ((bool)(perm & PERMISSION_TRIGGER_ANIMATION) & base.llStringLength((string)animation) > new LSL_Types.LSLInteger(0))
                        base.llStopAnimation((string)animation);
                    base.llSetAlpha((double)new LSL_Types.LSLFloat(1), ALL_SIDES);
                    set_text();
                    // The name is cleared so that a later link change does not stop an animation
                    // that is no longer playing.
                    animation = new LSL_Types.LSLString("");
                }
            }
        }

        public void default_event_run_time_permissions(LSL_Types.LSLInteger perm)
        {
            opensim_reserved_CheckForCoopTermination();
            if ((bool)(perm & PERMISSION_TRIGGER_ANIMATION))
            {
                // The built-in "sit" animation is stopped so that the inventory animation is shown
                // on its own.
                base.llStopAnimation((string)new LSL_Types.LSLString("sit"));
                // The name is stored so that the changed event can stop this animation when the
                // avatar stands.
                animation = base.llGetInventoryName(INVENTORY_ANIMATION, (int)new LSL_Types.LSLInteger(0));
                base.llStartAnimation((string)animation);
                base.llSetAlpha((double)new LSL_Types.LSLFloat(0), ALL_SIDES);
                base.llSetText((string)new LSL_Types.LSLString(""), new LSL_Types.Vector3((double)new LSL_Types.LSLInteger(0), (double)new LSL_Types.LSLInteger(0), (double)new LSL_Types.LSLInteger(0)), (double)new LSL_Types.LSLFloat(0));
            }
        }

        public void default_event_link_message(LSL_Types.LSLInteger sender_num, LSL_Types.LSLInteger num, LSL_Types.LSLString str, LSL_Types.LSLString id)
        {
            opensim_reserved_CheckForCoopTermination();
            // Applies hide or show sent from any prim, including this one. Nothing is relayed from
            // here, and num and id are unused.
            if (str == (string)new LSL_Types.LSLString("hide"))
            {
                hide_me();
            }
            else if (str == (string)new LSL_Types.LSLString("show"))
            {
                show_me();
            }
        }

    }

}
