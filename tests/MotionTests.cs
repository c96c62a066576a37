/*
 * Checks scripts that move objects or their linked parts by starting a region host, feeding it
 * console lines such as touch, wait and collide, and comparing the lines each returns: doors turn
 * open and shut, a swing rocks on a timer, and two builds place parts, animate them on touch and
 * reset.
 */
using System.Linq;
using Xunit;

public class MotionTests
{
    const string Start = "<0.00000, 0.00000, 0.00000, 1.00000>";

    /// <summary>
    /// Quaternions print as &lt;x, y, z, s&gt;: for 029, s = 0.5 = cos 60 and z = -sin 60, a turn
    /// of -120 degrees about z; 047 and 092 turn 40 degrees about y (sin 20 = 0.34202), and 068
    /// turns 120. Only 092 glows, and only while open.
    /// </summary>
    [Theory]
    [InlineData("029", "<0.00000, 0.00000, -0.86603, 0.50000>", "")]
    [InlineData("047", "<0.00000, 0.34202, 0.00000, 0.93969>", "")]
    [InlineData("068", "<0.00000, 0.86603, 0.00000, 0.50000>", "")]
    [InlineData("092", "<0.00000, 0.34202, 0.00000, 0.93969>", "llSetLinkPrimitiveParamsFast(1, [25, -1, 0.100000])")]
    public void Door_swings_open_and_back_to_where_it_started(string script, string open, string glow)
    {
        var host = Region.Start(script);
        Assert.Equal("state closed", host.Transcript.Last());
        var opening = host.Run("touch k1");
        // Each swing takes four llSetRot calls, and only the last must hit the target rotation.
        Assert.Equal(4, opening.Count(l => l.StartsWith("llSetRot(")));
        Assert.Equal(new[] { $"llSetRot({open})", "state open" }, opening.Skip(opening.Count - 2));
        Assert.Equal(glow != "", opening.Contains(glow));
        var closing = host.Run("touch k1");
        Assert.Equal(4, closing.Count(l => l.StartsWith("llSetRot(")));
        Assert.Equal(new[] { $"llSetRot({Start})", "state closed" }, closing.Skip(closing.Count - 2));
        Assert.Equal(glow != "", closing.Contains("llSetLinkPrimitiveParamsFast(1, [25, -1, 0.000000])"));
    }

    [Fact]
    public void Door_opens_at_start_closes_on_the_timer_and_ignores_collisions_while_open()
    {
        const string quarter = "llSetRot(<0.00000, 0.00000, -0.70711, 0.70711>)";
        // Opening turns -90 degrees about z (sin 45 = 0.70711) and arms a three-second timer.
        string[] opens = { "state open", "event state_entry()", "llTriggerSound(\"cb340647-9680-dd5e-49c0-86edfa01b3ac\", 0.500000)", quarter, "llSetTimerEvent(3.000000)" };
        string[] closes = { "state closed", "event state_entry()", "llTriggerSound(\"e7ff1054-003d-d134-66be-207573f2b535\", 0.500000)", $"llSetRot({Start})" };
        var host = Region.Start("051");
        Assert.Equal(opens, host.Transcript.Skip(1));
        Assert.Equal(new[] { "event timer()", "llSetTimerEvent(0.000000)" }.Concat(closes), host.Run("wait 3"));
        Assert.Equal(new[] { "event collision_start(1)" }.Concat(opens), host.Run("collide k1"));
        // A collision while open only logs the event.
        Assert.Equal(new[] { "event collision_start(1)" }, host.Run("collide k1"));
        Assert.Equal(new[] { "event touch_start(1)" }.Concat(closes), host.Run("touch k1"));
        // The open state's timer outlives the change; closed stops it.
        Assert.Equal(new[] { "event timer()", "llSetTimerEvent(0.000000)" }, host.Run("wait 3"));
        Assert.Equal(new[] { "event touch_start(1)" }.Concat(opens), host.Run("touch k1"));
    }

