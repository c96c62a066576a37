// Stand-in for the region server's script API, written from the scripts' calls: LSL's constants
// with LSL's values and the ll*/os* functions. Pure functions compute for real; calls that act on
// the world print themselves to the host's transcript; getters read the object the host keeps.
using System;
using System.Collections.Generic;
using System.Linq;
using OpenSim.Region.ScriptEngine.XEngine;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;

namespace OpenSim.Region.ScriptEngine.Shared.ScriptBase
{
    public class ScriptBaseClass
    {
        public static readonly LSL_Integer TRUE = 1;
        public static readonly LSL_Integer FALSE = 0;
        public const string NULL_KEY = "00000000-0000-0000-0000-000000000000";
        public static readonly LSL_Vector ZERO_VECTOR = new LSL_Vector(0, 0, 0);
        public static readonly LSL_Rotation ZERO_ROTATION = new LSL_Rotation(0, 0, 0, 1);
        public const double PI = Math.PI;
        public const double TWO_PI = 2 * Math.PI;
        public const double DEG_TO_RAD = Math.PI / 180;
        public const double PI_BY_TWO = Math.PI / 2;

        public static readonly LSL_Integer ALL_SIDES = -1;
        public static readonly LSL_Integer LINK_SET = -1;
        public static readonly LSL_Integer LINK_THIS = -4;
        public static readonly LSL_Integer ANIM_ON = 1;
        public static readonly LSL_Integer LOOP = 2;
        public static readonly LSL_Integer SMOOTH = 16;
        public static readonly LSL_Integer PERMISSION_TRIGGER_ANIMATION = 16;
        public static readonly LSL_Integer CHANGED_INVENTORY = 1;
        public static readonly LSL_Integer CHANGED_SHAPE = 4;
        public static readonly LSL_Integer CHANGED_SCALE = 8;
        public static readonly LSL_Integer CHANGED_LINK = 32;
        public static readonly LSL_Integer CHANGED_OWNER = 128;
        public static readonly LSL_Integer CHANGED_REGION = 256;

        public static readonly LSL_Integer INVENTORY_ALL = -1;
        public static readonly LSL_Integer INVENTORY_TEXTURE = 0;
        public static readonly LSL_Integer INVENTORY_SOUND = 1;
        public static readonly LSL_Integer INVENTORY_OBJECT = 6;
        public static readonly LSL_Integer INVENTORY_NOTECARD = 7;
        public static readonly LSL_Integer INVENTORY_ANIMATION = 20;
        public static readonly LSL_Integer MASK_OWNER = 1;
        public static readonly LSL_Integer PERM_COPY = 32768;
        public static readonly LSL_Integer STATUS_PHANTOM = 16;

        public static readonly LSL_Integer PRIM_POSITION = 6;
        public static readonly LSL_Integer PRIM_SIZE = 7;
        public static readonly LSL_Integer PRIM_ROTATION = 8;
        public static readonly LSL_Integer PRIM_TYPE = 9;
        public static readonly LSL_Integer PRIM_COLOR = 18;
        public static readonly LSL_Integer PRIM_POINT_LIGHT = 23;
        public static readonly LSL_Integer PRIM_GLOW = 25;

