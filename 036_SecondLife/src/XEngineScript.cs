/*
 * Plays a randomly chosen inventory sound while the sun is below the horizon, then waits a random
 * number of whole seconds between SHORTEST and LONGEST before trying again. The default state
 * clamps both bounds, pauses one second and moves to noisy. The noisy state picks and plays one
 * sound, then moves to silent. The silent state sleeps and then returns to noisy. Rezzing in noisy
 * or silent restarts from default.
 */
namespace SecondLife
{
    using OpenSim.Region.ScriptEngine.Shared;
    using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
    using LSL_Types = OpenSim.Region.ScriptEngine.Shared.LSL_Types;
    using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;

    public class XEngineScript : XEngineScriptBase
    {
        public LSL_Types.LSLFloat LOUDNESS;
        public LSL_Types.LSLInteger SHORTEST;
        public LSL_Types.LSLInteger LONGEST;

        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
        {
            LOUDNESS = new LSL_Types.LSLFloat(1d);
            SHORTEST = new LSL_Types.LSLInteger(10);
            LONGEST = new LSL_Types.LSLInteger(10);
        }

        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();

            // Raise each bound to at least 10 and cap SHORTEST at LONGEST, so the range LONGEST
            // minus SHORTEST used in silent_event_state_entry is never negative.
            if (SHORTEST < new LSL_Types.LSLInteger(10))
            {
                SHORTEST = new LSL_Types.LSLInteger(10);
            }

            if (LONGEST < new LSL_Types.LSLInteger(10))
            {
                LONGEST = new LSL_Types.LSLInteger(10);
            }

            if (SHORTEST > LONGEST)
            {
                SHORTEST = LONGEST;
            }

            base.llSleep((double)new LSL_Types.LSLFloat(1d));
            state("noisy");
        }

        public void default_event_on_rez(LSL_Types.LSLInteger start_param)
        {
            opensim_reserved_CheckForCoopTermination();
            base.llSleep((double)new LSL_Types.LSLFloat(1d));
            state("noisy");
        }

        public void noisy_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();

            LSL_Types.Vector3 sunDirection = base.llGetSunDirection();
            LSL_Types.LSLInteger soundCount;
            LSL_Types.LSLString soundName;

            // A non-negative z means the sun is at or above the horizon, so sounds play only at
            // night.
            if (sunDirection.z >= (double)new LSL_Types.LSLFloat(0d))
            {
                state("silent");
            }

            soundCount = base.llGetInventoryNumber(INVENTORY_SOUND);
            // With no sound items there is nothing to pick, so control goes back to default.
            if (soundCount <= new LSL_Types.LSLInteger(0))
            {
                state("default");
            }

            // llFrand(count) floored gives an index from 0 to count minus 1, e.g. with 3 sounds it
            // yields 0, 1 or 2.
            soundName = base.llGetInventoryName(INVENTORY_SOUND, (int)base.llFloor((double)base.llFrand((double)soundCount)));
            if (soundName != (string)new LSL_Types.LSLString(""))
            {
                base.llPlaySound((string)soundName, (double)LOUDNESS);
            }

            state("silent");
        }

        public void noisy_event_on_rez(LSL_Types.LSLInteger start_param)
        {
            opensim_reserved_CheckForCoopTermination();
            state("default");
        }

        public void silent_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
            // With SHORTEST 10 and LONGEST 30, llFrand(20) floored gives 0 to 19, and adding 10
            // gives a sleep of 10 to 29 seconds.
            base.llSleep((double)(LSL_Types.LSLFloat)(base.llFloor((double)base.llFrand(LONGEST - (int)SHORTEST)) + (int)SHORTEST));
            state("noisy");
        }

        public void silent_event_on_rez(LSL_Types.LSLInteger start_param)
        {
            opensim_reserved_CheckForCoopTermination();
            state("default");
        }
    }
}
