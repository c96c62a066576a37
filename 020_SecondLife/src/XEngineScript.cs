/*
 * Turns the object into a sit-to-teleport pad: every state entry, rez or change event recomputes a
 * sit target that places a seated avatar at a fixed region position, labels the sit action and
 * sets floating text. On a change it first unseats whoever sits there.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;

namespace SecondLife
{
    public partial class XEngineScript : XEngineScriptBase
    {
        LSL_Types.Vector3 targetPos;
        LSL_Types.LSLString fltText;

        public XEngineScript(System.Threading.WaitHandle coopSleepHandle)
            : base(coopSleepHandle)
        {
            targetPos = new LSL_Types.Vector3((LSL_Types.LSLInteger)191,(LSL_Types.LSLInteger)73,(LSL_Types.LSLInteger)32);
            fltText = new LSL_Types.LSLString(@"");
        }

        private void reset()
        {
            this.opensim_reserved_CheckForCoopTermination();
            LSL_Types.Vector3 localPos = new LSL_Types.Vector3((LSL_Types.LSLFloat)0,(LSL_Types.LSLFloat)0,(LSL_Types.LSLFloat)0);
            // Sit targets are local, so the world offset to targetPos is rotated by the inverse of
            // the object's rotation; an unrotated object at <190,73,30> gives <1,0,2>.
            localPos = (targetPos - llGetPos()) * (ZERO_ROTATION / llGetRot());
            llSitTarget(localPos,ZERO_ROTATION);
            llSetSitText(new LSL_Types.LSLString(@"Teleport"));
            llSetText(fltText,new LSL_Types.Vector3((LSL_Types.LSLInteger)1,(LSL_Types.LSLInteger)1,(LSL_Types.LSLInteger)1),(LSL_Types.LSLInteger)1);
        }

        public void default_event_state_entry()
        {
            this.opensim_reserved_CheckForCoopTermination();
            this.reset();
        }

        public void default_event_on_rez(LSL_Types.LSLInteger startup_param)
        {
            this.opensim_reserved_CheckForCoopTermination();
            this.reset();
        }

        public void default_event_changed(LSL_Types.LSLInteger change)
        {
            this.opensim_reserved_CheckForCoopTermination();
            // Any kind of change triggers this, since change is never checked; after 0.15 s the
            // avatar on the sit target is unseated.
            llSleep((LSL_Types.LSLFloat)0.15);
            llUnSit(llAvatarOnSitTarget());
            this.reset();
        }

    }
}
