/*
 * Arranges four named parts of a linkset and animates them on touch. On start, the script finds
 * the link numbers of the parts named "combustione", "carbon", "oxygen1" and "oxygen4", stores
 * them in fields, and sets each part to a starting position and rotation. A touch calls muovi
 * fifteen times, which moves the oxygen parts to spots on either side of carbon. After a
 * five-second pause the script resets, and the start handler runs again and restores the starting
 * layout. The touch handler and muovi depend on the link numbers that the start handler has
 * already stored.
 */
namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// Loop counter shared by the start handler's link scan and the touch handler's repeat
        /// count. Each handler sets it again before use, so no value carries from one to the other.
        /// </summary>
        private OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger Loop = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);
        /// <summary>
        /// Link number of each named part, found by the start scan. It stays 0 if no link has that
        /// name. If several links share a name, the highest-numbered one wins because the scan ends
        /// on it.
        /// </summary>
        private OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger combustione = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);
        private OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger carbon = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);
        private OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger oxygen1 = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);
        private OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger oxygen4 = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);

        public XEngineScript(System.Threading.WaitHandle coopSleepHandle)
        : base(coopSleepHandle)
        {
        }

        /// <summary>
        /// Sets fixed targets rather than offsets, so every call puts the parts in the same place.
        /// After the first of the fifteen calls, later calls only re-send the same values and add
        /// their sleeps: 15 × (0.02 + 0.01) = 0.45 s of llSleep in all.
        /// </summary>
        private void muovi()
        {
            base.opensim_reserved_CheckForCoopTermination();
            object[] parameters = new object[4];
            // Each rule is followed by its value.
            parameters[0] = PRIM_POSITION;
            parameters[1] = base.llGetPos();
            parameters[2] = PRIM_ROTATION;
            // Components are (x, y, z, s), here (π/2 ≈ 1.5708, 0, 0, 0). The same value is used in
            // the start handler.
            parameters[3] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion(3.1415927410125732 / (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(2), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0d), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0d), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0));
            base.llSetLinkPrimitiveParamsFast(combustione, new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(parameters));
            // Short pause after moving combustione, before the other three parts are placed.
            base.llSleep((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.02));
            parameters = new object[4];
            parameters[0] = PRIM_POSITION;
            // Carbon sits 1.6 below the origin, at x = 0, with the script prim's local rotation.
            // This matches its starting position, so it does not move.
            parameters[1] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)(-new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1.6)));
            parameters[2] = PRIM_ROTATION;
            parameters[3] = base.llGetLocalRot();
            base.llSetLinkPrimitiveParamsFast(carbon, new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(parameters));
            parameters = new object[4];
            parameters[0] = PRIM_POSITION;
            // Oxygen1 moves from its starting x of 7 to 2.1. Oxygen4 below moves from 5 to -2.1,
            // so the two end up level with carbon, on opposite sides.
            parameters[1] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(2.1), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)(-new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1.6)));
            parameters[2] = PRIM_ROTATION;
            parameters[3] = base.llGetLocalRot();
            base.llSetLinkPrimitiveParamsFast(oxygen1, new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(parameters));
            parameters = new object[4];
            parameters[0] = PRIM_POSITION;
            parameters[1] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)(-new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(2.1)), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)(-new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1.6)));
            parameters[2] = PRIM_ROTATION;
            parameters[3] = base.llGetLocalRot();
            base.llSetLinkPrimitiveParamsFast(oxygen4, new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(parameters));
            base.llSleep((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.01));
        }

        /// <summary>
        /// Runs when the script starts and again after each llResetScript. It rebuilds the link
        /// numbers and puts every part back to its starting layout.
        /// </summary>
        public void default_event_state_entry()
        {
            base.opensim_reserved_CheckForCoopTermination();
            Loop = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1);
            // Covers link numbers 1 through the count that llGetNumberOfPrims returns, with the
            // end included.
            while (Loop <= base.llGetNumberOfPrims())
            {
                base.opensim_reserved_CheckForCoopTermination();
                // Each name is checked on its own rather than in an else chain, so one pass of the
                // scan can record any of the four.
                if (base.llGetLinkName((int)Loop) == (string)(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("combustione")))
                {
                    combustione = Loop;
                }
                if (base.llGetLinkName((int)Loop) == (string)(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("carbon")))
                {
                    carbon = Loop;
                }
                if (base.llGetLinkName((int)Loop) == (string)(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("oxygen1")))
                {
                    oxygen1 = Loop;
                }
                if (base.llGetLinkName((int)Loop) == (string)(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("oxygen4")))
                {
                    oxygen4 = Loop;
                }
                Loop++;
            }
            // The same combustione position and rotation that muovi uses, so the first touch
            // leaves this part where it is.
            object[] parameters = new object[4];
            parameters[0] = PRIM_POSITION;
            parameters[1] = base.llGetPos();
            parameters[2] = PRIM_ROTATION;
            parameters[3] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion(3.1415927410125732 / (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(2), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0d), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0d), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0));
            base.llSetLinkPrimitiveParamsFast(combustione, new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(parameters));
            parameters = new object[4];
            parameters[0] = PRIM_POSITION;
            parameters[1] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0), (double)(-new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1.6)));
            parameters[2] = PRIM_ROTATION;
            parameters[3] = base.llGetLocalRot();
            base.llSetLinkPrimitiveParamsFast(carbon, new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(parameters));
            parameters = new object[4];
            parameters[0] = PRIM_POSITION;
            // Starting x offsets are 7 for oxygen1 and 5 for oxygen4, both on the positive side. A
            // touch later moves them to 2.1 and -2.1.
            parameters[1] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(7), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0d), (double)(-new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1.6)));
            parameters[2] = PRIM_ROTATION;
            parameters[3] = base.llGetLocalRot();
            base.llSetLinkPrimitiveParamsFast(oxygen1, new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(parameters));
            parameters = new object[4];
            parameters[0] = PRIM_POSITION;
            parameters[1] = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(5), (double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0d), (double)(-new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(1.6)));
            parameters[2] = PRIM_ROTATION;
            parameters[3] = base.llGetLocalRot();
            base.llSetLinkPrimitiveParamsFast(oxygen4, new OpenSim.Region.ScriptEngine.Shared.LSL_Types.list(parameters));
            base.llSleep((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.01));
        }

        /// <summary>
        /// The touch-count parameter is never read, so any touch starts the same sequence.
        /// </summary>
        public void default_event_touch_start(OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger mannaggia)
        {
            base.opensim_reserved_CheckForCoopTermination();
            Loop = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(0);
            // Runs 15 times, with Loop going from 0 to 14.
            while (Loop < new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(15))
            {
                base.opensim_reserved_CheckForCoopTermination();
                muovi();
                Loop++;
            }
            // Holds the moved layout for five seconds before the reset.
            base.llSleep((double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(5d));
            // Restarts the script, which runs the start handler again and returns the parts to
            // their starting positions.
            base.llResetScript();
        }
    }
}
