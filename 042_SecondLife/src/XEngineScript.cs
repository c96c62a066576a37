#pragma warning disable 162,219

namespace SecondLife {
/// <summary>
/// The class declares no fields. Each handler's name starts with its state, then _event_, then the
/// event name, and the strings passed to state() below match those prefixes, so a state must be
/// renamed in both places together.
/// </summary>
public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase {
      /// <summary>
      /// The wait handle goes straight to the base constructor; nothing in this class reads it.
      /// </summary>
      public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {}


      #region Declare default event handlers
      /// <summary>
      /// Runs when the script starts and again after llResetScript in state3 sends the cycle back
      /// here. It sets the title text and all five link colors, so every new cycle starts from the
      /// same display whatever the last step left behind.
      /// </summary>
      public void default_event_state_entry() {
          // Every handler in this class makes this base-class call first, before it changes any
          // prim or sends chat.
          opensim_reserved_CheckForCoopTermination();
          // The hover text is the title plus a newline, in cyan (red 0, green 1, blue 1) at alpha
          // 1, which is fully opaque.
          llSetText((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("ISOTOPI" + "\n" + "")),((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))))),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)));
          // Each of these calls sets every face of one link (ALL_SIDES) to an RGB color with
          // components from 0 to 1, followed by an alpha. Here link 1 becomes pure red, link 2
          // pure green and link 3 pure blue, all opaque.
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(2)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(3)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          // Links 4 and 5 get blue at alpha 0, so they are fully transparent and only links 1 to 3
          // show; the blue is never seen while alpha stays 0.
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(4)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0))));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(5)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0))));
      return;
      }
      /// <summary>
      /// Any touch moves the script on, whoever touches; total_number is not read, so one touch and
      /// several reported touches have the same effect.
      /// </summary>
      public void default_event_touch_start(OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger total_number) {
          opensim_reserved_CheckForCoopTermination();
          // Switching to state0 hands the display to state0's state_entry handler, which runs
          // next.
          state("state0");
      }
      /// <summary>
      /// Leaves the hover text alone, so the title set in default stays above the object during
      /// this step.
      /// </summary>
      public void state0_event_state_entry() {
          opensim_reserved_CheckForCoopTermination();
          // These five colors and alphas match the ones default sets, so entering this state
          // changes nothing on the prims; only the chat message marks the step.
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
		  llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(2)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
		  llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(3)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
		  llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(4)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0))));
		  llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(5)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0))));
          // Channel 0 is public chat, so avatars in range receive the sentence, which defines
          // isotopes as variants of one element that differ in the number of neutrons.
          llSay((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("Gli isotopi sono delle varianti dello stesso elemento che differiscono per il numero di neutroni nel nucleo")));
      return;
      }
      /// <summary>
      /// Advances to state1 on any touch, exactly like the default handler does.
      /// </summary>
      public void state0_event_touch_start(OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger total_number) {
          opensim_reserved_CheckForCoopTermination();
          state("state1");
      }
      /// <summary>
      /// First element step: it replaces the title with a three-line label and keeps the same link
      /// colors, so links 4 and 5 stay invisible.
      /// </summary>
      public void state1_event_state_entry() {
          opensim_reserved_CheckForCoopTermination();
          // The label gives the element symbol, then 1 proton and 0 neutrons, then mass number 1;
          // the mass number is protons plus neutrons, 1 + 0 = 1. Each "\n" starts a new line of
          // the hover text.
          llSetText((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("H" + " " + "\n" + " 1 proton - 0 neutron" + "=" + " 1" + "\n" + " mass number" + " " + "=" + "1" + " (PROZIO)")),((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))))),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(2)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(3)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(4)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0))));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(5)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0))));
          // This line is said once each time the state is entered, so every new cycle after a
          // reset says it again.
          llSay((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("Il 99,985% dell'idrogeno presente in natura si trova in questa forma (PROZIO)")));
      return;
      }
      /// <summary>
      /// Advances to state2 on any touch.
      /// </summary>
      public void state1_event_touch_start(OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger total_number) {
          opensim_reserved_CheckForCoopTermination();
          state("state2");
      }
      /// <summary>
      /// Second element step: the label changes to 1 proton and 1 neutron, mass number 1 + 1 = 2,
      /// and link 4 is made visible.
      /// </summary>
      public void state2_event_state_entry() {
          opensim_reserved_CheckForCoopTermination();
          // The label is the same three-line layout as in state1, with only the neutron count,
          // mass number and name changed.
          llSetText((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("H" + " " + "\n" + "1 proton - 1 neutron" + "\n" + "mass number" + " " + "=" + " 2" + " (DEUTERIO)")),((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))))),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(2)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(3)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          // Link 4 turns cyan (0,1,1) at alpha 1 and becomes opaque, the only visible change from
          // state1.
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(4)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          // Link 5 also switches from blue to cyan but keeps alpha 0, so it stays transparent in
          // this step.
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(5)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0))));
          llSay((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("Il DEUTERIO ha le stesse caratteristiche chimiche dell'idrogeno ma diverse caratteristiche fisiche")));
      return;
      }
      /// <summary>
      /// Advances to state3 on any touch.
      /// </summary>
      public void state2_event_touch_start(OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger total_number) {
          opensim_reserved_CheckForCoopTermination();
          state("state3");
      }
      /// <summary>
      /// Third element step: the label gives 1 proton and 2 neutrons, mass number 1 + 2 = 3, and
      /// both links 4 and 5 are shown.
      /// </summary>
      public void state3_event_state_entry() {
          opensim_reserved_CheckForCoopTermination();
          // Same label layout again, with the neutron count, mass number and name for this step.
          llSetText((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("H" + " " + "\n" + "1 proton - 2 neutron" + "\n" + " mass number" + " " + "=" + " 3" + " (TRIZIO)")),((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))))),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(2)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(3)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          // Links 4 and 5 both get cyan at alpha 1 here, so all five links are opaque in this
          // final step.
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(4)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          llSetLinkPrimitiveParamsFast((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(5)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(PRIM_COLOR, ALL_SIDES, (new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1)))), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1))));
          // The chat sentence is joined from several literals with single spaces between them, and
          // it says that this form has two neutrons and is weakly radioactive.
          llSay((new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0)),(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("Il TRIZIO ha 2 neutroni" + " " + "ed" + " " + "è" + " " + "debolmente radioattivo")));
      return;
      }
      /// <summary>
      /// This is the only touch handler that moves to no named state; it resets the script instead.
      /// </summary>
      public void state3_event_touch_start(OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger total_number) {
          opensim_reserved_CheckForCoopTermination();
          // Resetting restarts the script in default, whose state_entry puts back the title and
          // hides links 4 and 5 again, so five touches make one full loop.
          llResetScript();
      }
      #endregion
}
}