        public static readonly LSL_Integer PSYS_PART_FLAGS = 0;
        public static readonly LSL_Integer PSYS_PART_START_COLOR = 1;
        public static readonly LSL_Integer PSYS_PART_START_ALPHA = 2;
        public static readonly LSL_Integer PSYS_PART_END_COLOR = 3;
        public static readonly LSL_Integer PSYS_PART_END_ALPHA = 4;
        public static readonly LSL_Integer PSYS_PART_START_SCALE = 5;
        public static readonly LSL_Integer PSYS_PART_END_SCALE = 6;
        public static readonly LSL_Integer PSYS_PART_MAX_AGE = 7;
        public static readonly LSL_Integer PSYS_SRC_ACCEL = 8;
        public static readonly LSL_Integer PSYS_SRC_PATTERN = 9;
        public static readonly LSL_Integer PSYS_SRC_INNERANGLE = 10;
        public static readonly LSL_Integer PSYS_SRC_OUTERANGLE = 11;
        public static readonly LSL_Integer PSYS_SRC_TEXTURE = 12;
        public static readonly LSL_Integer PSYS_SRC_BURST_RATE = 13;
        public static readonly LSL_Integer PSYS_SRC_BURST_PART_COUNT = 15;
        public static readonly LSL_Integer PSYS_SRC_BURST_RADIUS = 16;
        public static readonly LSL_Integer PSYS_SRC_BURST_SPEED_MIN = 17;
        public static readonly LSL_Integer PSYS_SRC_BURST_SPEED_MAX = 18;
        public static readonly LSL_Integer PSYS_SRC_MAX_AGE = 19;
        public static readonly LSL_Integer PSYS_SRC_TARGET_KEY = 20;
        public static readonly LSL_Integer PSYS_SRC_OMEGA = 21;
        public static readonly LSL_Integer PSYS_SRC_ANGLE_BEGIN = 22;
        public static readonly LSL_Integer PSYS_SRC_ANGLE_END = 23;
        public static readonly LSL_Integer PSYS_PART_INTERP_COLOR_MASK = 1;
        public static readonly LSL_Integer PSYS_PART_INTERP_SCALE_MASK = 2;
        public static readonly LSL_Integer PSYS_PART_BOUNCE_MASK = 4;
        public static readonly LSL_Integer PSYS_PART_WIND_MASK = 8;
        public static readonly LSL_Integer PSYS_PART_FOLLOW_SRC_MASK = 16;
        public static readonly LSL_Integer PSYS_PART_FOLLOW_VELOCITY_MASK = 32;
        public static readonly LSL_Integer PSYS_PART_TARGET_POS_MASK = 64;
        public static readonly LSL_Integer PSYS_PART_EMISSIVE_MASK = 256;
        public static readonly LSL_Integer PSYS_SRC_PATTERN_DROP = 1;
        public static readonly LSL_Integer PSYS_SRC_PATTERN_EXPLODE = 2;
        public static readonly LSL_Integer PSYS_SRC_PATTERN_ANGLE_CONE = 8;

        /// <summary>The host running this script; set right after the script is created.</summary>
        internal ScriptHost Host;

        void Act(string name, params object[] args) => Host.Call(name, args);

        public void state(string newState)
        {
            if (newState != Host.State) throw new ScriptHost.StateChange(newState);
        }

        // Chat, instant messages and dialogs
        public void llSay(LSL_Integer channel, LSL_String msg) => Act("llSay", channel, msg);
        public void llWhisper(LSL_Integer channel, LSL_String msg) => Act("llWhisper", channel, msg);
        public void llOwnerSay(LSL_String msg) => Act("llOwnerSay", msg);
        public void llInstantMessage(LSL_String user, LSL_String msg) => Act("llInstantMessage", user, msg);
        public void llDialog(LSL_String avatar, LSL_String msg, LSL_List buttons, LSL_Integer channel) =>
            Act("llDialog", avatar, msg, buttons, channel);
        public LSL_Integer llListen(LSL_Integer channel, LSL_String name, LSL_String id, LSL_String msg)
        {
            Act("llListen", channel, name, id, msg);
            return Host.Listen(channel, name, id, msg);
        }
        public void llListenRemove(LSL_Integer handle)
        {
            Act("llListenRemove", handle);
            Host.Listens.Remove(handle);
        }
        public void llMessageLinked(LSL_Integer link, LSL_Integer num, LSL_String str, LSL_String id)
        {
            Act("llMessageLinked", link, num, str, id);
            // Only a target that includes this prim, taken as link 1, queues link_message back to
            // this script, with 1 as the sender number. LINK_ALL_OTHERS, LINK_ALL_CHILDREN and any
            // other link number reach no script here, while in a region they reach the scripts in
            // those prims.
            if (link == LINK_SET || link == LINK_THIS || link == 1)
                Host.Post("link_message", null, (LSL_Integer)1, num, str, id);
        }

