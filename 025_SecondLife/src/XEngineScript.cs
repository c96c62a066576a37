/*
 * Plays the first animation in the object's inventory on whoever sits on it, and stops it when
 * they leave. On a link change with a seated avatar, it starts at once if that avatar already
 * granted animation permission; otherwise it asks, and the grant event starts it.
 */
using System.Security.Cryptography;
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Interfaces;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_Key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

namespace SecondLife {
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle) { }
		
		/// <summary>
		/// Stops the default "sit" pose, then starts the animation at inventory index 0.
		/// </summary>
		private void 
		startAnimation
		() 
		{ 
		opensim_reserved_CheckForCoopTermination();
		string a;
		a = 
		(string)
		llGetInventoryName(INVENTORY_ANIMATION,(LSL_Integer)0);
		llStopAnimation((LSL_String)"sit");
		llStartAnimation((LSL_String)a);
		 } 
		
		/// <summary>
		/// Stops the index-0 animation, so it must still be first in inventory to match what was
		/// started.
		/// </summary>
		private void 
		stopAnimation
		() 
		{ 
		opensim_reserved_CheckForCoopTermination();
		string a;
		a = 
		(string)
		llGetInventoryName(INVENTORY_ANIMATION,(LSL_Integer)0);
		llStopAnimation((LSL_String)a);
		 } 
		
		public void 
		default_event_changed
		(LSL_Integer change) 
		{ 
		opensim_reserved_CheckForCoopTermination();
		LSL_String av;
		int p;
		// Acts only on link changes, and only when the inventory holds at least one animation.
		if
		(change & CHANGED_LINK)
		{if 
		(llGetInventoryNumber(INVENTORY_ANIMATION))
		{av = 
		llAvatarOnSitTarget();
		p = 
		(int)
		llGetPermissions();
		// An empty key means nobody is on the sit target. Held permission counts only if this
		// avatar granted it.
		if 
		((bool)(av))
		{if
		((bool)(((LSL_Integer)(p)) & PERMISSION_TRIGGER_ANIMATION) & av == (string)llGetPermissionsKey())
		startAnimation();
		else
		llRequestPermissions(av,PERMISSION_TRIGGER_ANIMATION)
		;}
		else
		{if
		(p & PERMISSION_TRIGGER_ANIMATION)
		stopAnimation();
		}
		}
		}
		 } 
		
		public void 
		default_event_run_time_permissions
		(LSL_Integer perm) 
		{ 
		opensim_reserved_CheckForCoopTermination();
		// A refusal, or a grant without animation permission, does nothing.
		if
		(perm & PERMISSION_TRIGGER_ANIMATION)
		startAnimation();
		 } 
		
    }
}
