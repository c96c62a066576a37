/*
 * Runs a pose ball: it sets a sit target, plays an animation on whoever sits, and shows or hides
 * the prim's floating text and alpha. On start and on any inventory change, init picks the first
 * animation in inventory and, if the configuration notecard is present, reads it through chained
 * dataserver requests. Each reply is checked against dataserver_key, parsed for title, offset,
 * voice or sit_button settings, and next_line then asks for the following line until the end
 * marker arrives. Touch, chat on channel 1, link messages with number 99 and sitting or standing
 * all toggle visibility. Sitting goes from changed (hide, ask for permission) to
 * run_time_permissions (swap the sit animation for ANIMATION).
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using LSL_Float  = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer  = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_Key  = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_List  = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using LSL_Rotation  = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSL_String  = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Vector  = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
namespace SecondLife
{
public partial class XEngineScript : XEngineScriptBase
{
/// <summary>
/// Floating text shown while visible; the notecard's title: line can replace it.
/// </summary>
LSL_String TITLE;
LSL_String ANIMATION;
LSL_Vector offset;
LSL_Integer use_voice;
/// <summary>
/// Name of the configuration notecard; init reads it only if an inventory notecard has exactly this
/// name.
/// </summary>
LSL_String gNotecard;
/// <summary>
/// Zero-based index of the notecard line last requested; next_line increments it before each
/// request.
/// </summary>
LSL_Integer gLine;
/// <summary>
/// Handle from llListen, or -1 when no listener is open, so a later voice: line can remove the old
/// listener first.
/// </summary>
LSL_Integer listenHandle;
/// <summary>
/// Set only by link messages; after an avatar stands up the ball reappears only while this is TRUE.
/// </summary>
LSL_Integer masterswitch;
/// <summary>
/// Current shown or hidden state, toggled by touch and used to choose which text to restore.
/// </summary>
LSL_Integer visible;
/// <summary>
/// Alpha to restore on show, captured when an avatar is animated.
/// </summary>
LSL_Float base_alpha;
LSL_String avatar;
/// <summary>
/// Key of the pending notecard request; dataserver replies with any other key are ignored.
/// </summary>
LSL_Key dataserver_key;

public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
            TITLE = new LSL_String("Pose");
            ANIMATION = new LSL_String("Male Attitude Pose-Stand3");
            // Default sit position half a metre above the prim centre, also restored when the
            // notecard's offset is malformed.
            offset = new LSL_Vector(new LSL_Integer(0),new LSL_Integer(0),new LSL_Float(0.5));
            use_voice = ScriptBaseClass.FALSE;
            gNotecard = new LSL_String("Pose ball - CONFIGURATION");
            gLine = new LSL_Integer(0);
            // -1 marks that no listener has been opened yet.
            listenHandle = -new LSL_Integer(1);
            masterswitch = ScriptBaseClass.TRUE;
            visible = ScriptBaseClass.TRUE;
            base_alpha = new LSL_Float(1);
            avatar = new LSL_String("");
            dataserver_key = (LSL_Key)"00000000-0000-0000-0000-000000000000";
        }

        /// <summary>
        /// Makes the ball visible: restores the title text in white at full opacity and base_alpha
        /// on every face (-1 is ALL_SIDES).
        /// </summary>
        private void show()
        {
            
            opensim_reserved_CheckForCoopTermination();
            visible = ScriptBaseClass.TRUE;
            llSetText((string)(TITLE),new LSL_Vector(new LSL_Integer(1),new LSL_Integer(1),new LSL_Integer(1)),(double)(new LSL_Integer(1)));
            llSetAlpha((double)(base_alpha),-(1));
        }

        /// <summary>
        /// Hides the ball: clears the text and makes every face fully transparent; masterswitch is
        /// left unchanged.
        /// </summary>
        private void hide()
        {
            
            opensim_reserved_CheckForCoopTermination();
            visible = ScriptBaseClass.FALSE;
            llSetText((string)(new LSL_String("")),new LSL_Vector(new LSL_Integer(1),new LSL_Integer(1),new LSL_Integer(1)),(double)(new LSL_Integer(1)));
            llSetAlpha((double)(new LSL_Integer(0)),-(1));
        }

        /// <summary>
        /// Requests the next notecard line; the answer comes back later as a dataserver event, so
        /// the line is not available on return.
        /// </summary>
        private void next_line()
        {
            
            opensim_reserved_CheckForCoopTermination();
            gLine++;
            dataserver_key = llGetNotecardLine((string)(gNotecard),(int)(gLine));
        }

        /// <summary>
        /// Applied when no configuration notecard is found: resets the pie-menu sit label and
        /// redraws text to match the current visibility.
        /// </summary>
        private void use_defaults()
        {
            
            opensim_reserved_CheckForCoopTermination();
            llSetSitText((string)(new LSL_String("Sit Here")));
            if ((bool)((new LSL_Integer(visible == ScriptBaseClass.FALSE)))) llSetText((string)(new LSL_String("")),new LSL_Vector(new LSL_Integer(1),new LSL_Integer(1),new LSL_Integer(1)),(double)(new LSL_Integer(1))); else llSetText((string)(TITLE),new LSL_Vector(new LSL_Integer(1),new LSL_Integer(1),new LSL_Integer(1)),(double)(new LSL_Integer(1)));
        }

        /// <summary>
        /// Chooses the animation and either starts reading the notecard or falls back to defaults;
        /// with several animations, index 0 is used.
        /// </summary>
        private void init()
        {
            
            opensim_reserved_CheckForCoopTermination();
            // With no animation in inventory, the built-in "sit" is used so later start and stop
            // calls still name something.
            if ((bool)((new LSL_Integer(new LSL_Integer(llGetInventoryNumber(INVENTORY_ANIMATION) == new LSL_Integer(0)))))) {
                llWhisper(0,(string)(new LSL_String("Error: No animation found. Cannot pose.")));
                ANIMATION = new LSL_String("sit");
            } else ANIMATION = llGetInventoryName(INVENTORY_ANIMATION,0);
            if ((bool)((new LSL_Integer(new LSL_Integer(llGetInventoryNumber(INVENTORY_NOTECARD) != new LSL_Integer(0)))))) {
                LSL_Integer counter = new LSL_Integer();
                // Scans notecards by name because llGetNotecardLine on a missing name would give
                // no reply to continue the chain.
                for (counter = new LSL_Integer(0); (bool)((new LSL_Integer(counter < new LSL_Integer(llGetInventoryNumber(INVENTORY_NOTECARD)))))==true; counter++)
                {
                    
                    opensim_reserved_CheckForCoopTermination();
                    if ((bool)((new LSL_Integer((new LSL_String(llGetInventoryName(INVENTORY_NOTECARD,(int)(counter))) == new LSL_String(gNotecard))))))
                    {
                        gLine = new LSL_Integer(0);
                        dataserver_key = llGetNotecardLine((string)(gNotecard),(int)(new LSL_Integer(0)));
                        return;
                    }
                }
                use_defaults();
            } else use_defaults();
        }

        /// <summary>
        /// Shows a startup label, sets the default sit target before the notecard can override it,
        /// then loads configuration.
        /// </summary>
        public void default_event_state_entry()
        {
            
            opensim_reserved_CheckForCoopTermination();
            llSetText((string)(new LSL_String("Starting up")),new LSL_Vector(new LSL_Integer(1),new LSL_Integer(1),new LSL_Integer(1)),(double)(new LSL_Integer(1)));
            llSitTarget(offset,ScriptBaseClass.ZERO_ROTATION);
            init();
        }

        /// <summary>
        /// Number 99 is the control channel: the string "hide" hides and sets masterswitch FALSE,
        /// and any other string shows and sets it TRUE.
        /// </summary>
        public void default_event_link_message(LSL_Integer sender_num,LSL_Integer num,LSL_String str,LSL_String id)
        {
            
            opensim_reserved_CheckForCoopTermination();
            if ((bool)((new LSL_Integer(num == new LSL_Integer(99))))) {
                if ((bool)((new LSL_Integer(str == new LSL_String("hide"))))) {
                    masterswitch = ScriptBaseClass.FALSE;
                    hide();
                } else {
                    masterswitch = ScriptBaseClass.TRUE;
                    show();
                }
            }
        }

        /// <summary>
        /// Without voice control a touch toggles visibility; with it, only the first toucher (index
        /// 0) is told the chat commands.
        /// </summary>
        public void default_event_touch_start(LSL_Integer detected)
        {
            
            opensim_reserved_CheckForCoopTermination();
            if ((bool)((new LSL_Integer(use_voice == ScriptBaseClass.FALSE)))) {
                if ((bool)((new LSL_Integer(visible == ScriptBaseClass.TRUE)))) hide(); else show();
            } else llSay((int)(new LSL_Integer(0)),(string)((llDetectedName((int)(new LSL_Integer(0))) + new LSL_String(", say '/1 Hide' to hide me, or '/1 Show' to make me show. Or just right-click and sit on me to use me."))));
        }

        /// <summary>
        /// Handles both seating changes and inventory edits, which can arrive together in one
        /// change bitmask.
        /// </summary>
        public void default_event_changed(LSL_Integer change)
        {
            
            opensim_reserved_CheckForCoopTermination();
            // A link change fires on sit and stand; llAvatarOnSitTarget tells which by returning
            // the seated avatar or the all-zero key.
            if ((bool)((change & CHANGED_LINK))) {
                avatar = llAvatarOnSitTarget();
                if ((bool)((new LSL_Integer(avatar != "00000000-0000-0000-0000-000000000000")))) {
                    hide();
                    llRequestPermissions((string)(avatar),PERMISSION_TRIGGER_ANIMATION);
                } else {
                    // Stops the pose only if permission was ever granted, as llStopAnimation needs
                    // it.
                    if ((bool)((new LSL_Integer(llGetPermissionsKey() != "00000000-0000-0000-0000-000000000000")))) llStopAnimation((string)(ANIMATION));
                    // Unlike show(), this restores the ball only when masterswitch allows, so a
                    // ball hidden by link message stays hidden after stand-up.
                    if ((bool)((new LSL_Integer(masterswitch == ScriptBaseClass.TRUE)))) {
                        visible = ScriptBaseClass.TRUE;
                        llSetAlpha((double)(base_alpha),-(1));
                        llSetText((string)(TITLE),new LSL_Vector(new LSL_Integer(1),new LSL_Integer(1),new LSL_Integer(1)),(double)(new LSL_Integer(1)));
                    }
                }
            }
            // Editing inventory (a new animation or notecard) reloads everything through init.
            if ((bool)((change & CHANGED_INVENTORY))) {
                llSetText((string)(new LSL_String("Reloading configuration...")),new LSL_Vector(new LSL_Integer(1),new LSL_Integer(1),new LSL_Integer(1)),(double)(new LSL_Integer(1)));
                init();
            }
        }

        /// <summary>
        /// Runs only when exactly the animation permission is granted; the default sit animation is
        /// stopped first so ANIMATION is not blended with it.
        /// </summary>
        public void default_event_run_time_permissions(LSL_Integer perm)
        {
            
            opensim_reserved_CheckForCoopTermination();
            if ((bool)((new LSL_Integer(perm == PERMISSION_TRIGGER_ANIMATION)))) {
                llStopAnimation((string)(new LSL_String("sit")));
                llStartAnimation((string)(ANIMATION));
                // Records the alpha to restore later if the ball was visible; otherwise restoring
                // uses full opacity.
                if ((bool)((new LSL_Integer(visible == ScriptBaseClass.TRUE)))) base_alpha = llGetAlpha(-(1)); else base_alpha = new LSL_Float(1);
                // Makes the ball invisible under the seated avatar and clears its text.
                llSetAlpha((double)(new LSL_Float(0)),-(1));
                llSetText((string)(new LSL_String("")),new LSL_Vector(new LSL_Integer(1),new LSL_Integer(1),new LSL_Integer(1)),(double)(new LSL_Integer(1)));
            }
        }

        /// <summary>
        /// Listens on channel 1 only while voice is enabled; typing "/1 Hide" delivers "Hide" here.
        /// </summary>
        public void default_event_listen(LSL_Integer channel,LSL_String name,LSL_Key id,LSL_String message)
        {
            
            opensim_reserved_CheckForCoopTermination();
            // Both commands are four letters long, so any other length is dropped before
            // lowercasing.
            if ((bool)((new LSL_Integer(llStringLength((string)(message)) != new LSL_Integer(4)))))
                return;
            // Lowercasing lets "Show", "SHOW" and "show" all match.
            message = llToLower((string)(message));
            if ((bool)((new LSL_Integer(message == new LSL_String("show"))))) {
                show();
            } else if ((bool)((new LSL_Integer(message == new LSL_String("hide")))))  {
                hide();
            }
        }

        /// <summary>
        /// Parses one notecard line per event and requests the next, so the whole file is read as a
        /// chain of events.
        /// </summary>
        public void default_event_dataserver(LSL_Key queryid,LSL_String data)
        {
            
            opensim_reserved_CheckForCoopTermination();
            // Drops replies from older requests, such as a read that was restarted by an inventory
            // change.
            if ((bool)((new LSL_Integer(queryid != dataserver_key)))) return;
            // Three newlines is the end-of-notecard marker; on it the text is redrawn to match
            // visibility and the chain stops.
            if ((bool)((new LSL_Integer(data != "\n\n\n")))) {
                // Lines starting with ';' are comments and only advance to the next line.
                if ((bool)((new LSL_Integer(llGetSubString((string)(data),(int)(new LSL_Integer(0)),(int)(new LSL_Integer(0))) != new LSL_String(";"))))) {
                    if ((bool)((new LSL_Integer(llGetSubString((string)(data),(int)(new LSL_Integer(0)),(int)(new LSL_Integer(5))) == new LSL_String("title:"))))) {
                        // Index 7 skips "title:" plus one separator, e.g. "title: Relax" gives
                        // "Relax".
                        TITLE = llGetSubString((string)(data),(int)(new LSL_Integer(7)),-(1));
                        next_line();
                    } else if ((bool)((new LSL_Integer(llGetSubString((string)(data),(int)(new LSL_Integer(0)),(int)(new LSL_Integer(6))) == new LSL_String("offset:"))))) {
                        LSL_Integer length = new LSL_Integer(llStringLength((string)(data)));
                        // Requires '<' at index 8 (after "offset: ") and '>' as the last
                        // character, e.g. "offset: <0,0,1>".
                        if ((bool)((new LSL_Integer(new LSL_Integer(llGetSubString((string)(data),(int)(new LSL_Integer(8)),(int)(new LSL_Integer(8))) != new LSL_String("<")) | new LSL_Integer(llGetSubString((string)(data),(int)((new LSL_Integer(length - new LSL_Integer(1)))),(int)(length)) != new LSL_String(">")))))) {
                            llSay((int)(new LSL_Integer(0)),(string)(new LSL_String("Error: The numbers in the offset value lack the '<' and '>' signs. (Should be something like <3,1,6> )")));
                            offset = new LSL_Vector(new LSL_Integer(0),new LSL_Integer(0),new LSL_Float(0.5));
                        } else offset = (LSL_Vector)llGetSubString((string)(data),(int)(new LSL_Integer(8)),-(1));
                        // A zero sit target removes the sit target, so a zero offset is nudged to
                        // 0.01 metres up.
                        if ((bool)((new LSL_Integer(offset == new LSL_Vector(new LSL_Integer(0),new LSL_Integer(0),new LSL_Integer(0)))))) offset = new LSL_Vector(new LSL_Integer(0),new LSL_Integer(0),new LSL_Float(0.01));
                        llSitTarget(offset,ScriptBaseClass.ZERO_ROTATION);
                        next_line();
                    } else if ((bool)((new LSL_Integer(llGetSubString((string)(data),(int)(new LSL_Integer(0)),(int)(new LSL_Integer(5))) == new LSL_String("voice:"))))) {
                        LSL_String voice = llGetSubString((string)(data),(int)(new LSL_Integer(7)),-(1));
                        voice = llToLower((string)(voice));
                        // Any earlier listener is closed first so re-reading the notecard never
                        // leaves two open.
                        if ((bool)((new LSL_Integer(listenHandle != -(new LSL_Integer(1)))))) {
                            llListenRemove((int)(listenHandle));
                            listenHandle = -new LSL_Integer(1);
                        }
                        // An unknown value such as "maybe" turns voice off; "no" or "false" also
                        // turn it off, and only "yes" or "true" enable it.
                        if ((bool)((new LSL_Integer(new LSL_Integer(new LSL_Integer(new LSL_Integer(voice != new LSL_String("no")) & new LSL_Integer(voice != new LSL_String("yes"))) & new LSL_Integer(voice != new LSL_String("true"))) & new LSL_Integer(voice != new LSL_String("false")))))) use_voice = ScriptBaseClass.FALSE; else {
                            if ((bool)((new LSL_Integer(new LSL_Integer(voice == new LSL_String("no")) | new LSL_Integer(voice == new LSL_String("false")))))) use_voice = ScriptBaseClass.FALSE; else {
                                use_voice = ScriptBaseClass.TRUE;
                                // Listens on channel 1 to anyone, any key and any message;
                                // default_event_listen does the filtering.
                                listenHandle = llListen((int)(new LSL_Integer(1)),(string)(new LSL_String("")),(string)(new LSL_String("")),(string)(new LSL_String("")));
                            }
                        }
                        next_line();
                    } else if ((bool)((new LSL_Integer(llGetSubString((string)(data),(int)(new LSL_Integer(0)),(int)(new LSL_Integer(10))) == new LSL_String("sit_button:"))))) {
                        // Index 12 skips "sit_button:" plus one separator to get the pie-menu
                        // label.
                        llSetSitText((string)(llGetSubString((string)(data),(int)(new LSL_Integer(12)),-(1))));
                        next_line();
                    } else next_line();
                } else next_line();
            } else {
                // End of notecard: the startup or reload text is replaced by the title, or by
                // nothing when hidden.
                if ((bool)((new LSL_Integer(visible == ScriptBaseClass.FALSE)))) llSetText((string)(new LSL_String("")),new LSL_Vector(new LSL_Integer(1),new LSL_Integer(1),new LSL_Integer(1)),(double)(new LSL_Integer(1))); else llSetText((string)(TITLE),new LSL_Vector(new LSL_Integer(1),new LSL_Integer(1),new LSL_Integer(1)),(double)(new LSL_Integer(1)));
            }
        }

    }
}
