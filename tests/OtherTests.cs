/*
 * Checks scripts that give inventory, answer chat or linked messages, follow the sun and run
 * timers, by feeding console lines to a region host and comparing the transcript lines it returns;
 * the sun test instead runs the host against the clock on a second thread.
 */
using OpenSim.Region.ScriptEngine.XEngine;
using System.Linq;
using System.Threading;
using Xunit;

public class OtherTests
{
    [Fact]
    public void Giver_offers_its_whole_inventory_to_each_toucher()
    {
        var host = Region.Start("035", "item notecard Info", "item object Gift");
        Assert.Equal(new[] { "event touch_start(2)",
            "llGiveInventoryList(\"k1\", \"Object\", [\"035_SecondLife\", \"Gift\", \"Info\"])",
            "llGiveInventoryList(\"k2\", \"Object\", [\"035_SecondLife\", \"Gift\", \"Info\"])" }, host.Run("touch k1 k2"));
        // The texture isn't given until a changed(1) event, so the script keeps a list built
        // earlier and rebuilds it only on an inventory change.
        host.Run("item texture Wood");
        Assert.Equal("llGiveInventoryList(\"k1\", \"Object\", [\"035_SecondLife\", \"Gift\", \"Info\"])", host.Run("touch k1").Last());
        Assert.Equal("llGiveInventoryList(\"k1\", \"Object\", [\"035_SecondLife\", \"Gift\", \"Info\", \"Wood\"])", host.Run("changed 1", "touch k1").Last());
    }

    [Theory]
    [InlineData("037", "item notecard Info", "Info")]
    [InlineData("089", "item object Gift", "Gift")]
    public void Giver_gives_its_item_to_the_first_toucher(string script, string item, string name)
    {
        Assert.Equal(new[] { "event touch_start(2)", $"llGiveInventory(\"k1\", \"{name}\")" }, Region.Start(script, item).Run("touch k1 k2"));
    }

    [Fact]
    public void Kit_gives_its_copyable_items_but_itself_and_names_the_rest()
    {
        // The trailing 0 leaves the notecard without copy permission, so it is named in a warning
        // and kept out of the list, as is the script.
        var host = Region.Start("048", "owner k0 Olive", "name Kit", "item object Body", "item notecard Readme 0");
        var lines = host.Run("touch k1");
        Assert.Contains("llSay(0, \"Cannot give asset \\\"Readme\\\", it lacks copy permission\")", lines);
        Assert.Equal("llGiveInventoryList(\"k1\", \"Kit\", [\"Body\"])", lines[lines.Count - 3]);
        Assert.StartsWith("llInstantMessage(\"k1\", \" The Kit by Ivy Stone", lines[lines.Count - 2]);
        Assert.Equal("llResetScript()", lines.Last());
        lines = host.Run("touch k0");
        Assert.StartsWith("llOwnerSay(\" The Kit by Ivy Stone", lines[lines.Count - 2]);
        // With empty contents the script says so and resets; Skip(3) leaves those two last lines.
        Assert.Equal(new[] { "llSay(0, \"Nothing in Contents.\")", "llResetScript()" }, Region.Start("048").Run("touch k1").Skip(3));
    }

    [Fact]
    public void Build_helper_reports_its_offset_on_its_channel_and_dies()
    {
        var host = Region.Start("016", "agent k1 Alice");
        // Start parameter 0 sets no listener or timer; 7 becomes the listen channel with a
        // 180-second timer.
        Assert.Equal(new[] { "event on_rez(0)" }, host.Run("rez 0", "wait 200"));
        host = Region.Start("016", "agent k1 Alice");
        Assert.Equal(new[] { "event on_rez(7)", "llListen(7, \"\", \"00000000-0000-0000-0000-000000000000\", \"\")", "llSetTimerEvent(180.000000)" }, host.Run("rez 7"));
        Assert.Empty(host.Run("pos <130,128,20>", "say 0 k1 SAVE", "say 8 k1 SAVE"));
        // The first SAVE reports <2, 0, 0>; a repeat with no move in between reports zero.
        Assert.Equal("llSay(7, \"<2.00000, 0.00000, 0.00000>/<0.00000, 0.00000, 0.00000, 1.00000>\")", host.Run("say 7 k1 SAVE").Last());
        Assert.Equal("llSay(7, \"<0.00000, 0.00000, 0.00000>/<0.00000, 0.00000, 0.00000, 1.00000>\")", host.Run("say 7 k1 SAVE").Last());
        // LIVE swaps the 180-second timer for 300: wait 299 passes second 180 silently, and second
        // 300 fires the timer that kills the object.
        Assert.Equal("llSetTimerEvent(300.000000)", host.Run("say 7 k1 LIVE").Last());
        Assert.Empty(host.Run("wait 299"));
        Assert.Equal(new[] { "event timer()", "llDie()" }, host.Run("wait 1"));
        Assert.Empty(host.Run("say 7 k1 SAVE", "wait 300"));
        host = Region.Start("016");
        Assert.Equal("llDie()", host.Run("rez 7", "say 7 k1 DIE").Last());
    }