        // The object's look
        public void llSetText(LSL_String text, LSL_Vector color, LSL_Float alpha) => Act("llSetText", text, color, alpha);
        public void llSetSitText(LSL_String text) => Act("llSetSitText", text);
        public void llSetTouchText(LSL_String text) => Act("llSetTouchText", text);
        public void llSetAlpha(LSL_Float alpha, LSL_Integer face)
        {
            Act("llSetAlpha", alpha, face);
            Host.Alpha = alpha;
        }
        /// <summary>
        /// The face is ignored here, as it is in llSetAlpha above. The object keeps one alpha for
        /// all faces, where a region keeps one for each face.
        /// </summary>
        public LSL_Float llGetAlpha(LSL_Integer face) => Host.Alpha;
        public void llSetColor(LSL_Vector color, LSL_Integer face) => Act("llSetColor", color, face);
        public void llSetTexture(LSL_String texture, LSL_Integer face) => Act("llSetTexture", texture, face);
        public void llSetTextureAnim(LSL_Integer mode, LSL_Integer face, LSL_Integer sizex, LSL_Integer sizey,
            LSL_Float start, LSL_Float length, LSL_Float rate) =>
            Act("llSetTextureAnim", mode, face, sizex, sizey, start, length, rate);
        public void llParticleSystem(LSL_List rules) => Act("llParticleSystem", rules);
        public void llTargetOmega(LSL_Vector axis, LSL_Float spinrate, LSL_Float gain) =>
            Act("llTargetOmega", axis, spinrate, gain);
        public void llSetStatus(LSL_Integer status, LSL_Integer value) => Act("llSetStatus", status, value);
        /// <summary>
        /// This is only printed. The kept position, size, rotation and shape stay as they were even
        /// when link names this prim, where a region applies the rules.
        /// </summary>
        public void llSetLinkPrimitiveParamsFast(LSL_Integer link, LSL_List rules) =>
            Act("llSetLinkPrimitiveParamsFast", link, rules);
        public void llSetPrimitiveParams(LSL_List rules)
        {
            Act("llSetPrimitiveParams", rules);
            // Only PRIM_POSITION, PRIM_SIZE, PRIM_ROTATION and PRIM_TYPE reach the kept object.
            // SetParams stops at the first other code, so the rules after it are printed but not
            // applied, where a region applies them all.
            Host.SetParams(rules.Data);
        }
        /// <summary>
        /// Only PRIM_POSITION, PRIM_SIZE, PRIM_ROTATION and PRIM_TYPE are answered, and any other
        /// code adds nothing to the list, where a region answers it.
        /// </summary>
        public LSL_List llGetPrimitiveParams(LSL_List rules) => Host.GetParams(rules.Data);

        // Position and rotation
        public LSL_Vector llGetPos() => Host.Position;
        public LSL_Rotation llGetRot() => Host.Rotation;
        /// <summary>
        /// This gives the same value as llGetRot, because the object is one root prim here; in a
        /// region the two differ for a child prim.
        /// </summary>
        public LSL_Rotation llGetLocalRot() => Host.Rotation;
        public LSL_Vector llGetScale() => Host.Scale;
        public void llSetRot(LSL_Rotation rot)
        {
            Act("llSetRot", rot);
            Host.Rotation = rot;
        }
        public LSL_Vector llGetSunDirection() => Host.Sun;

        // Identity and the link set
        public LSL_String llGetKey() => ScriptHost.ObjectKey;
        public LSL_String llGetOwner() => Host.OwnerKey;
        public LSL_String llGetObjectName() => Host.Name;
        public LSL_String llGetScriptName() => Host.ScriptName;
        public LSL_String llKey2Name(LSL_String id) => Host.AgentName(id);
        /// <summary>
        /// The count is the highest link number that link lines gave, or 1 when there are none. A
        /// seated avatar is not added, where a region counts seated avatars among the prims.
        /// </summary>
        public LSL_Integer llGetNumberOfPrims() => Host.Links.Count == 0 ? 1 : Math.Max(1, Host.Links.Keys.Max());
        public LSL_String llGetLinkName(LSL_Integer link)
        {
            if (Host.Links.TryGetValue(link, out string name)) return name;
            return link == 1 ? Host.Name : "";
        }
        /// <summary>
        /// Any attachment gives 1 here, where a region gives the number of the attachment point.
        /// </summary>
        public LSL_Integer llGetAttached() => Host.Attached ? 1 : 0;

