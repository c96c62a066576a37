/*
 * Runs a script whose state-entry handler starts a texture animation using rotspeed. Its timer
 * handler steps rad by radinc and wraps it to zero once it reaches TWO_PI. The constructor sets
 * all four fields before any handler runs.
 */
namespace SecondLife {
    using System.Threading;
    using OpenSim.Region.ScriptEngine.Shared;
    using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;

    public partial class XEngineScript:OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase {
        global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat rad;
        global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat radinc;
        global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat time_inc;
        global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat rotspeed;

        public XEngineScript (global::System.Threading.WaitHandle coopSleepHandle)
            : base(coopSleepHandle) {
            rad = new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat (0);
            radinc = new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat (0.05);
            time_inc = new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat (0.2);
            rotspeed = new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat (0.55);
        }

        public void default_event_state_entry () {
            opensim_reserved_CheckForCoopTermination ();
            // Rotspeed is the last argument, so changing its value in the constructor changes this
            // call.
            llSetTextureAnim (51, -1, (int)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger (0), (int)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger (0), ((double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger (0)), ((double)new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger (100)), ((double)(rotspeed)));
        }

        public void default_event_timer () {
            opensim_reserved_CheckForCoopTermination ();
            // Rad can pass TWO_PI by up to one step before it wraps. Starting at 0 with steps of
            // 0.05, the 126th tick gives 6.30, which is above TWO_PI (about 6.283), and the next
            // tick resets it to 0.
            if ((rad) < (TWO_PI)) {
                (rad) += (radinc);
            } else {
                rad = (global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat)(new global::OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger (0));
            }
        }

    }

}