    [Fact]
    public void Swing_turns_seven_degrees_a_tick_and_reverses_at_its_bounds()
    {
        var host = Region.Start("074");
        // A half-second timer means wait 3 gives six ticks.
        Assert.Equal(new[] { "event touch_start(1)", "state swing", "event state_entry()", "llSetTimerEvent(0.500000)" }, host.Run("touch k1"));
        string[] Turns(string wait) => host.Run(wait).Where(l => l.StartsWith("llSetRot(")).ToArray();
        string[] up = Turns("wait 3");
        Assert.Equal(6, up.Length);
        // Six ticks of 7 degrees make 42 degrees about y, with sin 21 = 0.35837.
        Assert.Equal("llSetRot(<0.00000, 0.35837, 0.00000, 0.93358>)", up[5]);
        string[] down = Turns("wait 5");
        Assert.Equal(up[4], down[0]);
        // From 35, ten ticks down reach 35 - 9 x 7 = -28 degrees (sin -14 = -0.24192); the next
        // ten climb back to 42, so -28 and 42 are the turning points.
        Assert.Equal("llSetRot(<0.00000, -0.24192, 0.00000, 0.97030>)", down[9]);
        Assert.Equal(up[5], Turns("wait 5")[9]);
        // A touch stops the swing and keeps the count and direction: the next touch goes on downward.
        Assert.Equal("state default", host.Run("touch k1")[2]);
        Assert.Empty(Turns("wait 1"));
        host.Run("touch k1");
        // The first tick after the restart is 35 degrees, down from the 42 reached before the
        // stop.
        Assert.Equal(up[4], Turns("wait 0.5")[0]);
    }

    [Fact]
    public void Combustion_moves_the_oxygens_in_and_resets()
    {
        var host = Region.Start("030", "link 2 combustione", "link 3 carbon", "link 4 oxygen1", "link 5 oxygen4");
        var layout = host.Transcript.Skip(1).ToList();
        Assert.Equal("llSetLinkPrimitiveParamsFast(4, [6, <7.00000, 0.00000, -1.60000>, 8, <0.00000, 0.00000, 0.00000, 1.00000>])", layout[2]);
        Assert.Equal("llSetLinkPrimitiveParamsFast(5, [6, <5.00000, 0.00000, -1.60000>, 8, <0.00000, 0.00000, 0.00000, 1.00000>])", layout[3]);
        var lines = host.Run("touch k1");
        // The last four such calls are the layout repeated after the reset, so the touch itself
        // makes 60 moves.
        Assert.Equal(60, lines.Count(l => l.StartsWith("llSetLinkPrimitiveParamsFast(")) - 4);
        Assert.Contains("llSetLinkPrimitiveParamsFast(4, [6, <2.10000, 0.00000, -1.60000>, 8, <0.00000, 0.00000, 0.00000, 1.00000>])", lines);
        Assert.Contains("llSetLinkPrimitiveParamsFast(5, [6, <-2.10000, 0.00000, -1.60000>, 8, <0.00000, 0.00000, 0.00000, 1.00000>])", lines);
        // The run ends with a script reset whose state_entry replays the start layout line for
        // line.
        Assert.Equal(new[] { "llResetScript()", "event state_entry()" }.Concat(layout), lines.Skip(lines.Count - 6));
    }

    [Fact]
    public void Pencil_grows_in_fifteen_steps_and_resets()
    {
        var host = Region.Start("100", "link 2 grafitebase", "link 3 esablu", "link 4 esagiallo", "link 5 esarosso", "link 6 matita", "link 7 grafite");
        var rest = host.Transcript.Skip(1).ToList();
        Assert.Equal(6, rest.Count);
        var lines = host.Run("touch k1");
        // Counting stops at the reset, so link 2's re-placement isn't taken for a growth step.
        Assert.Equal(15, lines.TakeWhile(l => l != "llResetScript()").Count(l => l.StartsWith("llSetLinkPrimitiveParamsFast(2,")));
        Assert.Equal("llSetLinkPrimitiveParamsFast(3, [6, <4.41210, -0.30000, -2.24000>, 8, <0.00000, 0.00000, 0.00000, 1.00000>])",
            lines.Last(l => l.StartsWith("llSetLinkPrimitiveParamsFast(3,") && l.Contains("4.41210")));
        Assert.Contains("llSetLinkPrimitiveParamsFast(7, [7, <0.05000, 0.01000, 4.75000>, 6, <-0.82000, 1.20000, -0.02900>, 8, <0.00000, -35.00000, 0.00000, 35.00000>])", lines);
        Assert.Equal(new[] { "llResetScript()", "event state_entry()" }.Concat(rest), lines.Skip(lines.Count - 8));
    }
}
