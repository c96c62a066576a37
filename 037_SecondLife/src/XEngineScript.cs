using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using System.Threading;

using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;

namespace SecondLife
{
	public class XEngineScript : XEngineScriptBase
	{

		public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle)
		{
		}
		public void default_event_touch_start(LSLInteger total_number)
		{
			// Lets the engine stop the script before anything is given.
			opensim_reserved_CheckForCoopTermination();
			// Only detected toucher 0 receives the notecard, however many touched.
			llGiveInventory(llDetectedKey(0), llGetInventoryName(INVENTORY_NOTECARD, 0));
		} // end touch_start
	} // end class
} // end namespace