        // Events' detected avatars
        public LSL_String llDetectedKey(LSL_Integer n) => n >= 0 && n < Host.Detected.Length ? Host.Detected[n] : NULL_KEY;
        public LSL_String llDetectedName(LSL_Integer n) => Host.AgentName(llDetectedKey(n));

        // Sitting, permissions and animations
        public void llSitTarget(LSL_Vector offset, LSL_Rotation rot)
        {
            Act("llSitTarget", offset, rot);
            Host.SitTarget = offset;
        }
        public LSL_String llAvatarOnSitTarget() =>
            Host.SitTarget != ZERO_VECTOR && Host.Sitter != null ? Host.Sitter : NULL_KEY;
        public void llUnSit(LSL_String id)
        {
            Act("llUnSit", id);
            if (Host.Sitter != null && id == Host.Sitter) Host.Stand();
        }
        public void llRequestPermissions(LSL_String agent, LSL_Integer perm)
        {
            Act("llRequestPermissions", agent, perm);
            // Nothing is granted here; a run_time_permissions event comes only from a later grant
            // input line.
            Host.AskedAgent = agent;
        }
        public LSL_Integer llGetPermissions() => Host.Permissions;
        public LSL_String llGetPermissionsKey() => Host.PermissionsKey;
        public void llStartAnimation(LSL_String anim)
        {
            Act("llStartAnimation", anim);
            // PERMISSION_TRIGGER_ANIMATION is not checked. The animation is listed for whoever
            // holds the permissions, or for NULL_KEY before any grant, where a region will not
            // animate without that permission.
            List<string> playing = Host.Animations(Host.PermissionsKey);
            if (!playing.Contains(anim)) playing.Add(anim);
        }
        public void llStopAnimation(LSL_String anim)
        {
            Act("llStopAnimation", anim);
            Host.Animations(Host.PermissionsKey).Remove(anim);
        }
        public LSL_List llGetAnimationList(LSL_String agent) =>
            new LSL_List(Host.Animations(agent).Select(a => (object)new LSL_String(a)).ToArray());

        // Inventory
        public LSL_Integer llGetInventoryNumber(LSL_Integer type) => Host.Items(type).Count;
        public LSL_String llGetInventoryName(LSL_Integer type, LSL_Integer n)
        {
            List<ScriptHost.Item> items = Host.Items(type);
            return n >= 0 && n < items.Count ? items[n].Name : "";
        }
        /// <summary>
        /// The mask argument is ignored and the owner mask always comes back, where a region gives
        /// the mask that was asked for. An item that is not held gives 0.
        /// </summary>
        public LSL_Integer llGetInventoryPermMask(LSL_String item, LSL_Integer mask) =>
            Host.Items(INVENTORY_ALL).Where(i => i.Name == item).Select(i => i.OwnerMask).FirstOrDefault();
        public void llGiveInventory(LSL_String destination, LSL_String item) => Act("llGiveInventory", destination, item);
        public void llGiveInventoryList(LSL_String target, LSL_String folder, LSL_List items) =>
            Act("llGiveInventoryList", target, folder, items);
        public void llRemoveInventory(LSL_String item)
        {
            Act("llRemoveInventory", item);
            Host.Inventory.RemoveAll(i => i.Name == item);
            if (item == Host.ScriptName) throw new ScriptHost.Stopped();
        }
        public void llRezObject(LSL_String inventory, LSL_Vector pos, LSL_Vector vel, LSL_Rotation rot, LSL_Integer param)
        {
            Act("llRezObject", inventory, pos, vel, rot, param);
            if (Host.Items(INVENTORY_OBJECT).Any(i => i.Name == inventory))
                Host.Post("object_rez", null, (LSL_String)Host.NewKey());
        }
        public LSL_String llGetNotecardLine(LSL_String name, LSL_Integer line)
        {
            string query = Host.NewKey();
            // A notecard that the object holds answers, one with no lines included.
            if (Host.Items(INVENTORY_NOTECARD).Any(i => i.Name == name))
            {
                List<string> lines = Host.Notecards.TryGetValue(name, out List<string> l) ? l : new List<string>();
                Host.Post("dataserver", null, (LSL_String)query, (LSL_String)(line >= 0 && line < lines.Count ? lines[line] : "\n\n\n"));
            }
            return query;
        }

