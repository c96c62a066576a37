/*
 * Builds a pipe one segment at a time. An object in its configure state rezzes a "PipeMaker" item
 * with a random channel as the start parameter. It then works out the position, rotation, size and
 * shape of the next straight or curved segment and says them on that channel. The rezzed copy, in
 * default, applies each TORUS or CYLINDER message to itself, and on DONE turns white and enters
 * configure to become the next source. Owner dialog buttons on channel 1 change the length,
 * radius, arc and tilt fields, and each change, move, reshape or rescale sends the geometry again.
 */
using OpenSim.Region.ScriptEngine.Shared;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using Vector3 = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using Quaternion = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;
using list = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;

namespace SecondLife
{
    public class XEngineScript : OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
    {
        /// <summary>
        /// Radius of the curve's centre path in meters. It is set from the prim's x scale by init
        /// and by the radius commands, and is doubled into the torus's y and z size.
        /// </summary>
        LSLFloat torus_radius = (LSLFloat)0.0;
        /// <summary>
        /// Tilt in degrees around the joint's up axis. No step limits it.
        /// </summary>
        LSLFloat torus_rot = (LSLFloat)0.0;
        /// <summary>
        /// Curve angle in degrees. It is 90 after init, and the arc buttons keep it between 18 and
        /// 360.
        /// </summary>
        LSLFloat torus_arc = (LSLFloat)0.0;
        LSLFloat cylinder_length = (LSLFloat)0.0;
        /// <summary>
        /// 1 means the next piece is straight; any other value gives a curve. The curve command
        /// sets 4.
        /// </summary>
        LSLInteger type = (LSLInteger)0;
        /// <summary>
        /// Random channel picked by rezNext and passed as the rez start parameter. All geometry and
        /// DONE messages use it.
        /// </summary>
        LSLInteger channel = (LSLInteger)0;
        /// <summary>
        /// Handle of the owner listen on channel 1, kept so on_rez can remove it before opening
        /// another.
        /// </summary>
        LSLInteger listenHandle = (LSLInteger)0;
        public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base(coopSleepHandle) { }


// PipeGenerator

// This script generates torus and cylinder segments and rezzes its source 
// part at its present position.  It then 
// deletes itself.  The source detects the new object and sends configuration 
// settings to it, deleting itself once all settings have been set.  The newly 
// rezzed object then turns control of the generated object over to the 
// configure state which allows it to be edited.
 
// COMPLEX FUNCTIONS START HERE
		
		// http://www.lslwiki.net/lslwiki/wakka.php?wakka=Tutorial_%28Rotation%29
		Vector3 offsetRot (Vector3 initial_position, Vector3 center_position, Quaternion rot_amount) {
			// Rotates a point about a center: shift so the center is the origin, rotate, shift
			// back. Example: <1,0,0> about the origin with 90 degrees around z gives <0,1,0>.
			Vector3 target_position = initial_position - center_position;

			target_position = target_position * rot_amount;
			target_position = target_position + center_position;

			return target_position;
		}
// END COMPLEX FUNCTIONS

