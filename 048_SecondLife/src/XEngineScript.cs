/*
 * Turns an object into a giver of its contents. When rezzed, it shows a floating caption. When
 * touched, it gathers the items the owner may copy and announces in public chat any that can't be
 * given. It leaves itself out, hands the rest as one folder to whoever touched it, messages that
 * person, and then restarts.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
namespace SecondLife
{
    public class XEngineScript : XEngineScriptBase
    {
        /// <summary>
        /// The wait handle goes to the base class, which uses it for cooperative sleeping.
        /// </summary>
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
        }
        public void default_event_on_rez(LSL_Integer nevermind)
        {
            // Cooperative termination point, so the engine can stop the script here.
            opensim_reserved_CheckForCoopTermination();
            llSetText(new LSL_String("Touch for ") + llGetObjectName() + new LSL_String(".\n \n \n \n \n "), new LSL_Vector((LSL_Integer)(1), (LSL_Float)(.5), (LSL_Integer)(0)), (LSL_Float)(1.000000));
        }
        public void default_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            llSetText(new LSL_String("Touch for ") + llGetObjectName() + new LSL_String(".\n \n \n \n \n "), new LSL_Vector((LSL_Integer)(1), (LSL_Float)(.5), (LSL_Integer)(0)), (LSL_Float)(1.000000));
            LSL_List targets = new LSL_List();
            LSL_String name = new LSL_String("");
            LSL_Integer lint_contnumber = llGetInventoryNumber(INVENTORY_ALL);
            LSL_String lstr_text = llGetObjectName() + new LSL_String(" is unpacking...\n");
            LSL_Integer lint_n = (LSL_Integer)(0);
            // Only the first detected toucher receives items, even if several touched in the same
            // event.
            LSL_Key lkey_target = llDetectedKey((LSL_Integer)(0));
            lint_n = (LSL_Integer)(0);
            while (lint_n < lint_contnumber)
            {
                // Checked once per item, so a long inventory can still be interrupted.
                opensim_reserved_CheckForCoopTermination();
                name = llGetInventoryName(INVENTORY_ALL, lint_n);
                // The owner's permission mask ANDed with PERM_COPY is nonzero only for copyable
                // items; the rest are reported in chat.
                if ((llGetInventoryPermMask(name, MASK_OWNER) & PERM_COPY))
                {
                    targets += name;
                }
                else
                {
                    llSay((LSL_Integer)(0), new LSL_String("Cannot give asset \"") + name + new LSL_String("\", it lacks copy permission"));
                }
                // Overwrites the caption set on entry, once for every item.
                llSetText(new LSL_String("BLANK AVATAR MALE\nAre you a cloud?\nRepair Appearance: Reset Avatar Kit\nCopy/Mod/Trans\nby Ivy Stone"), new LSL_Vector((LSL_Integer)(1), (LSL_Float)(.5), (LSL_Integer)(0)), (LSL_Float)(1.000000));
                lint_n++;
            }
            // The object name becomes the name of the folder given.
            lstr_text = llGetObjectName();
            lint_n = llListFindList(targets, new LSL_List(llGetScriptName()));
            // llListFindList returns -1 when the script is absent, and ~(-1) is 0 (false); a found
            // index such as 2 gives ~2 = -3 (true).
            if (~lint_n)
            {
                targets = llDeleteSubList(targets, lint_n, lint_n);
            }
            // Empty when the script was the only copyable item.
            if (llGetListLength(targets) < (LSL_Integer)(1))
            {
                llSay((LSL_Integer)(0), new LSL_String("Nothing in Contents."));
            }
            else
            {
                llGiveInventoryList(lkey_target, lstr_text, targets);
                name = new LSL_String(" The ") + lstr_text + new LSL_String(" by Ivy Stone is now in your inventory RECENT ITEMS for you to use. \nINSTRUCTIONS: 1. Go to a fast sim with no other avatars.\n2. Detach all attachments and HUDs.\n3. Remove all clothes.\n4. Wear Blank Avatar body parts.\n5. Clear cache and Relog to same location\n6. Change Appearance as desired.");
                // The owner gets a private chat line; anyone else gets an instant message.
                if (lkey_target == llGetOwner())
                {
                    llOwnerSay(name);
                }
                else
                {
                    llInstantMessage(lkey_target, name);
                }
            }
            // Restarting discards all variables, so every touch begins afresh.
            llResetScript();
        }
    }
}
