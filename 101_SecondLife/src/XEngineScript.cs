/*
 * Drives a single particle effect for the object holding the script. When the object is rezzed,
 * the on_rez handler resets the script, so state_entry runs again from scratch. state_entry fills
 * local settings, turns its on/off switches into a flag mask, resolves the target name to a key,
 * and hands everything to llParticleSystem in one list. Each handler first calls the cooperative
 * termination check.
 */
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
	/// <summary>
	/// Handlers named default_event_* belong to the script's default state; all state lives in
	/// locals, so nothing carries over between events.
	/// </summary>
	public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
	{
		/// <summary>
		/// The wait handle is only passed to the base class, which uses it for cooperative sleep
		/// and termination.
		/// </summary>
		public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) { ;}

		public void default_event_on_rez(LSL_Types.LSLInteger start_param)
		{
			opensim_reserved_CheckForCoopTermination();
			// The start parameter is ignored. Resetting clears the script and reruns state_entry,
			// so every rez rebuilds the emitter.
			llResetScript();
		}

		public void default_event_state_entry()
		{
			opensim_reserved_CheckForCoopTermination();
			// These switches use 1 for on and 0 for off. Each one is compared with exactly 1
			// below, so any other value counts as off.
			LSL_Types.LSLInteger bounce = new LSL_Types.LSLInteger(0);
			LSL_Types.LSLInteger glow = new LSL_Types.LSLInteger(1);
			LSL_Types.LSLInteger interpColor = new LSL_Types.LSLInteger(1) ;
			LSL_Types.LSLInteger interpSize = new LSL_Types.LSLInteger(1);
			LSL_Types.LSLInteger followSource = new LSL_Types.LSLInteger(0);
			LSL_Types.LSLInteger followVel = new LSL_Types.LSLInteger(1);
			LSL_Types.LSLInteger wind = new LSL_Types.LSLInteger(0);
			LSL_Types.LSLInteger particleMode = PSYS_SRC_PATTERN_ANGLE_CONE;
			LSL_Types.LSLString target = new LSL_Types.LSLString("self");
			// Each particle lives 3 seconds. Integer settings are cast to floats so the list
			// carries the type each rule expects.
			LSL_Types.LSLFloat partAge = (LSL_Types.LSLFloat)new LSL_Types.LSLInteger(3);
			LSL_Types.LSLFloat maxSpeed = new LSL_Types.LSLFloat(0.5);
			LSL_Types.LSLFloat minSpeed = new LSL_Types.LSLFloat(0.25);
			LSL_Types.LSLString particleImage = new LSL_Types.LSLString("water_particle_04");
			// Start and end alpha match, as do the colours, so the interpolation bits leave them
			// constant.
			LSL_Types.LSLFloat startAlpha = new LSL_Types.LSLFloat(0.7);
			LSL_Types.LSLFloat endAlpha = new LSL_Types.LSLFloat( 0.7);
			LSL_Types.Vector3 startColor = new LSL_Types.Vector3(new LSL_Types.LSLInteger(1), new LSL_Types.LSLInteger(1), new LSL_Types.LSLInteger(1));
			LSL_Types.Vector3 endColor = new LSL_Types.Vector3(new LSL_Types.LSLInteger(1), new LSL_Types.LSLInteger(1), new LSL_Types.LSLInteger(1));
			LSL_Types.Vector3 startScale = new LSL_Types.Vector3(new LSL_Types.LSLFloat(0.3), new LSL_Types.LSLFloat(0.3), new LSL_Types.LSLFloat(0.1));
			LSL_Types.Vector3 endScale = new LSL_Types.Vector3(new LSL_Types.LSLFloat(1.1), new LSL_Types.LSLFloat(1.1), new LSL_Types.LSLFloat(0.1));
			LSL_Types.Vector3 acceleration = new LSL_Types.Vector3(new LSL_Types.LSLInteger(0), new LSL_Types.LSLInteger(0), new LSL_Types.LSLInteger(16));
			// A source max age of 0 keeps the emitter running until it is replaced or cleared.
			LSL_Types.LSLFloat life = (LSL_Types.LSLFloat)new LSL_Types.LSLInteger(0);
			LSL_Types.LSLInteger count = new LSL_Types.LSLInteger(3);
			// This very small burst rate asks for bursts as often as the simulator allows.
			LSL_Types.LSLFloat burstRate = new LSL_Types.LSLFloat(0.0001);
			LSL_Types.LSLFloat burstRadius = new LSL_Types.LSLFloat(0.001);
			LSL_Types.LSLFloat outerAngle = (LSL_Types.LSLFloat)new LSL_Types.LSLInteger(1);
			LSL_Types.LSLFloat innerAngle = (LSL_Types.LSLFloat)new LSL_Types.LSLInteger(1);
			LSL_Types.Vector3 omega = new LSL_Types.Vector3(new LSL_Types.LSLInteger(0), new LSL_Types.LSLInteger(0), new LSL_Types.LSLInteger(0));
			LSL_Types.LSLInteger pflags = new LSL_Types.LSLInteger(0);
			// The "owner" check runs first. Once target has been replaced by a key, the "self"
			// test no longer matches. With "self", target becomes the object's own key.
			if(target == new LSL_Types.LSLString("owner")) target = llGetOwner();
			if(target == new LSL_Types.LSLString("self")) target = llGetKey();
			// With the current switches, pflags = EMISSIVE | INTERP_COLOR | INTERP_SCALE |
			// FOLLOW_VELOCITY. Bounce, wind and follow-source stay clear.
			if(glow == new LSL_Types.LSLInteger(1)) pflags = (PSYS_PART_EMISSIVE_MASK | pflags);
			if(bounce == new LSL_Types.LSLInteger(1)) pflags = (PSYS_PART_BOUNCE_MASK | pflags);
			if(interpColor == new LSL_Types.LSLInteger(1)) pflags = (PSYS_PART_INTERP_COLOR_MASK | pflags);
			if(interpSize == new LSL_Types.LSLInteger(1)) pflags = (PSYS_PART_INTERP_SCALE_MASK | pflags);
			if(wind == new LSL_Types.LSLInteger(1)) pflags = (PSYS_PART_WIND_MASK | pflags);
			if(followSource == new LSL_Types.LSLInteger(1)) pflags = (PSYS_PART_FOLLOW_SRC_MASK | pflags);
			if(followVel == new LSL_Types.LSLInteger(1)) pflags = (PSYS_PART_FOLLOW_VELOCITY_MASK | pflags);
			// After resolution, target holds a non-empty key, so particles are steered toward that
			// key's position, here the emitter itself.
			if(target != new LSL_Types.LSLString("")) pflags = (PSYS_PART_TARGET_POS_MASK | pflags);
			// The list alternates a rule constant with its value, so every constant must be
			// followed by a value of the matching type.
			llParticleSystem( new LSL_Types.list( PSYS_PART_MAX_AGE , partAge , PSYS_PART_FLAGS , pflags , PSYS_PART_START_COLOR , startColor , PSYS_PART_END_COLOR , endColor , PSYS_PART_START_SCALE , startScale , PSYS_PART_END_SCALE , endScale , PSYS_SRC_PATTERN , particleMode , PSYS_SRC_BURST_RATE , burstRate , PSYS_SRC_ACCEL , acceleration , PSYS_SRC_BURST_PART_COUNT , count , PSYS_SRC_BURST_RADIUS , burstRadius , PSYS_SRC_BURST_SPEED_MIN , minSpeed , PSYS_SRC_BURST_SPEED_MAX , maxSpeed , PSYS_SRC_TARGET_KEY , target , PSYS_SRC_INNERANGLE , innerAngle , PSYS_SRC_OUTERANGLE , outerAngle , PSYS_SRC_OMEGA , omega , PSYS_SRC_MAX_AGE , life , PSYS_SRC_TEXTURE , particleImage , PSYS_PART_START_ALPHA , startAlpha , PSYS_PART_END_ALPHA , endAlpha ));
		}
	}
}
