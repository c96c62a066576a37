/*
 * Turns a prim into a point light that changes each time it is touched, using four states: default
 * keeps the light off, and onHigh, onMedium and onLow switch it on at falling strength. Each
 * touch_start handler says a message in chat and moves to the next state, so the cycle runs
 * default, onHigh, onMedium, onLow and back to default. Each state_entry handler then sets the
 * light through llSetPrimitiveParams. Only default and onHigh use the shared fields; the other two
 * states build their own local values.
 */
using OpenSim.Region.ScriptEngine.Shared;
using LSL_Types = OpenSim.Region.ScriptEngine.Shared.LSL_Types;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;

namespace SecondLife
{
    public class XEngineScript : XEngineScriptBase
    {
        /// <summary>
        /// White light (1,1,1) settings shared by default and onHigh, so changing them alters both
        /// the off-state parameters and the high level.
        /// </summary>
        private LSL_Vector Color = new LSL_Vector(new LSL_Integer(1), new LSL_Integer(1), new LSL_Integer(1));
        private LSL_Float Falloff = new LSL_Float(2);
        private LSL_Float Intensity = new LSL_Float(1);
        private LSL_Float Radius = new LSL_Float(20);
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) {}
        public void default_event_state_entry()
        {
            // Like every handler here, this one calls the base class's termination check before
            // doing any work.
            this.opensim_reserved_CheckForCoopTermination();
            // After the rule constant, the list gives the on/off flag, color, intensity, radius
            // and falloff in that order. FALSE here turns the light off while still writing the
            // high-level values.
            this.llSetPrimitiveParams(new LSL_List(new object[] {
                        ScriptBaseClass.PRIM_POINT_LIGHT, // 23
                        ScriptBaseClass.FALSE,
                        Color,
                        Intensity,
                        Radius,
                        Falloff
                     }));
        }
        public void default_event_touch_start(LSL_Integer total_number)
        {
            this.opensim_reserved_CheckForCoopTermination();
            // Channel 0 is public chat, so nearby avatars see the level before the state change
            // leads to onHigh_event_state_entry.
            this.llSay(new LSL_Integer(0), new LSL_String("Light On! High"));
            this.state("onHigh");
        }

        public void onHigh_event_state_entry()
        {
            this.opensim_reserved_CheckForCoopTermination();
            this.llSetPrimitiveParams(new LSL_List(new object[] {
                        ScriptBaseClass.PRIM_POINT_LIGHT, // 23
                        ScriptBaseClass.TRUE,
                        Color,
                        Intensity,
                        Radius,
                        Falloff
                     }));
        }
        public void onHigh_event_touch_start(LSL_Integer total_number)
        {
            this.opensim_reserved_CheckForCoopTermination();
            this.llSay(new LSL_Integer(0), new LSL_String("Light On! Medium"));
            this.state("onMedium");
        }

        public void onMedium_event_state_entry()
        {
            this.opensim_reserved_CheckForCoopTermination();
            // The medium level uses the same white color at intensity 0.6, radius 10 and falloff
            // 1.5. These are held in locals, so the fields keep the high values.
            LSL_Vector color = new LSL_Vector(new LSL_Integer(1), new LSL_Integer(1), new LSL_Integer(1));
            LSL_Float intensity = new LSL_Float(0.6);
            LSL_Float radius = new LSL_Float(10);
            LSL_Float falloff = new LSL_Float(1.5);
            this.llSetPrimitiveParams(new LSL_List(new object[] {
                        ScriptBaseClass.PRIM_POINT_LIGHT, // 23
                        ScriptBaseClass.TRUE,
                        color,
                        intensity,
                        radius,
                        falloff
                     }));
        }

        public void onMedium_event_touch_start(LSL_Integer total_number)
        {
            this.opensim_reserved_CheckForCoopTermination();
            this.llSay(new LSL_Integer(0), new LSL_String("Light On! Low"));
            this.state("onLow");
        }

        public void onLow_event_state_entry()
        {
            this.opensim_reserved_CheckForCoopTermination();
            // The low level drops to intensity 0.3, radius 5 and falloff 1.
            LSL_Vector color = new LSL_Vector(new LSL_Integer(1), new LSL_Integer(1), new LSL_Integer(1));
            LSL_Float intensity = new LSL_Float(0.3);
            LSL_Float radius = new LSL_Float(5);
            LSL_Float falloff = new LSL_Float(1);
            this.llSetPrimitiveParams(new LSL_List(new object[] {
                        ScriptBaseClass.PRIM_POINT_LIGHT, // 23
                        ScriptBaseClass.TRUE,
                        color,
                        intensity,
                        radius,
                        falloff
                     }));
        }
        /// <summary>
        /// Touching at the low level ends the cycle by returning to default, whose entry handler
        /// turns the light off.
        /// </summary>
        public void onLow_event_touch_start(LSL_Integer total_number)
        {
            this.opensim_reserved_CheckForCoopTermination();
            this.llSay(new LSL_Integer(0), new LSL_String("Light Off!"));
            this.state("default");
        }
    }
}
