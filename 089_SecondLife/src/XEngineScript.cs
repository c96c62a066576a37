/*
 * When the object is touched in its default state, it gives an object-type inventory item to a
 * toucher.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;


namespace SecondLife
{
public class XEngineScript : XEngineScriptBase
{
public void default_event_touch_start(LSLInteger total_number)
{
opensim_reserved_CheckForCoopTermination();
// Index 0 picks only the first detected toucher and first object item; total_number is unused, so
// other simultaneous touchers receive nothing.
llGiveInventory(llDetectedKey(new LSLInteger(0)), llGetInventoryName(INVENTORY_OBJECT, new LSLInteger(0)));
}

public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {
}
}
}