		// buid a torus of specified 'torus_arc' and 'torus_radius'
		void makeTorus() {
			Vector3 ss = llGetScale();
			Quaternion newparentrot = new Quaternion(0, 0, 0, 0);
			Vector3 newparentpos = new Vector3(0, 0, 0);
			Vector3 newscale = new Vector3(0, 0, 0);
			Vector3 newhole = new Vector3(0, 0, 0);
			Vector3 newcut = new Vector3(0, 0, 0);
			Vector3 newshear = new Vector3(0, 0, 0);

			list prims = llGetPrimitiveParams(new list(PRIM_TYPE));

			// This local shadows the type field and holds the source's hollow (PRIM_TYPE index 3),
			// which is passed on so the new piece matches.
			LSLFloat type = llList2Float(prims, 3);

			// Source shape code 1: the curve sits on the top-face centre, shifted along the left
			// axis by torus_radius minus half the x width. The tilt then swings that point around
			// the face centre.
			if (llList2Integer(prims, 0) == (LSLInteger)1)
			{ // torus
				newparentrot = llGetRot();
				newparentpos = llGetPos()+llRot2Up(newparentrot)*ss.z * 0.5 - llRot2Left(newparentrot)*(torus_radius - (LSLFloat)ss.x/2);
				Vector3 parentpos = llGetPos()+llRot2Up(newparentrot)*ss.z * 0.5;
				// 0.017453293 converts degrees to radians, so a tilt of 90 gives about 1.5708.
				Quaternion rotrot = llAxisAngle2Rot(llRot2Up(newparentrot), (LSLFloat)(0.017453293f * torus_rot));
				newparentpos = offsetRot(newparentpos, parentpos, rotrot);
				newparentrot *= rotrot;

				// Example: scale <0.5,0.5,2> and radius 1 give newscale <0.5,2,2> and newcut
				// <1,0.25,0>.
				newscale = new Vector3(ss.x, torus_radius*2, torus_radius*2);
				newcut = new Vector3(1.0, ss.y / (2 * torus_radius), 0.0);
			} else { // cylinder
				// Curved source: hole size y times scale y is the tube diameter. Turning about the
				// forward axis by cut end times two pi reaches the open end, so a cut end of 0.25
				// turns by pi/2.
				Vector3 path_cut = llList2Vector(prims,2);
     				Vector3 taper = llList2Vector(prims,5);
				LSLFloat diameter = (LSLFloat)taper.y*ss.y;

				newparentrot = llGetRot();
				newparentpos = llGetPos();
				newparentrot *= llAxisAngle2Rot(llRot2Fwd(newparentrot), path_cut.y*(LSLFloat)TWO_PI);
				newparentpos += llRot2Left(newparentrot) * (ss.z/2 - torus_radius);
				Vector3 parentpos = newparentpos + llRot2Left(newparentrot) * (torus_radius - diameter/2);
				Quaternion rotrot = llAxisAngle2Rot(llRot2Up(newparentrot), (LSLFloat)(0.017453293f * torus_rot));
				newparentpos = offsetRot(newparentpos, parentpos, rotrot);
				newparentrot *= rotrot;

				newscale = new Vector3(diameter, torus_radius*2, torus_radius*2);
				newcut = new Vector3(1.0, diameter/(2*torus_radius), 0.0);
			}
			// The cut end is arc/360, so 90 degrees gives 0.25. The cut begins at 0.
			newhole = new Vector3(0.0, torus_arc/360, 0.0);

			// Fields are sent in this order, and default_event_listen reads them by index 1 to 6,
			// so both must change together.
			llSay((int)channel, (LSLString)"TORUS," + (LSLString)newparentpos + "," + (LSLString)newparentrot + "," + (LSLString)newscale + "," +  (LSLString)newhole + "," + (LSLString)type + "," + (LSLString)newcut);
		}




		void makeCylinder() {
			Vector3 ss = llGetScale();
			Quaternion newparentrot = new Quaternion(0, 0, 0, 0);
			Vector3 newparentpos = new Vector3(0, 0, 0);
			Vector3 newscale = new Vector3(0, 0, 0);
			LSLFloat clen = (LSLFloat)0;
			list prims = llGetPrimitiveParams(new list(PRIM_TYPE));
			LSLFloat type = llList2Float(prims, 3);

			// Source shape code 4 (curve): clen is the tube diameter. The centre moves toward the
			// tube at the cut end, then half the new length along the new up axis.
			if (llList2Integer(prims, 0) == (LSLInteger)4)
			{ // curve
				Vector3 path_cut = llList2Vector(prims, 2);
				Vector3 taper = llList2Vector(prims, 5);
				clen = (LSLFloat)taper.y*ss.y;
				newparentrot = llGetRot();
				Quaternion angle = llAxisAngle2Rot(llRot2Fwd(newparentrot), path_cut.y*(LSLFloat)TWO_PI);
				newparentrot *= angle;
				newparentpos = llRot2Left(llGetRot()) * (ss.y - clen)/2;
				newparentpos *= angle;
				newparentpos += llGetPos();
				newparentpos += llRot2Up(newparentrot) * cylinder_length/2;
			} else { // cylinder
				// Straight source: the new piece stacks on top. Its centre rises by half the
				// source height plus half the new length, so z 1 and length 2 give 1.5 m.
				clen = (LSLFloat)ss.y;
				newparentpos = llGetPos();
				newparentrot = llGetRot();
				newparentpos += llRot2Up(newparentrot)*(ss.z+cylinder_length)/2;
			}

			newscale = new Vector3(clen, clen, cylinder_length);

			llSay((int)channel, (LSLString)"CYLINDER," + (LSLString)newparentpos + "," + (LSLString)newparentrot + "," + (LSLString)newscale + "," + (LSLString)type);
		}



