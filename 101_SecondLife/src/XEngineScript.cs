using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.Api;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.Interfaces;
using LSL_Types = OpenSim.Region.ScriptEngine.Shared.LSL_Types;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.XEngine;

namespace SecondLife
{
	public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
	{
		public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) { ;}

		public void default_event_on_rez(LSL_Types.LSLInteger start_param)
		{
			// Checked at the start of each event so the engine can stop the script cooperatively
			// before it does any work.
			opensim_reserved_CheckForCoopTermination();
			// Resetting runs state_entry again, so the particle system is rebuilt and the target
			// key is read from the object as it is after rezzing.
			llResetScript();
		}

		public void default_event_state_entry()
		{
			opensim_reserved_CheckForCoopTermination();
			LSL_Types.LSLInteger bounce = new LSL_Types.LSLInteger(0);
			LSL_Types.LSLInteger glow = new LSL_Types.LSLInteger(1);
			LSL_Types.LSLInteger interpColor = new LSL_Types.LSLInteger(1) ;
			LSL_Types.LSLInteger interpSize = new LSL_Types.LSLInteger(1);
			LSL_Types.LSLInteger followSource = new LSL_Types.LSLInteger(0);
			LSL_Types.LSLInteger followVel = new LSL_Types.LSLInteger(1);
			LSL_Types.LSLInteger wind = new LSL_Types.LSLInteger(0);
			LSL_Types.LSLInteger particleMode = new LSL_Types.LSLInteger(8);
			LSL_Types.LSLString target = new LSL_Types.LSLString("self");
			LSL_Types.LSLFloat partAge = (LSL_Types.LSLFloat)new LSL_Types.LSLInteger(3);
			LSL_Types.LSLFloat destRadius = new LSL_Types.LSLFloat(0.5);
			LSL_Types.LSLFloat angleCone = new LSL_Types.LSLFloat(0.25);
			LSL_Types.LSLString particleImage = new LSL_Types.LSLString("water_particle_04");
			// Start and end scale match, as do the colours, so the interpolation bits leave them
			// constant.
			LSL_Types.LSLFloat startScale = new LSL_Types.LSLFloat(0.7);
			LSL_Types.LSLFloat endScale = new LSL_Types.LSLFloat( 0.7);
			LSL_Types.Vector3 startColor = new LSL_Types.Vector3(new LSL_Types.LSLInteger(1), new LSL_Types.LSLInteger(1), new LSL_Types.LSLInteger(1));
			LSL_Types.Vector3 endColor = new LSL_Types.Vector3(new LSL_Types.LSLInteger(1), new LSL_Types.LSLInteger(1), new LSL_Types.LSLInteger(1));
			LSL_Types.Vector3 dirOmega = new LSL_Types.Vector3(new LSL_Types.LSLFloat(0.3), new LSL_Types.LSLFloat(0.3), new LSL_Types.LSLFloat(0.1));
			LSL_Types.Vector3 velMinMax = new LSL_Types.Vector3(new LSL_Types.LSLFloat(1.1), new LSL_Types.LSLFloat(1.1), new LSL_Types.LSLFloat(0.1));
			LSL_Types.Vector3 acceleration = new LSL_Types.Vector3(new LSL_Types.LSLInteger(0), new LSL_Types.LSLInteger(0), new LSL_Types.LSLInteger(16));
			LSL_Types.LSLFloat speed = (LSL_Types.LSLFloat)new LSL_Types.LSLInteger(0);
			LSL_Types.LSLInteger count = new LSL_Types.LSLInteger(3);
			LSL_Types.LSLFloat burstRate = new LSL_Types.LSLFloat(0.0001);
			LSL_Types.LSLFloat burstRadius = new LSL_Types.LSLFloat(0.001);
			LSL_Types.LSLFloat burstPartAge = (LSL_Types.LSLFloat)new LSL_Types.LSLInteger(1);
			LSL_Types.LSLFloat partLifeTime = (LSL_Types.LSLFloat)new LSL_Types.LSLInteger(1);
			LSL_Types.Vector3 outerAngle = new LSL_Types.Vector3(new LSL_Types.LSLInteger(0), new LSL_Types.LSLInteger(0), new LSL_Types.LSLInteger(0));
			// Each enabled option ORs in one bit, so the order of the checks below does not
			// matter. With the current settings the result is 256|1|2|32|64 = 355.
			LSL_Types.LSLInteger pflags = new LSL_Types.LSLInteger(0);
			// Only the keywords "owner" and "self" are replaced by keys. Any other string is
			// passed on unchanged.
			if(target == new LSL_Types.LSLString("owner")) target = llGetOwner();
			if(target == new LSL_Types.LSLString("self")) target = llGetKey();
			if(glow == new LSL_Types.LSLInteger(1)) pflags = (( (LSL_Types.LSLInteger) 256 ) | pflags);
			if(bounce == new LSL_Types.LSLInteger(1)) pflags = (( (LSL_Types.LSLInteger) 4 ) | pflags);
			if(interpColor == new LSL_Types.LSLInteger(1)) pflags = (( (LSL_Types.LSLInteger) 1 ) | pflags);
			if(interpSize == new LSL_Types.LSLInteger(1)) pflags = (( (LSL_Types.LSLInteger) 2 ) | pflags);
			if(wind == new LSL_Types.LSLInteger(1)) pflags = (( (LSL_Types.LSLInteger) 8 ) | pflags);
			if(followSource == new LSL_Types.LSLInteger(1)) pflags = (( (LSL_Types.LSLInteger) 16 ) | pflags);
			if(followVel == new LSL_Types.LSLInteger(1)) pflags = (( (LSL_Types.LSLInteger) 32 ) | pflags);
			if(target != new LSL_Types.LSLString("")) pflags = (( (LSL_Types.LSLInteger) 64 ) | pflags);
			// The list alternates a numeric rule code and its value, so adding or removing an
			// entry must keep every code paired with its value.
			llParticleSystem( new LSL_Types.list( 7 , partAge , 0 , pflags , 1 , startColor , 3 , endColor , 5 , dirOmega , 6 , velMinMax , 9 , particleMode , 13 , burstRate , 8 , acceleration , 15 , count , 16 , burstRadius , 17 , angleCone , 18 , destRadius , 20 , target , 10 , partLifeTime , 11 , burstPartAge , 21 , outerAngle , 19 , speed , 12 , particleImage , 2 , startScale , 4 , endScale ));
		}
	}
}