        // Sound
        public void llPlaySound(LSL_String sound, LSL_Float volume) => Act("llPlaySound", sound, volume);
        public void llTriggerSound(LSL_String sound, LSL_Float volume) => Act("llTriggerSound", sound, volume);
        public void llStopSound() => Act("llStopSound");

        // Teleport
        public void osTeleportAgent(LSL_String agent, LSL_String region, LSL_Vector position, LSL_Vector lookat) =>
            Act("osTeleportAgent", agent, region, position, lookat);

        // The script's own run: timer, sleep, reset and stop
        public void llSetTimerEvent(LSL_Float sec)
        {
            Act("llSetTimerEvent", sec);
            Host.SetTimer(sec);
        }
        public void llSleep(LSL_Float sec) => Host.Sleep(sec);
        public void llResetScript()
        {
            Act("llResetScript");
            throw new ScriptHost.Reset();
        }
        public void llDie()
        {
            Act("llDie");
            throw new ScriptHost.Stopped();
        }
        public void llSetScriptState(LSL_String name, LSL_Integer run)
        {
            Act("llSetScriptState", name, run);
            // Only disabling this script itself has an effect here. Naming another script, or
            // setting run to TRUE, is only printed.
            if (name == Host.ScriptName && run == FALSE) throw new ScriptHost.Stopped();
        }

        // Math
        public LSL_Float llFrand(LSL_Float mag) => Host.Random.NextDouble() * mag;
        public LSL_Integer llFloor(LSL_Float f) => (int)Math.Floor(f);
        public LSL_Rotation llEuler2Rot(LSL_Vector v)
        {
            LSL_Rotation Turn(double a, double x, double y, double z) =>
                new LSL_Rotation(x * Math.Sin(a / 2), y * Math.Sin(a / 2), z * Math.Sin(a / 2), Math.Cos(a / 2));
            return Turn(v.x, 1, 0, 0) * Turn(v.y, 0, 1, 0) * Turn(v.z, 0, 0, 1);
        }
        public LSL_Rotation llAxisAngle2Rot(LSL_Vector axis, LSL_Float angle)
        {
            double n = Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            double s = n == 0 ? 0 : Math.Sin(angle / 2) / n;
            return new LSL_Rotation(axis.x * s, axis.y * s, axis.z * s, Math.Cos(angle / 2));
        }
        public LSL_Vector llRot2Fwd(LSL_Rotation r) => new LSL_Vector(1, 0, 0) * r;
        public LSL_Vector llRot2Left(LSL_Rotation r) => new LSL_Vector(0, 1, 0) * r;
        public LSL_Vector llRot2Up(LSL_Rotation r) => new LSL_Vector(0, 0, 1) * r;

        // Strings
        public LSL_Integer llStringLength(LSL_String s) => ((string)s).Length;
        public LSL_String llToLower(LSL_String s) => ((string)s).ToLowerInvariant();
        public LSL_String llGetSubString(LSL_String src, LSL_Integer start, LSL_Integer end)
        {
            string s = src;
            int len = s.Length, a = start < 0 ? start + len : start, b = end < 0 ? end + len : end;
            if (a <= b)
            {
                a = Math.Max(a, 0);
                b = Math.Min(b, len - 1);
                return a > b ? "" : s.Substring(a, b - a + 1);
            }
            // Start past end: the string without the part between them.
            return (b >= 0 ? s.Substring(0, Math.Min(b + 1, len)) : "") + (a < len ? s.Substring(Math.Max(a, 0)) : "");
        }

