// Stand-in for the region server's base class of compiled scripts: it keeps the engine's stop
// handle and gives scripts their cooperative stop check.
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.XEngine;

namespace OpenSim.Region.ScriptEngine.XEngine.ScriptBase
{
    public class XEngineScriptBase : ScriptBaseClass
    {
        readonly WaitHandle m_coopSleepHandle;

        public XEngineScriptBase(WaitHandle coopSleepHandle)
        {
            m_coopSleepHandle = coopSleepHandle;
        }

        /// <summary>Ends the script here once the engine has set the stop handle.</summary>
        public void opensim_reserved_CheckForCoopTermination()
        {
            if (m_coopSleepHandle.WaitOne(0)) throw new ScriptHost.Stopped();
        }
    }
}