		void update(){
			if (type == (LSLInteger)1)
				makeCylinder();
			else
				makeTorus();
		}




		void rezNext (){
			// The channel falls between 10000 and 1009999. Both callers run update only after the
			// one-second sleep.
			channel = (LSLInteger)10000+(int)llFloor(llFrand(1000000));
			llRezObject((LSLString)"PipeMaker",llGetPos(),ZERO_VECTOR, ZERO_ROTATION,(int)channel);
			llSleep((LSLFloat)1);
		}


		void sendDialog(){
			if (type == (LSLInteger)1)
			{
				string owner = (string)llGetOwner();
				string msg = (string)((LSLString)"Straight piece\n\nlength = "+(LSLString)cylinder_length+" meters");
				
				// A pressed button comes back as owner chat on channel 1 and is handled by
				// configure_event_listen.
				llDialog(owner , msg , new list(new object[]{ (LSLString)"length+", (LSLString)"length++", (LSLString)"length+++", (LSLString)"length-", (LSLString)"length--", (LSLString)"length---", (LSLString)"curve", (LSLString)"next" }), (LSLInteger)1);
			} else {
				string owner = (string)llGetOwner();
				string msg = (string)((LSLString)"Curve piece\n\nradius = "+(LSLString)torus_radius+" meters\narc = "+(LSLString)torus_arc+" degrees\ntilt = "+(LSLString)torus_rot+" degrees");
				
				llDialog(owner , msg , new list(new object[]{ (LSLString)"tilt+", (LSLString)"tilt++", (LSLString)"next", (LSLString)"tilt-", (LSLString)"tilt--", (LSLString)"straight", (LSLString)"radius+", (LSLString)"arc+", (LSLString)"arc++", (LSLString)"radius-", (LSLString)"arc-", (LSLString)"arc--" }), (LSLInteger)1);
			}
		}

		LSLFloat getDiameter() {
			return (LSLFloat)llGetScale().x;
		}

		void init(){
			LSLFloat d = getDiameter();
			// Example: x scale 0.5 gives radius 1.0; x scale 3.0 gives radius 3.0.
			if (d > 2.5)
				torus_radius = d;
			else
				torus_radius = d*2;
			torus_rot = (LSLFloat)0.0;
			torus_arc = (LSLFloat)90.0;
			cylinder_length = (LSLFloat)1.0;
			type = (LSLInteger)1;
		}



		public void default_event_on_rez (LSLInteger param )
		{

			// A nonzero parameter is the channel from a source object. Zero means the object was
			// rezzed without one, so it goes straight to configure.
			if (param)
			{
				llListen((int)param, "", "","");
				llSetColor(new Vector3(1,0,0),-1);
			} else {
				llSetColor(new Vector3(1,1,1),-1);
				
				state("configure");
			}
		} // end default_event_on_rez




