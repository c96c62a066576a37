/*
 * Tests cover teleporters, sit-target teleporters and chair rezzers. Each is started with agent,
 * pos, rot or item lines and then touched, sat on, moved or reset. The expected calls are checked
 * in order.
 */
using System.Linq;
using Xunit;

public class TeleportTests
{
    [Theory]
    [InlineData("005", "Plastica", "<188.00000, 152.00000, 22.00000>")]
    [InlineData("009", "Sandbox", "<106.00000, 122.00000, 1011.00000>")]
    [InlineData("011", "Chimica", "<208.00000, 129.00000, 26.00000>")]
    [InlineData("013", "Training", "<125.00000, 153.00000, 22.00000>")]
    public void Touch_teleports_each_avatar_once_until_the_timer_clears(string script, string place, string landing)
    {
        var host = Region.Start(script, "agent k1 Alice", "agent k2 Bob");
        Assert.Equal($"llSetText(\"{place}\", <1.00000, 1.00000, 1.00000>, 1.000000)", host.Transcript.Last());
        // The lines one touch prints: a message to the toucher, the teleport to the named region
        // and landing point, and a 3 s timer.
        string[] Sent(string who) => new[] { "event touch_start(1)",
            $"llInstantMessage(\"{who}\", \"Teleporting you to : {place}\")",
            $"osTeleportAgent(\"{who}\", \"{place}\", {landing}, <1.00000, 1.00000, 1.00000>)",
            "llSetTimerEvent(3.000000)" };
        Assert.Equal(Sent("k1"), host.Run("touch k1"));
        // The same avatar touching again before the timer fires is ignored, while a different
        // avatar is still sent.
        Assert.Equal(new[] { "event touch_start(1)" }, host.Run("touch k1"));
        Assert.Equal(Sent("k2"), host.Run("touch k2"));
        // The timer clears the list of sent avatars and stops itself, so k2 can be sent again.
        Assert.Equal(new[] { "event timer()", "llSetTimerEvent(0.000000)" }, host.Run("wait 3"));
        Assert.Equal(Sent("k2"), host.Run("touch k2"));
        foreach (string reset in new[] { "changed 128", "rez 0" })
        {
            // A region change (changed 128) or a rez resets the script, which also clears the
            // list.
            Assert.Equal("llResetScript()", host.Run(reset)[1]);
            Assert.Equal(Sent("k2"), host.Run("touch k2"));
        }
    }

    [Theory]
    [InlineData("010", "<52,145,22>", "<50,140,20>", "<0,0,0,1>", "<2.00000, 5.00000, 2.00000>")]
    [InlineData("020", "<191,73,32>", "<190,70,30>", "<0,0,1,0>", "<-1.00000, -3.00000, 2.00000>")]
    [InlineData("080", "<76,214,22>", "<70,214,20>", "<0,0,0,1>", "<6.00000, 0.00000, 2.00000>")]
    [InlineData("094", "<158,192,22>", "<150,190,20>", "<0,0,0,1>", "<8.00000, 2.00000, 2.00000>")]
    [InlineData("104", "<58,135,22>", "<50,135,20>", "<1,0,0,0>", "<8.00000, 0.00000, -2.00000>")]
    public void Sit_target_points_at_the_destination_and_a_sitter_is_unseated(string script, string destination, string pos, string rot, string offset)
    {
        // The sit offset is the destination minus the position, turned into the object's frame:
        // for 020, <191,73,32> - <190,70,30> = <1,3,2>, and a half turn about z gives <-1,-3,2>.
        var host = Region.Start(script, "pos " + pos, "rot " + rot);
        string[] aim = { $"llSitTarget({offset}, <0.00000, 0.00000, 0.00000, 1.00000>)", "llSetSitText(\"Teleport\")",
            "llSetText(\"\", <1.00000, 1.00000, 1.00000>, 1.000000)" };
        Assert.Equal(aim, host.Transcript.Skip(1));
        // Sitting unseats the avatar at once and the target is set again.
        Assert.Equal(new[] { "event changed(32)", "llUnSit(\"k1\")" }.Concat(aim), host.Run("sit k1").Take(5));
        // Moved onto the destination and turned back, the object aims at itself.
        Assert.Equal("llSitTarget(<0.00000, 0.00000, 0.00000>, <0.00000, 0.00000, 0.00000, 1.00000>)",
            host.Run("pos " + destination, "rot <0,0,0,1>", "rez 0")[1]);
    }

    [Theory]
    [InlineData("058", "<128.00000, 129.00000, 20.00000>", "<0.00000, 90.00000, 90.00000, 1.00000>")]
    [InlineData("075", "<128.00000, 129.15000, 20.00000>", "<45.00000, 0.00000, 90.00000, 1.00000>")]
    [InlineData("078", "<128.00000, 129.15000, 20.00000>", "<0.00000, 0.00000, 0.00000, 1.00000>")]
    public void Touch_rezzes_the_chair(string script, string position, string rotation)
    {
        var host = Region.Start(script, "item object Chair");
        // A touch rezzes Chair at a fixed place with no velocity, this rotation and start
        // parameter 0.
        Assert.Equal(new[] { "event touch_start(1)", $"llRezObject(\"Chair\", {position}, <0.00000, 0.00000, 0.00000>, {rotation}, 0)" },
            host.Run("touch k1"));
    }
}
