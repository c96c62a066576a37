/*
 * Turns the object into a sit-to-teleport pad: sitting on it places the avatar at a fixed region
 * position, and the avatar is then unseated there. reset computes the sit offset from the object's
 * current position and rotation, and sets the sit text and hover text. It runs on state entry, on
 * rez and after every changed event, so the offset follows the object whenever it is moved.
 */
namespace SecondLife {
    public partial class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// Destination in region coordinates, given as whole numbers.
        /// </summary>
        OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3 targetPos;
        /// <summary>
        /// Hover text that reset shows above the object.
        /// </summary>
        OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString fltText;

        public XEngineScript(
            System.Threading.WaitHandle coopSleepHandle
        ) : base (coopSleepHandle) {
            targetPos = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(158), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(192), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(22));
            fltText = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("");
        }

        private void reset()
        {
            {
                opensim_reserved_CheckForCoopTermination();
                OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3 tempRelative = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0));
                {
                    {
                        // The region-frame offset is rotated by the inverse of the object's
                        // rotation, because sit targets are measured in the prim's local frame; an
                        // unrotated object at (150,190,20) gives (8,2,2).
                        tempRelative = (targetPos - llGetPos()) * (OpenSim.Region.ScriptEngine.Shared.ScriptBase.ScriptBaseClass.ZERO_ROTATION / llGetRot());
                    }

                    llSitTarget(tempRelative, OpenSim.Region.ScriptEngine.Shared.ScriptBase.ScriptBaseClass.ZERO_ROTATION);
                }

            }

            {
                llSetSitText(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("Teleport"));
            }

            {
                // White text, fully opaque.
                llSetText(fltText, new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)), new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1));
            }
        }

        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            reset();
        }

        public void default_event_on_rez(OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger startup_param)
        {
            opensim_reserved_CheckForCoopTermination();
            reset();
        }

        public void default_event_changed(OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger change)
        {
            opensim_reserved_CheckForCoopTermination();
            {
                {
                    // The short pause lets the avatar land at the sit target before it is
                    // unseated, so it stays at the destination.
                    llSleep(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.15));
                }

                {
                    llUnSit(llAvatarOnSitTarget());
                }
            }
            // Recomputed here because the change may be a move or rotation of the object.
            reset();
        }
    }
}
