/*
 * Steps a linked object through eleven script states, default and then state1 to state10, moving
 * one state forward on each touch. Each state's entry handler sets the floating text and, in every
 * state except state1, writes an alpha value to each of links 1 to 13. In state1 to state10 it
 * also says two chat lines, Italian first and English second. Each touch_start handler only moves
 * to the next state, except the one in state10, which resets the script back to default and so
 * restarts the cycle. The class keeps no fields, so the only things carried between handlers are
 * the current script state and the values last written to the prims.
 */
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_Key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

namespace SecondLife
{
    /// <summary>
    /// Derives from XEngineScriptBase, which brings in the ll functions, the PRIM_COLOR and
    /// ALL_SIDES constants, state and opensim_reserved_CheckForCoopTermination used below. No
    /// method here calls another method here, so the order of work comes only from the events
    /// delivered to the script and the state changes its handlers request.
    /// </summary>
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// Hands the WaitHandle straight to the base constructor and adds nothing else; with no
        /// fields in this class, construction sets up no state of its own.
        /// </summary>
        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle) {}

        /// <summary>
        /// Runs when the script starts and again after the llResetScript in state10's touch
        /// handler. It writes all 13 links, not only the ones that differ, because colour and alpha
        /// belong to the prims and keep whatever state10 left, which is alpha 1 on every link. Once
        /// it has run, links 1, 2 and 4 are at alpha 1, and links 3 and 5 to 13 are at alpha 0.
        /// That is three visible links.
        /// </summary>
        public void default_event_state_entry()
        {
            // Every handler in this class calls this first, before any call that changes the
            // object or speaks, so whatever it checks is settled before the handler has any
            // visible effect. New handlers should keep that order.
            opensim_reserved_CheckForCoopTermination();
            // The text is two literals joined together, and the embedded newline puts the second
            // line under the first. The text colour (0, 1, 1) and alpha 1 are the same in every
            // state, so only the words change from one step to the next.
            llSetText((LSL_String) "LIVELLI ATOMICI" + "\nAtomic levels", new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1);
            // Every link call has the form (link, list(PRIM_COLOR, ALL_SIDES, vector, value)). Between states
            // only the trailing 1 or 0 changes, and each link keeps the same vector in every
            // state. Links 1 and 2 receive 1 everywhere.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 1, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 1, (LSL_Float) 0, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 2, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 0), (LSL_Float) 1));
            // In a PRIM_COLOR rule the last list item is the alpha, so 0 makes every face of the
            // link fully transparent and leaves its colour alone. Link 3 keeps the vector (0, 1,
            // 1), while links 4 to 13 all use (0, 0, 1).
            llSetLinkPrimitiveParamsFast((LSL_Integer) 3, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 0));
            // Link 4 is the only link after link 2 left at alpha 1 in the default look.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 4, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            // Links 5 to 13 start hidden. Later states switch them to 1 in this order: 5 in
            // state2, 6 in state3, 10 in state4, 8 in state5, 12 in state6, 7 in state7, 11 in
            // state8, 9 in state9 and 13 in state10. Link 3 also turns on in state3. No state sets
            // a link back to 0 until default runs again.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 5, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 6, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 7, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 8, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 9, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 10, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 11, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 12, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            // Link 13 is the highest link number this script writes. Nothing here reads how many
            // links the object has, so the code counts on links 1 to 13 all existing.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 13, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
        }

        /// <summary>
        /// A touch in default always leads to state1. State1 writes no link alpha, so the look set
        /// by default's entry handler carries straight over.
        /// </summary>
        public void default_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            // Asks for the switch to state1, whose state_entry handler then updates the text and
            // chat for the next step.
            state("state1");
        }


        /// <summary>
        /// Changes only the text and the chat. It sends no link parameters, so it shows whatever
        /// alpha values the prims hold when it is entered. On the only path that reaches it, a
        /// touch in default, those are default's values: three links at 1 (1, 2 and 4).
        /// </summary>
        public void state1_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            // The text shows the element symbol over its atomic-number line, in the same colour
            // and alpha as every other state.
            llSetText((LSL_String) "H " + "\natomic number = 1", new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1);
            // Channel 0 is public chat, so both lines reach anyone in range. In every state the
            // Italian line is said before the English one, and each message holds an embedded
            // newline from the joined literals, so it shows on two lines.
            llSay((LSL_Integer) 0, (LSL_String) "Questo è un atomo di Idrogeno. Ha 1 protone nel nucleo e 1 elettrone sul primo " + "\nlivello");
            llSay((LSL_Integer) 0, (LSL_String) "This is an Hydrogen atom. It has 1 proton in the nucleus and 1 electron on the first " + "\nlevel");
        }

        /// <summary>
        /// Moves on to state2. Like every touch handler before state10, it does nothing else, so
        /// any touch advances exactly one step.
        /// </summary>
        public void state1_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            state("state2");
        }


        /// <summary>
        /// From here on, each entry handler writes all 13 links in order before it speaks, so its
        /// look does not depend on which state came before. Compared with the state1 look, only
        /// link 5 changes, to 1. That gives four visible links: 1, 2, 4 and 5.
        /// </summary>
        public void state2_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetText((LSL_String) "He " + "\natomic number = 2", new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1);
            // The Fast variant is used for all thirteen calls. Unlike llSetLinkPrimitiveParams, it
            // adds no built-in delay per call, so the whole block runs without pausing the handler
            // before the chat lines.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 1, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 1, (LSL_Float) 0, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 2, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 0), (LSL_Float) 1));
            // Link 3 stays at 0 here and first turns to 1 in state3.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 3, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 4, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            // Setting link 5 to 1 is the only difference from the look inherited through state1.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 5, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 6, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 7, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 8, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 9, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 10, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 11, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 12, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 13, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            // Nothing in the code links the numbers said in these messages to the alpha values
            // written above. Changing which links show for a step means keeping these sentences in
            // step by hand.
            llSay((LSL_Integer) 0, (LSL_String) "Questo è un atomo di elio. Ha 2 protoni nel nucleo e 2 elettroni sul primo livello " + "\nche risulta completo. Non ha quindi necessità di formare legami");
            llSay((LSL_Integer) 0, (LSL_String) "This is an Helium atom, It has 2 protons in the nucleus and 2 electrons on the first " + "\nlevel, so it is complete. Helium no needs to form bonds");
        }

        /// <summary>
        /// Moves to state3. The chain of state names is written out as string literals in these
        /// handlers, so renaming or inserting a state means editing the literal in the touch
        /// handler of the state before it.
        /// </summary>
        public void state2_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            state("state3");
        }


        /// <summary>
        /// Switches on two links at once, 3 and 6, so six links are at 1: links 1 to 6. Links 7 to
        /// 13 stay at 0.
        /// </summary>
        public void state3_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetText((LSL_String) "Li " + "\natomic number = 3", new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1);
            llSetLinkPrimitiveParamsFast((LSL_Integer) 1, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 1, (LSL_Float) 0, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 2, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 0), (LSL_Float) 1));
            // Link 3 becomes visible here for the first time and stays at 1 through state10.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 3, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 4, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 5, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            // Link 6 is the other link switched on in this step.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 6, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 7, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 8, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 9, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 10, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 11, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 12, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 13, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            // The English line below is built from three joined literals, so it holds two embedded
            // newlines, one more than this Italian line.
            llSay((LSL_Integer) 0, (LSL_String) "Questo è un atomo di Litio. Ha 3 protoni nel nucleo,2 elettroni sul primo livello e " + "\n1 sul secondo livello. tende a cedere tale elettrone e formare legami ionici");
            llSay((LSL_Integer) 0, (LSL_String) "This is a Lithium atom, It has 3 protons in the nucleus, 2 electrons in the first " + "\nlevel and 1 in the second level. It tends to give away the outest electron to form a ionic " + "\nbond");
        }

        /// <summary>
        /// Moves to state4.
        /// </summary>
        public void state3_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            state("state4");
        }


        /// <summary>
        /// Switches on link 10 and skips links 7 to 9, leaving seven links at 1: links 1 to 6 and
        /// link 10.
        /// </summary>
        public void state4_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetText((LSL_String) "Be " + "\natomic number = 4", new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1);
            llSetLinkPrimitiveParamsFast((LSL_Integer) 1, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 1, (LSL_Float) 0, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 2, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 3, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 4, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 5, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 6, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 7, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 8, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 9, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            // Link 10 is the only change from state3 and stays at 1 in every later state.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 10, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 11, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 12, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 13, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSay((LSL_Integer) 0, (LSL_String) "Questo è un atomo di Berillio. Ha 4 protoni nel nucleo, 2 elettroni sul primo " + "\nlivello e 2 sul secondo livello. a formare legami ionici");
            llSay((LSL_Integer) 0, (LSL_String) "This is a Berillium atom, It has 4 protons in the nucleus, 2 electrons in the first " + "\nlevel and 2 in the second level. It tends to form a ionic bond");
        }

        /// <summary>
        /// Moves to state5.
        /// </summary>
        public void state4_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            state("state5");
        }


        /// <summary>
        /// Adds link 8 to the state4 set, for eight links at 1: links 1 to 6, 8 and 10. Link 7
        /// stays hidden until state7.
        /// </summary>
        public void state5_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetText((LSL_String) "B " + "\natomic number = 5", new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1);
            llSetLinkPrimitiveParamsFast((LSL_Integer) 1, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 1, (LSL_Float) 0, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 2, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 3, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 4, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 5, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 6, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 7, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            // Link 8 turns on here, before the lower-numbered link 7. The order in which links
            // appear follows each state's list of alpha values, not the link numbers.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 8, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 9, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 10, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 11, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 12, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 13, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSay((LSL_Integer) 0, (LSL_String) "Questo è un atomo di Boro. Ha 5 protoni nel nucleo, e 3 elettroni sul livello più " + "\nesterno");
            llSay((LSL_Integer) 0, (LSL_String) "This is a Boron atom, It has 5 protons in the nucleus and 3 electrons in the outest " + "\nlevel");
        }

        /// <summary>
        /// Moves to state6.
        /// </summary>
        public void state5_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            state("state6");
        }


        /// <summary>
        /// Adds link 12, for nine links at 1: links 1 to 6, 8, 10 and 12.
        /// </summary>
        public void state6_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetText((LSL_String) "C " + "\natomic number = 6", new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1);
            llSetLinkPrimitiveParamsFast((LSL_Integer) 1, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 1, (LSL_Float) 0, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 2, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 3, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 4, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 5, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 6, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 7, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 8, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 9, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 10, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 11, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            // Link 12 is the only change from state5.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 12, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 13, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSay((LSL_Integer) 0, (LSL_String) "Questo è un atomo di Carbonio. Ha 6 protoni nel nucleo, e 4 elettroni sul livello " + "\npiù esterno. E' la base chimica della vita");
            llSay((LSL_Integer) 0, (LSL_String) "This is a Carbon atom, It has 6 protons in the nucleus and 4 electrons in the outest " + "\nlevel. It is basic element for life");
        }

        /// <summary>
        /// Moves to state7.
        /// </summary>
        public void state6_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            state("state7");
        }


        /// <summary>
        /// Adds link 7, for ten links at 1: links 1 to 8, 10 and 12. Links 9, 11 and 13 stay at 0.
        /// </summary>
        public void state7_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetText((LSL_String) "N " + "\natomic number = 7", new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1);
            llSetLinkPrimitiveParamsFast((LSL_Integer) 1, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 1, (LSL_Float) 0, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 2, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 3, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 4, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 5, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 6, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            // Link 7 is the only change from state6. It fills the gap so that links 1 to 8 are now
            // all visible.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 7, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 8, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 9, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 10, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 11, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 12, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 13, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSay((LSL_Integer) 0, (LSL_String) "Questo è un atomo di Azoto. Ha 7 protoni nel nucleo, e 5 elettroni sul livello " + "\npiù esterno.");
            llSay((LSL_Integer) 0, (LSL_String) "This is a Nitrogen atom, It has 7 protons in the nucleus and 5 electrons in the outest " + "\nlevel.");
        }

        /// <summary>
        /// Moves to state8.
        /// </summary>
        public void state7_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            state("state8");
        }


        /// <summary>
        /// Adds link 11, for eleven links at 1: links 1 to 8 and 10 to 12. Link 9 is the only link
        /// below 13 still hidden.
        /// </summary>
        public void state8_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetText((LSL_String) "O " + "\natomic number = 8", new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1);
            llSetLinkPrimitiveParamsFast((LSL_Integer) 1, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 1, (LSL_Float) 0, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 2, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 3, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 4, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 5, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 6, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 7, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 8, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 9, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 10, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            // Link 11 is the only change from state7.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 11, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 12, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 13, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSay((LSL_Integer) 0, (LSL_String) "Questo è un atomo di Ossigeno. Ha 8 protoni nel nucleo, e 6 elettroni sul livello " + "\npiù esterno. Tende ad attirare su di sè gli eletroni del legame");
            llSay((LSL_Integer) 0, (LSL_String) "This is an Oxygen atom, It has 8 protons in the nucleus and 6 electrons in the outest " + "\nlevel. It tends to attract the bound electrons");
        }

        /// <summary>
        /// Moves to state9.
        /// </summary>
        public void state8_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            state("state9");
        }


        /// <summary>
        /// Adds link 9, for twelve links at 1: links 1 to 12, with only link 13 left at 0.
        /// </summary>
        public void state9_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetText((LSL_String) "F " + "\natomic number = 9", new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1);
            llSetLinkPrimitiveParamsFast((LSL_Integer) 1, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 1, (LSL_Float) 0, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 2, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 3, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 4, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 5, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 6, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 7, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 8, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            // Link 9 is the only change from state8.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 9, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 10, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 11, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 12, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            // Link 13 stays at 0 here. State10 is the only state that sets it to 1.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 13, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 0));
            llSay((LSL_Integer) 0, (LSL_String) "Questo è un atomo di Fluoro. Ha 9 protoni nel nucleo, e 7 elettroni sul livello " + "\npiù esterno. Tende a formare legami ionici");
            llSay((LSL_Integer) 0, (LSL_String) "This is a Fluorine atom, It has 9 protons in the nucleus and 7 electrons in the outest " + "\nlevel. It tends to form ionic bonds");
        }

        /// <summary>
        /// Moves to state10, the last state with its own handlers.
        /// </summary>
        public void state9_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            state("state10");
        }


        /// <summary>
        /// Sets all 13 links to 1, the only state where every trailing value is 1. These values
        /// stay on the prims after the reset in the touch handler below. That is why default's
        /// entry handler has to write each link back to its starting alpha.
        /// </summary>
        public void state10_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            llSetText((LSL_String) "Ne " + "\natomic number = 10", new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1);
            llSetLinkPrimitiveParamsFast((LSL_Integer) 1, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 1, (LSL_Float) 0, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 2, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 0), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 3, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 1, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 4, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 5, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 6, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 7, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 8, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 9, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 10, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 11, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSetLinkPrimitiveParamsFast((LSL_Integer) 12, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            // Link 13 turns on only here, completing the count of thirteen visible links.
            llSetLinkPrimitiveParamsFast((LSL_Integer) 13, new LSL_List(PRIM_COLOR, ALL_SIDES, new LSL_Vector((LSL_Float) 0, (LSL_Float) 0, (LSL_Float) 1), (LSL_Float) 1));
            llSay((LSL_Integer) 0, (LSL_String) "Questo è un atomo di Neon. Ha 10 protoni nel nucleo, e 8 elettroni sul livello " + "\npiù esterno. Ha l'ottetto completo e non forma legami");
            llSay((LSL_Integer) 0, (LSL_String) "This is a Neon atom, It has 10 protons in the nucleus and 8 electrons in the outest " + "\nlevel (complete level). It doesn't form bonds");
        }

        /// <summary>
        /// Unlike the other touch handlers, this one names no next state. It resets the script
        /// instead, which closes the loop back to default.
        /// </summary>
        public void state10_event_touch_start(LSL_Integer total_number)
        {
            opensim_reserved_CheckForCoopTermination();
            // llResetScript restarts the script in the default state, so default's state_entry
            // runs again and restores the opening text and alpha 0 on links 3 and 5 to 13. Prim
            // properties are not part of the script's state, so this call alone leaves every link
            // at the alpha state10 wrote.
            llResetScript();
        }

    }
}
