using OpenSim.Region.ScriptEngine.Shared;
using list = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using OpenSim.Region.ScriptEngine.Interfaces;
namespace SecondLife
{
public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
{
 /// <summary>
 /// Filled at state entry and on inventory change; touches give from this list, not a fresh read.
 /// INVENTORY_ALL includes this script's own name too.
 /// </summary>
 private list gInventoryList;

 public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
 {
 }

 private list getInventoryList()
 {
  opensim_reserved_CheckForCoopTermination();
  //Set up some variables
  LSLInteger count=0;
  // Read once before the loop; an empty inventory gives an empty list.
  LSLInteger max=llGetInventoryNumber(INVENTORY_ALL);
  list inventory=default(list);
  //For each item in the inventory
  for(count=0;count<max;count++) {
   opensim_reserved_CheckForCoopTermination();
   //Add the name of the current item to the end of the list
   inventory=inventory+new list(llGetInventoryName(INVENTORY_ALL, (int)count));
  }
  //Give back the filled list
  return inventory;
 }
 public void default_event_state_entry() {
  opensim_reserved_CheckForCoopTermination();
  //Get the objects inventory
  gInventoryList=getInventoryList();
 }
 public void default_event_touch_start(LSLInteger n) {
  opensim_reserved_CheckForCoopTermination();
  LSLInteger count=0;
  //For each avatar touching this object
  for(count=0;count<n;count++) {
   opensim_reserved_CheckForCoopTermination();
   //Offer the inventory
   llGiveInventoryList((string)llDetectedKey((int)count), (string)llGetObjectName(), gInventoryList);
  }
 }
 public void default_event_changed(LSLInteger change) {
  opensim_reserved_CheckForCoopTermination();
  //Inventory changed
  if((bool)(change&CHANGED_INVENTORY))
   //Get the new inventory
   gInventoryList=getInventoryList();
 }
}
}
