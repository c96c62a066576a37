/*
 * Defines a script whose default state entry event checks for cooperative termination, then shows
 * fixed floating text above the object in white at full opacity.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using System.Threading;
using LSL_Types = OpenSim.Region.ScriptEngine.Shared.LSL_Types;

namespace SecondLife
{
	public class XEngineScript : XEngineScriptBase
	{
		public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle)
		{
		}

		public void default_event_state_entry()
		{
			// Runs before any work so the engine can stop the script here.
			opensim_reserved_CheckForCoopTermination();
			// A colour of (1,1,1) is white, and an alpha of 1 is fully opaque.
			llSetText((string)new LSL_Types.LSLString("Objects made by an 11 years old student"), new LSL_Types.Vector3((double)new LSL_Types.LSLInteger(1), (double)new LSL_Types.LSLInteger(1), (double)new LSL_Types.LSLInteger(1)), (double)new LSL_Types.LSLInteger(1));
		}
	}
}
