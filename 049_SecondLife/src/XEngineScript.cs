/*
 * Runs as a script under the XEngine runtime. When its default state is entered, it sets the
 * object spinning. The base class supplies the LSL calls and the termination check used here.
 */
namespace SecondLife {
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSLList = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using Quaternion = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using System.Threading;
public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase {
  /// <summary>
  /// The wait handle is passed unchanged to the base class.
  /// </summary>
  public XEngineScript(WaitHandle coopSleepHandle):base(coopSleepHandle) {
  }
  public void default_event_state_entry() {
    opensim_reserved_CheckForCoopTermination();
    // Spins about the axis (0.55, 0, 1) at a rate of -1, with a gain of 0.2. The negative rate
    // turns the object the opposite way around that axis.
    llTargetOmega(new Vector3(((LSLFloat)(0.55)), ((LSLInteger)(0)), ((LSLInteger)(1))), ((LSLFloat)(-((LSLInteger)(1)))), ((LSLFloat)(0.2)));
  }
}
}
