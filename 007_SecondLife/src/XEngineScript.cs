/*
 * When the script's default state is entered, it starts a particle emitter on its object. It folds
 * the boolean settings held in the fields into one flag mask. It turns the "owner" and "self"
 * target keywords into keys. It then passes every setting to llParticleSystem as a single list of
 * parameter and value pairs.
 */
using System.Runtime.Remoting.Lifetime;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.XEngine;
using OpenSim.Region.ScriptEngine.Shared.Api.Runtime;
using System.Threading;
using static OpenSim.Region.ScriptEngine.Shared.LSL_Types;

namespace SecondLife 
{
public class XEngineScript : XEngineScriptBase
{
        private LSLInteger glow = FALSE;
        private LSLInteger bounce = TRUE;
        private LSLInteger interpColor = TRUE;
        private LSLInteger interpSize = TRUE;
        private LSLInteger wind = FALSE;
        private LSLInteger followSource = FALSE;
        private LSLInteger followVel = TRUE;
        private LSLInteger pattern = PSYS_SRC_PATTERN_ANGLE_CONE;
        private LSLString target = (LSLString)"";
        private LSLFloat age = 0.5;
        private LSLFloat maxSpeed = 0.2;
        private LSLFloat minSpeed = 0.1;
        private LSLString texture = (LSLString)"";
        /// <summary>
        /// TRUE converts to 1.0 here, so particles start fully opaque; endAlpha does the same.
        /// </summary>
        private LSLFloat startAlpha = TRUE;
        private LSLFloat endAlpha = TRUE;
        private Vector3 startColor = new Vector3(1, 1, 1);
        private Vector3 endColor = new Vector3(255, 255, 255);
        private Vector3 startSize = new Vector3(.1, .1, .2);
        private Vector3 endSize = new Vector3(.1, .1, .2);
        private Vector3 push = new Vector3(0.0, 0, 1);
        private LSLFloat rate = 0.1;
        private LSLFloat radius = 0.1;
        private LSLInteger count = 1;
        private LSLFloat outerAngle = 1.84;
        private LSLFloat innerAngle = 1.1;
        private Vector3 omega = new Vector3(0, 0, 0);
        /// <summary>
        /// FALSE converts to 0.0, and this value is sent as the source's maximum age.
        /// </summary>
        private LSLFloat life = FALSE;
        private LSLInteger flags = 0;

        public XEngineScript(
            WaitHandle coopSleepHandle): base(coopSleepHandle)
        {
        }

        /// <summary>
        /// Builds the particle parameters from the current field values and applies them; each call
        /// replaces the object's previous particle settings.
        /// </summary>
        private void updateParticles()
        {
            opensim_reserved_CheckForCoopTermination();
            // Resetting the mask before adding is required: without it, a second call would add
            // the masks again and the sum would carry into other bits.
            flags = 0;
            // The keyword is overwritten with the resolved key, so later calls send the key
            // directly.
            if(target == "owner") target = llGetOwner();
            if(target == "self") target = (LSLString)(string)llGetKey();
            // Each mask is added at most once after the reset, so the additions give the same
            // result as a bitwise OR.
            if((bool)glow)flags += PSYS_PART_EMISSIVE_MASK;
            if((bool)bounce)flags += PSYS_PART_BOUNCE_MASK;
            if((bool)interpColor)flags += PSYS_PART_INTERP_COLOR_MASK;
            if((bool)interpSize)flags += PSYS_PART_INTERP_SCALE_MASK;
            if((bool)wind)flags += PSYS_PART_WIND_MASK;
            if((bool)followSource)flags += PSYS_PART_FOLLOW_SRC_MASK;
            if((bool)followVel)flags += PSYS_PART_FOLLOW_VELOCITY_MASK;
            // An empty target leaves this flag clear, though the empty key is still sent below.
            if(target != "")flags += PSYS_PART_TARGET_POS_MASK;
            llParticleSystem(new list(
                PSYS_PART_MAX_AGE, age,
                PSYS_PART_FLAGS, flags,
                PSYS_PART_START_COLOR, startColor,
                PSYS_PART_END_COLOR, endColor,
                PSYS_PART_START_SCALE, startSize,
                PSYS_PART_END_SCALE, endSize,
                PSYS_SRC_PATTERN, pattern,
                PSYS_SRC_BURST_RATE, rate,
                PSYS_SRC_ACCEL, push,
                PSYS_SRC_BURST_PART_COUNT, count,
                PSYS_SRC_BURST_RADIUS, radius,
                PSYS_SRC_BURST_SPEED_MIN, minSpeed,
                PSYS_SRC_BURST_SPEED_MAX, maxSpeed,
                PSYS_SRC_TARGET_KEY, target,
                PSYS_SRC_INNERANGLE,innerAngle,
                PSYS_SRC_OUTERANGLE,outerAngle,
                PSYS_SRC_OMEGA,omega,
                PSYS_SRC_MAX_AGE,life,
                PSYS_SRC_TEXTURE, texture,
                PSYS_PART_START_ALPHA, startAlpha,
                PSYS_PART_END_ALPHA, endAlpha
));
}

/// <summary>
/// Runs on entry to the default state, so the emitter starts once when the script starts.
/// </summary>
public void default_event_state_entry()
{
    opensim_reserved_CheckForCoopTermination();
    updateParticles();
}
}
}