		public void default_event_listen (LSLInteger c , LSLString name , LSLString id , LSLString message )
		{
			list messparts = llCSV2List((string)message);
			list value = new list(new object[]{ });
			// The message is split as CSV, and casts turn the vector and rotation text back into
			// values.
			if (llList2String(messparts, 0) == (LSLString)"TORUS")
			{
				// Shape code 4 with newhole as the path cut, the hollow, newcut as the hole size,
				// full advanced cut and one revolution.
				value = new list(new object[]{
						PRIM_POSITION,(Vector3)llList2String(messparts, 1),
						PRIM_ROTATION,(Quaternion)llList2String(messparts, 2),
						PRIM_SIZE,(Vector3)llList2String(messparts, 3),
						PRIM_TYPE, 4,0, (Vector3)llList2String(messparts, 4),(LSLFloat)llList2String(messparts, 5),
							new Vector3(0,0,0),(Vector3)llList2String(messparts, 6),
							new Vector3(0,0,0), new Vector3(0,1,0), new Vector3(0,0,0),
						(LSLFloat)1.0, (LSLFloat)0.0, (LSLFloat)0.0 });
			} else if (llList2String(messparts, 0) == (LSLString)"CYLINDER") {
				// Shape code 1 with full cut, the sent hollow and top size <1,1,0>.
				value = new list(new object[]{
						PRIM_POSITION,(Vector3)llList2String(messparts, 1),
						PRIM_ROTATION,(Quaternion)llList2String(messparts, 2),
						PRIM_SIZE,(Vector3)llList2String(messparts, 3),
						PRIM_TYPE, 1,0,
							new Vector3(0,1,0), (LSLFloat)llList2String(messparts, 4),
							new Vector3(0,0,0), new Vector3(1,1,0), new Vector3(0,0,0) });
			} else if (llList2String(messparts, 0) == (LSLString)"DONE") { // Finish up...
					llSetColor(new Vector3(1,1,1),-1);
				
				state("configure");
			}
			// For DONE or any other text, value is still the empty list.
			llSetPrimitiveParams(value);
		} // end default_event_listen

		public void configure_event_state_entry () {
			// Owner only on channel 1, the same channel the dialogs use.
			listenHandle = llListen(1, "", (string)llGetOwner(),"");
			init();
			sendDialog();
			rezNext();
			update();
		} // end configure_event_state_entry



		public void configure_event_on_rez (LSLInteger param )
		{
			// Removes the earlier listen so that rezzing again does not add a second one.
			llListenRemove((int)listenHandle);
			listenHandle = llListen(1, "", (string)llGetOwner(),"");
			llSetColor(new Vector3(1,1,1),-1);
			init();
			sendDialog();
			rezNext();
			update();
		} // end configure_event_on_rez



		public void configure_event_changed (LSLInteger change )
		{

			// Shape is checked first, so if both flags are set the radius is not recomputed.
			if ((change & CHANGED_SHAPE) != 0)
			{ // shape
				update();
			} else if ((change & CHANGED_SCALE) != 0) { // scale
				LSLFloat d = getDiameter();
				if (d > 2.5)
					torus_radius = d;
				else
					torus_radius = d*2;
				update();
			}
		} // end configure_event_changed





		public void configure_event_moving_end ()
		{

			update();
		} // end configure_event_moving_end





