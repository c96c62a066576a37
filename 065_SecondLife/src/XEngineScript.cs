/*
 * Runs a script for the whole link set that answers status queries and can stop poses after a
 * delay. In the default state, a link message with number -99 and id "#STATUS" either gets a -98
 * "#ACTIVE" reply carrying the script's name or moves the script to default_start on "#START". In
 * default_start, a "POSEB" message starts a timer of Timeout seconds and "STOP" cancels it. When
 * the timer fires, the script sends -12002 "STOP" to the link set.
 */
using OpenSim.Region.ScriptEngine.Shared;
using LSLInteger = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSLFloat = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSLString = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
namespace SecondLife
{
public partial class XEngineScript :
    OpenSim.Region.ScriptEngine.XEngine.ScriptBase.XEngineScriptBase
{
    /// <summary>
    /// Timer delay in seconds: 3600.0 is one hour.
    /// </summary>
    LSLFloat Timeout;
    LSLString Owner;
    LSLInteger LinkScope_i;

    public XEngineScript(System.Threading.WaitHandle coopSleepHandle) : base (coopSleepHandle)
    {
            Timeout = (LSLFloat)3600.0;
            Owner = (LSLString)"";
            LinkScope_i = LINK_SET;
    }
public void
default_event_link_message(
    LSLInteger sender_number, 
    LSLInteger number, 
    LSLString message, 
    LSLString id)
{
    opensim_reserved_CheckForCoopTermination();
    if ((number != -99 || id != "#STATUS"))
    {
    }
    else 
    
    if ((message == (LSLString)"" || message == llGetScriptName()))
    {
        llMessageLinked(
            (int)LinkScope_i, 
            (LSLInteger)(-98), 
            llGetScriptName(), 
            "#ACTIVE");
    }
    else 
    
    if (message == "#START")
    {
        state("default_start");
    }
    else 
    
    {
    }
}

public void
default_start_event_state_entry()
{
    opensim_reserved_CheckForCoopTermination();
    Owner = llGetOwner();
}

public void
default_start_event_link_message(
    LSLInteger sender, 
    LSLInteger num, 
    LSLString str, 
    LSLString id)
{
    opensim_reserved_CheckForCoopTermination();
    if (str == "PRIMTOUCH")
    {
    }
    else 
    
    if ((num == 0 && str == "POSEB"))
    {
        llSetTimerEvent((double)Timeout);
    }
    else 
    
    if ((num == 1 && str == "STOP"))
    {
        llSetTimerEvent(0.0);
    }
}


public void
default_start_event_timer()
{
    opensim_reserved_CheckForCoopTermination();
    llMessageLinked(
        (int)LinkScope_i, 
        (LSLInteger)(-12002), 
        "STOP", 
        "");
    // Clearing the timer makes it fire once, so "STOP" is sent only once for each "POSEB".
    llSetTimerEvent(0.0);
}


public void
default_start_event_changed(
    LSLInteger change)
{
    opensim_reserved_CheckForCoopTermination();
    // Owner is recorded on entering this state. Comparing it with the current owner means the
    // script turns itself off only when the owner really changes.
    if (((change & CHANGED_OWNER)!=0) && llGetOwner() != Owner)
    {
        Owner = llGetOwner();
        llSetScriptState(llGetScriptName(), FALSE);
    }
}
}
}
