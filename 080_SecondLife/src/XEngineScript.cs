/*
 * Sets the object's sit target so that a seated avatar is placed at one fixed region position, and
 * then unseats the avatar shortly afterwards. The state entry, rez and change events all call
 * reset. reset works out the offset again each time from the object's current position and
 * rotation.
 */
using OpenSim.Region.ScriptEngine.XEngine;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.CodeTools;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.Interfaces;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using System.Threading;
using System.Runtime.Remoting.Lifetime;
using OpenMetaverse;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_Key = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;

namespace SecondLife {
public partial class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
{
	/// <summary>
	/// Destination in region coordinates, (76, 214, 22).
	/// </summary>
	LSL_Vector targetPos;
	LSL_String fltText;

	public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
	{
		targetPos = new LSL_Vector((double)new LSL_Integer(76), (double)new LSL_Integer(214), (double)new LSL_Integer(22));
		fltText = new LSL_String(@"");
	}
     private void reset()
     {
         opensim_reserved_CheckForCoopTermination();
         LSL_Vector sitPos = new LSL_Vector((double)new LSL_Float(0.0f), (double)new LSL_Float(0.0f), (double)new LSL_Float(0.0f));
         // The offset from object to target, turned into the object's local frame by dividing by
         // its rotation. For example, an unrotated object at (70, 210, 20) gives (6, 4, 2).
         sitPos = (targetPos - llGetPos())*(ScriptBaseClass.ZERO_ROTATION/llGetRot());
         llSitTarget(sitPos, ScriptBaseClass.ZERO_ROTATION);
         llSetSitText((LSL_String)@"Teleport");
         // Empty hover text in white with alpha 1.
         llSetText(fltText, new LSL_Vector((double)new LSL_Integer(1), (double)new LSL_Integer(1), (double)new LSL_Integer(1))
             , (double)new LSL_Integer(1));
     }
	public void default_event_state_entry()
	{
		opensim_reserved_CheckForCoopTermination();
		reset();    
	}
	public void default_event_on_rez(LSL_Integer startup_param)
	{
		opensim_reserved_CheckForCoopTermination();
		reset();     
	}
	public void default_event_changed(LSL_Integer change)
	{
		opensim_reserved_CheckForCoopTermination();
		// The change value is not checked, so any change waits 0.15 s, unseats whoever is on the
		// sit target and then sets the sit target again.
		llSleep(new LSL_Float(0.15));
		llUnSit(llAvatarOnSitTarget());
		reset();
	}
}}
