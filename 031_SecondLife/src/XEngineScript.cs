/*
 * When the default state is entered, this compiled script starts one texture animation with fixed
 * arguments, handing its wait handle to the base class.
 */
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api;
using OpenSim.Region.ScriptEngine.Shared.Api.Plugins;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared.CodeTools;
using static OpenSim.Region.ScriptEngine.Shared.LSL_Types;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;

namespace SecondLife {
    public class XEngineScript:XEngineScriptBase
    {
        public XEngineScript(WaitHandle coopSleepHandle): base(coopSleepHandle)
        {
        }

        public void default_event_state_entry()
        {
            // Runs a termination check before the event body.
            opensim_reserved_CheckForCoopTermination();
            // Each literal is wrapped as an LSL type, then cast back to int or double for the
            // call; the last argument is the negated 0.25.
            llSetTextureAnim((int)new LSLInteger(19),(int)new LSLInteger(-1),(int)new LSLInteger(0),(int)new LSLInteger(0),(double)new LSLFloat(1.0),(double)new LSLFloat(0.0),(double)(-new LSLFloat(0.25)));
        }

    } // XEngineScript

} // SecondLife
