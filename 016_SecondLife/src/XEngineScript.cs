/*
 * Script for a rezzed object whose rez parameter picks a chat channel; if that is nonzero it
 * listens there and starts a 180-second timer that deletes the object. "SAVE" reports the offset
 * and rotation, "DIE" deletes the object, and "LIVE" resets the timer to 300 seconds. Each handler
 * first makes the cooperative termination check.
 */
using OpenSim.Region.ScriptEngine.XEngine.ScriptBase;
using OpenSim.Region.ScriptEngine.Shared;
using System.Threading;

namespace SecondLife
{
    public partial class XEngineScript : XEngineScriptBase
    {
        LSL_Types.LSLInteger ChatChan;
        LSL_Types.Vector3 OrigPos;

        public XEngineScript(WaitHandle coopSleepHandle)
            :
                base(coopSleepHandle)
        {
            // Members
            ChatChan = new LSL_Types.LSLInteger(0);
            OrigPos = new LSL_Types.Vector3(0.0, 0.0, 0.0);
        }

        #region Events
        // Default Event Handlers
        public void default_event_on_rez(LSL_Types.LSLInteger rez_arg)
        {

            opensim_reserved_CheckForCoopTermination();
            // Store parameter
            ChatChan = rez_arg;
            // Store original position
            OrigPos = llGetPos();

            // Start listening on ChatChan
            if(ChatChan != 0)
            {
                // The empty name, null key and empty message accept any speaker and any text on
                // the channel.
                llListen(ChatChan, "", NULL_KEY, "");
                // Unless "LIVE" arrives first, the object is deleted after 180 seconds.
                llSetTimerEvent(180.0);
            }
        }

        public void default_event_listen(LSL_Types.LSLInteger chan, LSL_Types.LSLString name,
                              LSL_Types.LSLString id, LSL_Types.LSLString msg)
        {

            opensim_reserved_CheckForCoopTermination();
            // If this is the save command, then save the location
            if (msg == "SAVE")
            {
                // The offset is measured from the rez position or the last SAVE.
                llSay(ChatChan, (LSL_Types.LSLString)(llGetPos() - OrigPos) + "/" + (LSL_Types.LSLString)llGetRot());
                // Resetting the reference makes the next SAVE report only movement since this one.
                OrigPos = llGetPos();
            }
            else
            {
                if (msg == "DIE")
                {
                    llDie();
                }
                else
                {
                    if(msg == "LIVE")
                    {
                        llSetTimerEvent(300.0);
                    }
                }
            }
        }

        public void default_event_timer()
        {

            opensim_reserved_CheckForCoopTermination();
            // Die
            llDie();
        }
        #endregion

    }
}