		public void configure_event_listen (LSLInteger c, LSLString name , LSLString id, LSLString message )
		{
			// Split on spaces, so "radius 1.5" sets the value directly. Button labels have no
			// space and fall to the else branch.
			list commandList = llParseString2List((string)message, new list(new object[]{new LSLString(" ")}), new list(new object[]{ }));
			LSLString command = llList2String(commandList,0);
			if (command == (LSLString)"radius")
			{
				torus_radius = (LSLFloat)llList2String(commandList,1);
			} else if (command == (LSLString)"rot" || command == (LSLString)"tilt") {
				torus_rot = (LSLFloat)llList2String(commandList,1);
			} else if (command == (LSLString)"arc") {
				torus_arc = (LSLFloat)llList2String(commandList,1);
			} else if (command == (LSLString)"length") {
				cylinder_length = (LSLFloat)llList2String(commandList,1);
			} else if (command == (LSLString)"done" || command == (LSLString)"next") {
				// DONE makes the rezzed piece enter configure. This source then removes its own
				// script and returns to default.
				llSay((int)channel, (LSLString)"DONE");
				llRemoveInventory((string)llGetScriptName());
				state("default");
			} else {
				if (command == (LSLString)"curve") {
					type = (LSLInteger)4;
				} else if (command == (LSLString)"straight") {
					type = (LSLInteger)1;
				} else if (llGetSubString((string)command,0,5) == (LSLString)"length") { // cylinder
					// len counts the suffix characters: "length++" gives 2, index 1, step 0.5.
					// Character 6 gives the sign, so "length---" gives -1.0.
					LSLInteger len = llStringLength((string)command) - 6;
					LSLFloat v = llList2Float(new list(new object[]{ (LSLFloat)0.1, (LSLFloat)0.5,(LSLFloat)1.0}),(int)len-1);
					if (llGetSubString((string)command,6,6)=="-")
						v *= -1;
					cylinder_length = cylinder_length + v;
					if (cylinder_length < 0.01)
						cylinder_length = (LSLFloat)0.01;
					if (cylinder_length > 10.0)
						cylinder_length = (LSLFloat)10.0;
				} else if (llGetSubString((string)command,0,5) == (LSLString)"radius") { // sizing
					LSLInteger len = llStringLength((string)command) - 6;
					LSLFloat v = llList2Float(new list(new object[]{(LSLFloat)0.01, (LSLFloat)0.05, (LSLFloat)0.1}),(int)len-1);
					// rad is diameter over twice the radius, so "+" lowers it and makes the curve
					// wider. Example: diameter 0.5 and radius 1 give 0.25, then radius+ gives 0.24
					// and newd about 1.042.
					if (llGetSubString((string)command,6,6)=="+")
						v *= -1;
					LSLFloat dia = getDiameter();
					LSLFloat rad = dia/(torus_radius*2);
					rad += v;
					if (rad < 0.05){
						rad = (LSLFloat)0.05;
					}
					if (rad > 0.5){
						rad = (LSLFloat)0.5;
					}
					LSLFloat newd = dia/(rad*2);
					// The ratio is clamped to 0.05 through 0.5. A result above 5 m leaves
					// torus_radius unchanged.
					if (newd <= 5.0) {
						torus_radius = newd;
					}
				} else if (llGetSubString((string)command,0,2) == (LSLString)"arc") {
					LSLInteger len = llStringLength((string)command) - 3;
					LSLFloat v = llList2Float(new list(new object[]{(LSLFloat)0.05, (LSLFloat)0.1, (LSLFloat)0.2}),(int)len-1);
					if (llGetSubString((string)command,3,3)=="-")
						v *= -1;
					// The arc becomes a fraction: 90 is 0.25, and arc+ makes it 0.3, which is 108
					// degrees. Clamping keeps it between 18 and 360 degrees.
					LSLFloat arc = torus_arc/360;
					arc = arc + v;
					if (arc > 1.0)
						arc = (LSLFloat)1.0;
					if (arc < 0.05)
						arc = (LSLFloat)0.05;
					torus_arc = arc*360;
				} else if (llGetSubString((string)command,0,3) == (LSLString)"tilt") { // twisting
					LSLInteger len = llStringLength((string)command)-4;
					// Steps are 15, 45 or 90 degrees, and the sum is not clamped.
					LSLFloat v = llList2Float(new list(new object[]{(LSLFloat)15.0, (LSLFloat)45.0, (LSLFloat)90.0}),(int)len-1);
					if (llGetSubString((string)command,4,4)=="-")
						v *= -1;
					torus_rot = torus_rot + v;
				} else if (command == (LSLString)"reset") {
					// Restores the defaults and rezzes another PipeMaker on a new channel.
					init();
					rezNext();
				} else {
					// Unknown text returns at once, with no dialog and no update.
					return;
				}
				sendDialog();
			}
			update();
		} // end configure_event_listen

		public void configure_event_touch_start (LSLInteger num)
		{
			sendDialog();
		} // end configure_event_touch_start





		/// <summary>
		/// Gives the new object a PipeMaker so that, once it reaches configure, it can rez the next
		/// piece.
		/// </summary>
		public void configure_event_object_rez (LSLString id)
		{
			llGiveInventory((string)id, "PipeMaker");
		} // end configure_event_object_rez
	}
}
