/*
 * Runs an object's particle emitter from link messages. On state entry it builds one fixed
 * parameter list, using the first texture in inventory, and starts emitting if AUTO_START is set.
 * Link messages whose string equals CONTROLLER_ID then switch it: 0 clears the emitter, 1
 * reapplies the base list plus any stored target, and 2 stores the message key as the target
 * before reapplying. target_parameters outlives each event, so a later 1 still aims at the last
 * key given by a 2.
 */
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using list = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;

namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
            LSLString CONTROLLER_ID = "A";
            LSLInteger AUTO_START = TRUE;
            list particle_parameters;
            /// <summary>
            /// Starts empty, so a 1 sent before any 2 applies only the base parameters, with no
            /// target.
            /// </summary>
            list target_parameters = new list();

            public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) { }
            public void default_event_state_entry() 
            {
                opensim_reserved_CheckForCoopTermination();
                // One particle drops every 0.3 seconds and lives for 1 second. A source max age of
                // 0 keeps the emitter running until it is replaced or cleared.
                particle_parameters = new list(PSYS_SRC_TEXTURE, llGetInventoryName(INVENTORY_TEXTURE, 0), PSYS_PART_START_SCALE, new Vector3(0.2,0.2,FALSE), PSYS_PART_END_SCALE, new Vector3(0.2,0.2,FALSE), PSYS_PART_START_COLOR, new Vector3(1,1,1), PSYS_PART_END_COLOR, new Vector3(1,1,1), PSYS_PART_START_ALPHA, (LSLFloat)1, PSYS_PART_END_ALPHA, (LSLFloat)1, PSYS_SRC_BURST_PART_COUNT, (LSLInteger)1, PSYS_SRC_BURST_RATE, (LSLFloat)0.3, PSYS_PART_MAX_AGE, (LSLFloat)1.0, PSYS_SRC_MAX_AGE, (LSLFloat)0.0, PSYS_SRC_PATTERN, PSYS_SRC_PATTERN_DROP, PSYS_SRC_ACCEL, new Vector3(0,0,-3), PSYS_SRC_TEXTURE, llGetInventoryName(INVENTORY_TEXTURE, 0), PSYS_PART_FLAGS, ((LSLInteger)0 | PSYS_PART_INTERP_COLOR_MASK | PSYS_PART_INTERP_SCALE_MASK | PSYS_PART_EMISSIVE_MASK));
                if (AUTO_START)
                    llParticleSystem(particle_parameters);
            }
            public void default_event_link_message(LSLInteger sibling, LSLInteger num, LSLString mesg, LSLString target_key)
            {
                opensim_reserved_CheckForCoopTermination();
                // Messages carrying any other string, and num values other than 0, 1 or 2, change
                // nothing.
                if (mesg == CONTROLLER_ID)
                {
                    if (num == 0)
                        llParticleSystem(new list());
                    else if (num == 1)
                        llParticleSystem(particle_parameters + target_parameters);
                    else if (num == 2)
                    {
                        // Replaces the old list rather than appending to it, so only the latest
                        // target key is kept.
                        target_parameters = new list(PSYS_SRC_TARGET_KEY, target_key);
                        llParticleSystem(particle_parameters + target_parameters);
                    }
                }
            }
    }
}