        // Lists
        static object Item(LSL_List l, int n)
        {
            object[] d = LSL_List.Items(l);
            if (n < 0) n += d.Length;
            return n >= 0 && n < d.Length ? d[n] : null;
        }
        public LSL_Integer llGetListLength(LSL_List l) => LSL_List.Items(l).Length;
        public LSL_String llList2String(LSL_List l, LSL_Integer n) => ScriptHost.Text(Item(l, n));
        public LSL_String llList2Key(LSL_List l, LSL_Integer n) => llList2String(l, n);
        public LSL_Float llList2Float(LSL_List l, LSL_Integer n)
        {
            object o = Item(l, n);
            return o is LSL_String || o is string ? LSL_Types.ParseFloat(o.ToString()) : ScriptHost.Number(o);
        }
        /// <summary>
        /// A string item goes through the float parse, so text such as "0x10" gives 0, where LSL's
        /// integer cast reads it as 16.
        /// </summary>
        public LSL_Integer llList2Integer(LSL_List l, LSL_Integer n) => (int)llList2Float(l, n);
        public LSL_Vector llList2Vector(LSL_List l, LSL_Integer n) => Item(l, n) is LSL_Vector v ? v : ZERO_VECTOR;
        public LSL_Integer llListFindList(LSL_List src, LSL_List test)
        {
            // Items are compared by their text, so the integer 1 matches the string "1". LSL
            // compares the item types as well.
            string[] s = LSL_List.Items(src).Select(ScriptHost.Text).ToArray(), t = LSL_List.Items(test).Select(ScriptHost.Text).ToArray();
            if (t.Length == 0) return 0;
            for (int i = 0; i + t.Length <= s.Length; i++)
                if (s.Skip(i).Take(t.Length).SequenceEqual(t)) return i;
            return -1;
        }
        public LSL_List llDeleteSubList(LSL_List src, LSL_Integer start, LSL_Integer end)
        {
            object[] d = LSL_List.Items(src);
            int a = start < 0 ? start + d.Length : start, b = end < 0 ? end + d.Length : end;
            return new LSL_List(d.Where((o, i) => a <= b ? i < a || i > b : i > b && i < a).ToArray());
        }
        /// <summary>Comma-separated items, trimmed; a &lt;...&gt; vector or rotation stays one item.</summary>
        public LSL_List llCSV2List(LSL_String csv)
        {
            var items = new List<object>();
            string s = csv;
            int depth = 0, from = 0;
            for (int i = 0; i <= s.Length; i++)
            {
                if (i == s.Length || (s[i] == ',' && depth == 0))
                {
                    items.Add(new LSL_String(s.Substring(from, i - from).Trim()));
                    from = i + 1;
                }
                else if (s[i] == '<') depth++;
                else if (s[i] == '>' && depth > 0) depth--;
            }
            return new LSL_List(items.ToArray());
        }
        /// <summary>Splits at the separators, which are dropped, and the spacers, which are kept; empty items are left out.</summary>
        public LSL_List llParseString2List(LSL_String src, LSL_List separators, LSL_List spacers)
        {
            string s = src;
            string[] seps = LSL_List.Items(separators).Select(ScriptHost.Text).Where(x => x != "").ToArray();
            string[] spaces = LSL_List.Items(spacers).Select(ScriptHost.Text).Where(x => x != "").ToArray();
            var items = new List<object>();
            int from = 0, i = 0;
            while (i < s.Length)
            {
                string sep = seps.FirstOrDefault(x => string.CompareOrdinal(s, i, x, 0, x.Length) == 0);
                string spacer = sep == null ? spaces.FirstOrDefault(x => string.CompareOrdinal(s, i, x, 0, x.Length) == 0) : null;
                string hit = sep ?? spacer;
                if (hit == null) { i++; continue; }
                if (i > from) items.Add(new LSL_String(s.Substring(from, i - from)));
                if (spacer != null) items.Add(new LSL_String(spacer));
                i += hit.Length;
                from = i;
            }
            if (from < s.Length) items.Add(new LSL_String(s.Substring(from)));
            return new LSL_List(items.ToArray());
        }
    }
}