    static System.Collections.Generic.List<string> RunFor(int milliseconds, ScriptHost host)
    {
        // Start runs on its own thread so this one can call Stop after the wall-clock delay; Join
        // lets it finish before Transcript is read.
        var run = new Thread(host.Start);
        run.Start();
        Thread.Sleep(milliseconds);
        host.Stop();
        run.Join();
        return host.Transcript;
    }

    [Fact]
    public void Night_sounds_play_by_night_and_stay_silent_by_day()
    {
        var night = RunFor(2500, Region.Load("036", "item sound Owl", "sun <0,0,-1>"));
        // A sun with negative z is night: noisy plays the sound at full volume, then silent
        // follows.
        Assert.Equal(new[] { "state noisy", "event state_entry()", "llPlaySound(\"Owl\", 1.000000)", "state silent" }, night.Skip(1).Take(4));
        var day = RunFor(2500, Region.Load("036", "item sound Owl", "sun <0,0,1>"));
        Assert.DoesNotContain(day, l => l.StartsWith("llPlaySound("));
        Assert.Equal("state silent", day[3]);
        // Without a sound item the night path goes from noisy back to default.
        var empty = RunFor(2500, Region.Load("036", "sun <0,0,-1>"));
        Assert.Equal(new[] { "state noisy", "event state_entry()", "state default", "event state_entry()" }, empty.Skip(1).Take(4));
    }

    [Fact]
    public void Idle_timer_answers_status_arms_stops_and_disables_on_a_new_owner()
    {
        var host = Region.Start("065");
        // STATUS on -99 is answered on -98 with #ACTIVE; a #START string moves the script to
        // default_start.
        Assert.Equal("llMessageLinked(-1, -98, \"065_SecondLife\", \"#ACTIVE\")", host.Run("link_message 2 -99 \"\" \"#STATUS\"")[1]);
        Assert.Equal(new[] { "state default_start", "event state_entry()" }, host.Run("link_message 2 -99 \"#START\" \"#STATUS\"").Skip(1));
        Assert.Equal("llSetTimerEvent(3600.000000)", host.Run("link_message 2 0 \"POSEB\" \"\"").Last());
        Assert.Equal(new[] { "event timer()", "llMessageLinked(-1, -12002, \"STOP\", \"\")", "llSetTimerEvent(0.000000)" }, host.Run("wait 3600").Take(3));
        host.Run("link_message 2 0 \"POSEB\" \"\"");
        // A STOP message disarms the timer, so the next hour stays quiet.
        Assert.Equal("llSetTimerEvent(0.000000)", host.Run("link_message 2 1 \"STOP\" \"\"").Last());
        Assert.Empty(host.Run("wait 3600"));
        // 128 is an owner change: with the same owner only the event is logged, while a new owner
        // gets the script switched off, after which link messages give nothing.
        Assert.Equal(new[] { "event changed(128)" }, host.Run("changed 128"));
        Assert.Equal("llSetScriptState(\"065_SecondLife\", 0)", host.Run("owner k2 Bob", "changed 128").Last());
        Assert.Empty(host.Run("link_message 2 0 \"POSEB\" \"\""));
    }

    [Fact]
    public void Candle_blows_out_and_relights_on_its_words_only()
    {
        var host = Region.Start("098");
        Assert.Equal(new[] { "llSetStatus(16, 1)", "llSetTexture(\"lit_texture\", -1)", "llListen(0, \"\", \"\", \"blow\")", "llListen(0, \"\", \"\", \"light\")" },
            host.Transcript.Skip(1));
        Assert.Equal("llSetTexture(\"alpha\", -1)", host.Run("say 0 k1 blow").Last());
        // Other words, or the right word on channel 1, change nothing.
        Assert.Empty(host.Run("say 0 k1 hello", "say 1 k1 light"));
        Assert.Equal("llSetTexture(\"lit_texture\", -1)", host.Run("say 0 k1 light").Last());
        host.Run("say 0 k1 blow");
        // A touch also relights the candle.
        Assert.Equal("llSetTexture(\"lit_texture\", -1)", host.Run("touch k1").Last());
    }
}
