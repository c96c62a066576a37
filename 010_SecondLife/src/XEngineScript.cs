/*
 * Turns sitting on this prim into a jump to a set region point. reset() places the sit target at
 * the offset from the prim to targetPos, expressed in the prim's own frame. It runs on state
 * entry, on rez and after every change. Each change also unseats whoever sits on the target.
 */
namespace SecondLife
{
	public partial class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
	{
		/// <summary>
		/// Destination in region coordinates, read by reset().
		/// </summary>
		OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3 targetPos;
		OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString fltText;

		public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle)
		{
			targetPos = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((System.Double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(52), (System.Double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(145), (System.Double)new 	OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(22));
			fltText = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("");
		}

		 private void   reset() 
{
	{
		base.opensim_reserved_CheckForCoopTermination();
		OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3 sitPos = new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((System.Double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0), (System.Double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0), (System.Double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0));
		// Subtracting gives the region offset, and dividing ZERO_ROTATION by the prim's rotation
		// rotates it back into local axes; e.g. a prim at (50,140,20) with no rotation gets
		// (2,5,2).
		sitPos = (targetPos - base.llGetPos()) * (OpenSim.Region.ScriptEngine.Shared.ScriptBase.ScriptBaseClass.ZERO_ROTATION / base.llGetRot());
		
		
		
		
		base.llSitTarget(sitPos, OpenSim.Region.ScriptEngine.Shared.ScriptBase.ScriptBaseClass.ZERO_ROTATION);
		
		base.llSetSitText(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString("Teleport"));
		
		
		
		

		// Shows fltText as hover text, white and fully opaque.
		base.llSetText(fltText, new OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3((System.Double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1), (System.Double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1), (System.Double)new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)), (OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat)(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger(1)));
		
	}
	return;
}

public void 
	default_event_state_entry() 
{

	// default
	{
		base.opensim_reserved_CheckForCoopTermination();

		reset();
		
		return;
	}

}

public void 
	default_event_on_rez(OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger startup_param) 
{

	// default
	{
		base.opensim_reserved_CheckForCoopTermination();
		
		
		// Recomputing on rez keeps the sit target aimed at targetPos after the prim has been
		// placed somewhere new.
		reset();
		
		
		
		
		return;
	}

}

public void 
	default_event_changed(OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger change) 
{

	// default
	{
		base.opensim_reserved_CheckForCoopTermination();


		// The change flag is not checked, so any change, a sit included, reaches this pause before
		// the unsit.
		base.llSleep(new OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat(0.15));


		base.llUnSit(base.llAvatarOnSitTarget());

		
		// Recomputes the offset from the prim's current position and rotation.
		reset();
		
		return;
	}

}
	}
}
