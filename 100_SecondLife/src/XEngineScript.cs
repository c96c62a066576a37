/*
 * Animates a linked object when touched. On start it finds the link numbers of six child prims by
 * name and sets them in a rest layout. On each touch it runs fifteen movement steps through muovi,
 * then resets. The field Loop is shared: first it is the link index during the name scan, then it
 * is the step counter that muovi reads. So muovi depends on touch_start setting Loop before each
 * call.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using Quaternion = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using LSLList = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;

namespace SecondLife
{
    public class XEngineScript : XEngineScriptBase
    { 
        /// <summary>
        /// Holds the scan index in state_entry and the step number (0 to 14) in touch_start. muovi
        /// computes every moving offset from it.
        /// </summary>
        LSLInteger Loop = new LSLInteger(0);
        /// <summary>
        /// These link-number fields start at 0 and stay 0 if no prim carries the matching name.
        /// </summary>
        LSLInteger grafitebase = new LSLInteger(0);
        LSLInteger esablu = new LSLInteger(0);
        LSLInteger esagiallo = new LSLInteger(0);
        LSLInteger esarosso = new LSLInteger(0);
        LSLInteger matita = new LSLInteger(0);
        LSLInteger grafite = new LSLInteger(0);

        public XEngineScript(WaitHandle coopSleepHandle) : base(coopSleepHandle) {}

         /// <summary>
         /// One animation step driven by Loop.
         /// </summary>
         private void muovi()
           {
            opensim_reserved_CheckForCoopTermination();
            // Offsets below scale with Loop, so Loop 0 gives nearly the rest layout that
            // state_entry sets.
            llSetLinkPrimitiveParamsFast((int)(grafitebase), new LSLList(PRIM_POSITION, llGetPos(), PRIM_ROTATION, new Quaternion(PI / (new LSLInteger(2)), new LSLFloat(0.00000000000000e+00), new LSLFloat(0.00000000000000e+00), new LSLInteger(0))));
            llSleep((double)(new LSLFloat(0.02)));
            // The x offset is Loop times 0.31515, reaching 4.4121 at Loop 14. The three rods share
            // the 0.15 factor but move at rates of 2.101, 1.55 and 1, so they spread apart as Loop
            // grows.
            llSetLinkPrimitiveParamsFast((int)(esablu), new LSLList(PRIM_POSITION, new Vector3(((LSLFloat)Loop) * new LSLFloat(2.101) * new LSLFloat(0.15), -new LSLFloat(0.3), -new LSLFloat(2.24)), PRIM_ROTATION, llGetLocalRot()));
            llSetLinkPrimitiveParamsFast((int)(esagiallo), new LSLList(PRIM_POSITION, new Vector3(((LSLFloat)Loop) * new LSLFloat(1.55) * new LSLFloat(0.15), new LSLFloat(0.00000000000000e+00), -new LSLFloat(1.24)), PRIM_ROTATION, llGetLocalRot()));
            llSetLinkPrimitiveParamsFast((int)(esarosso), new LSLList(PRIM_POSITION, new Vector3(((LSLFloat)Loop) * new LSLFloat(0.15), -new LSLFloat(0.3), -new LSLFloat(0.24)), PRIM_ROTATION, llGetLocalRot()));
            // x runs from -0.60001 at Loop 0 to 1.76599 at Loop 14 (14 × 0.169 = 2.366).
            llSetLinkPrimitiveParamsFast((int)(matita), new LSLList(PRIM_POSITION, new Vector3(((LSLFloat)Loop) * new LSLFloat(0.169) - new LSLFloat(0.60001), new LSLFloat(1.2), -new LSLFloat(1.395)), PRIM_ROTATION, new Quaternion(new LSLInteger(0), ((LSLFloat)PI) / (new LSLFloat(1.1864)), new LSLInteger(0), new LSLInteger(35))));
            // Only the z size grows, as 0.06 + Loop × 0.335, giving 4.75 at Loop 14. Position and
            // rotation stay fixed on every step.
            llSetLinkPrimitiveParamsFast((int)(grafite), new LSLList(PRIM_SIZE, new Vector3(new LSLFloat(0.05), new LSLFloat(0.01), new LSLFloat(0.06) + ((LSLFloat)Loop) * new LSLFloat(0.335)), PRIM_POSITION, new Vector3(-new LSLFloat(0.82), new LSLFloat(1.2), -new LSLFloat(0.029)), PRIM_ROTATION, new Quaternion(new LSLInteger(0), -new LSLInteger(35), new LSLInteger(0), new LSLInteger(35))));
            llSleep((double)(new LSLFloat(0.01)));
            }
            
        public void default_event_state_entry()
        {
            opensim_reserved_CheckForCoopTermination();
        {
            // The scan covers link numbers 1 through llGetNumberOfPrims() inclusive and leaves
            // Loop at the prim count plus one.
            Loop = new LSLInteger(1);

            {
                    for(; Loop <= llGetNumberOfPrims(); Loop++)
                {
                    opensim_reserved_CheckForCoopTermination();

                    // Each name is checked separately, so if two prims share a name, the higher
                    // link number overwrites the earlier match.
                    if(llGetLinkName((int)(Loop)) == "grafitebase"){
                        grafitebase=Loop;
                        }
                    if(llGetLinkName((int)(Loop)) == "esablu"){
                        esablu=Loop;
                        }
                    if(llGetLinkName((int)(Loop)) == "esagiallo"){
                        esagiallo=Loop;
                        }
                    if(llGetLinkName((int)(Loop)) == "esarosso"){
                        esarosso=Loop;
                        }
                    if(llGetLinkName((int)(Loop)) == "matita"){
                        matita=Loop;
                        }
                    if(llGetLinkName((int)(Loop)) == "grafite"){
                        grafite=Loop;
                        }
                }
            }
         //normalizzazione componenti
        llSetLinkPrimitiveParamsFast((int)(grafitebase), new LSLList(PRIM_POSITION, llGetPos(), PRIM_ROTATION, new Quaternion(PI / (new LSLInteger(2)), new LSLFloat(0.00000000000000e+00), new LSLFloat(0.00000000000000e+00), new LSLInteger(0))));
        // This rest layout matches muovi at Loop 0, except that matita's x here is -0.60 instead
        // of -0.60001.
        llSetLinkPrimitiveParamsFast((int)(esablu), new LSLList(PRIM_POSITION, new Vector3(new LSLFloat(0.00000000000000e+00), -new LSLFloat(0.3), -new LSLFloat(2.24)), PRIM_ROTATION, llGetLocalRot()));
        llSetLinkPrimitiveParamsFast((int)(esagiallo), new LSLList(PRIM_POSITION, new Vector3(new LSLInteger(0), new LSLFloat(0.00000000000000e+00), -new LSLFloat(1.24)), PRIM_ROTATION, llGetLocalRot()));
        llSetLinkPrimitiveParamsFast((int)(esarosso), new LSLList(PRIM_POSITION, new Vector3(new LSLInteger(0), -new LSLFloat(0.3), -new LSLFloat(0.24)), PRIM_ROTATION, llGetLocalRot()));
        llSetLinkPrimitiveParamsFast((int)(matita), new LSLList(PRIM_POSITION, new Vector3(-new LSLFloat(0.60), new LSLFloat(1.2), -new LSLFloat(1.395)), PRIM_ROTATION, new Quaternion(new LSLInteger(0), ((LSLFloat)PI) / (new LSLFloat(1.1864)), new LSLInteger(0), new LSLInteger(35))));
        llSetLinkPrimitiveParamsFast((int)(grafite), new LSLList(PRIM_SIZE, new Vector3(new LSLFloat(0.05), new LSLFloat(0.01), new LSLFloat(0.06)), PRIM_POSITION, new Vector3(-new LSLFloat(0.82), new LSLFloat(1.2), -new LSLFloat(0.029)), PRIM_ROTATION, new Quaternion(new LSLInteger(0), -new LSLInteger(35), new LSLInteger(0), new LSLInteger(35))));
        llSleep((double)(new LSLFloat(0.01)));

        }
        }
        public void default_event_touch_start(LSLInteger mannaggia)
        {
            opensim_reserved_CheckForCoopTermination();
        {
            // Loop must be reset here because the scan in state_entry left it past the prim count.
            // Without this, muovi would start from a large offset.
            Loop = new LSLInteger(0);
            while((Loop < new LSLInteger(15)))
            {
                opensim_reserved_CheckForCoopTermination();
                // Fifteen steps, each sleeping about 0.03 seconds inside muovi, so the motion
                // takes roughly half a second plus call time.
                muovi();

                Loop++;
            }
            llSleep((double)(new LSLFloat(5.00000000000000e+00)));
            // Resetting clears every field and runs state_entry again, which rescans the names and
            // returns the parts to the rest layout.
            llResetScript();
            

            }
        }

    }
}
