/*
 * Tests for seats, pose balls, a dance ball, a music stand and a worn animator start each script
 * with item, agent, sittarget or notecard lines, then drive it with sit, grant, stand, touch,
 * chat, link-message and wait lines. Most follow one cycle: sitting raises changed(32) and a
 * request for permission 16, the grant stops "sit" and starts the item animation, and standing
 * stops it again. Pose-ball tests also check how notecard lines set the sit target, listen
 * channel, sit text and title, and fall back to defaults.
 */
using System.Linq;
using Xunit;

public class SittingTests
{
    /// <summary>
    /// The target that scripts 027 and 045 set at startup and after a reset: 0.3 m up with no turn.
    /// </summary>
    const string SitTarget = "llSitTarget(<0.00000, 0.00000, 0.30000>, <0.00000, 0.00000, 0.00000, 1.00000>)";

    [Fact]
    public void Seat_plays_its_animation_for_a_sitter_who_grants_permission()
    {
        var host = Region.Start("025", "item animation Dance", "sittarget <0,0,0.5> <0,0,0,1>");
        // Both sitting and standing raise changed(32); the permission request goes to the sitter
        // k1.
        Assert.Equal(new[] { "event changed(32)", "llRequestPermissions(\"k1\", 16)" }, host.Run("sit k1"));
        Assert.Equal(new[] { "event run_time_permissions(16)", "llStopAnimation(\"sit\")", "llStartAnimation(\"Dance\")" }, host.Run("grant 16"));
        Assert.Equal(new[] { "event changed(32)", "llStopAnimation(\"Dance\")" }, host.Run("stand"));
        // With no animation nobody is asked, so a grant delivers nothing.
        Assert.Equal(new[] { "event changed(32)", "event changed(32)" },
            Region.Start("025", "sittarget <0,0,0.5> <0,0,0,1>").Run("sit k1", "grant 16", "stand"));
    }

    [Fact]
    public void Pose_seat_hides_on_chat_and_while_sat_on()
    {
        var host = Region.Start("027", "item animation Dance", "agent k1 Alice");
        Assert.Equal(SitTarget, host.Transcript[1]);
        Assert.Equal("llListen(0, \"\", \"\", \"\")", host.Transcript.Last());
        // Chat on channel 0 hides the seat and passes "hide" to every link (-1) with a null key.
        var hide = host.Run("say 0 k1 hide");
        Assert.Equal(new[] { "event listen(0, \"Alice\", \"k1\", \"hide\")", "llSetAlpha(0.000000, -1)" }, hide.Take(2));
        Assert.Contains("llMessageLinked(-1, 0, \"hide\", \"00000000-0000-0000-0000-000000000000\")", hide);
        Assert.Equal("llSetAlpha(1.000000, -1)", host.Run("say 0 k1 show")[1]);
        Assert.Equal(new[] { "event changed(32)", "llRequestPermissions(\"k1\", 16)" }, host.Run("sit k1"));
        // Once the animation starts, the seat also hides itself while occupied, and standing shows
        // it again.
        Assert.Equal(new[] { "event run_time_permissions(16)", "llStopAnimation(\"sit\")", "llStartAnimation(\"Dance\")", "llSetAlpha(0.000000, -1)" }, host.Run("grant 16").Take(4));
        Assert.Equal(new[] { "event changed(32)", "llStopAnimation(\"Dance\")", "llSetAlpha(1.000000, -1)" }, host.Run("stand").Take(3));
    }

    [Fact]
    public void Dance_ball_waits_for_its_partner_then_cycles_the_dances()
    {
        // The ball hides on sit and tells the link set it holds the female side with FEM.
        var host = Region.Start("033", "agent k1 Alice");
        var sit = host.Run("sit k1");
        Assert.Equal(new[] { "event changed(32)", "llRequestPermissions(\"k1\", 16)" }, sit.Take(2));
        Assert.Contains("llSetAlpha(0.000000, -1)", sit);
        Assert.Contains("llMessageLinked(-1, 1, \"FEM\", \"BALL\")", sit);
        Assert.Equal(new[] { "event run_time_permissions(16)", "llStartAnimation(\"underyourspell-f-wait\")" }, host.Run("grant 16").Take(2));
        // The partner's MAL message arms a 0.01 s timer, so the dance starts on the next tick
        // rather than inside the link message.
        Assert.Equal("llSetTimerEvent(0.010000)", host.Run("link_message 2 1 \"MAL\" \"BALL\"").Last());
        // Each timer tick starts the next dance and rearms 30 s: wait-f, then underyourspell2-f,
        // then underyourspell-f.
        Assert.Equal(new[] { "event timer()", "llStartAnimation(\"underyourspell2-f\")", "llSetTimerEvent(30.000000)" }, host.Run("wait 0.01"));
        Assert.Equal("llStartAnimation(\"underyourspell-f\")", host.Run("wait 30")[1]);
        var stand = host.Run("stand");
        Assert.Contains("llSetText(\"DANCE-F\", <1.00000, 1.00000, 1.00000>, 1.000000)", stand);
        // Standing stops all three animations in this order, restores the floating text and clears
        // the timer, so a later wait prints nothing.
        Assert.Equal(new[] { "underyourspell-f-wait", "underyourspell2-f", "underyourspell-f" },
            stand.Where(l => l.StartsWith("llStopAnimation(")).Select(l => l.Split('"')[1]));
        Assert.Equal("llSetTimerEvent(0.000000)", stand.Last());
        Assert.Empty(host.Run("wait 30"));
    }

    [Fact]
    public void Music_stand_hides_and_plays_its_animation_while_sat_on()
    {
        var host = Region.Start("045", "item animation Song", "agent k1 Alice");
        Assert.Equal(SitTarget, host.Transcript[1]);
        // Each touch toggles the stand between hidden and shown.
        Assert.Equal("llSetAlpha(0.000000, -1)", host.Run("touch k1").Last());
        Assert.Equal("llSetAlpha(1.000000, -1)", host.Run("touch k1").Last());
        Assert.Equal("llRequestPermissions(\"k1\", 16)", host.Run("sit k1").Last());
        Assert.Equal(new[] { "event run_time_permissions(16)", "llStopAnimation(\"sit\")", "llStartAnimation(\"Song\")" }, host.Run("grant 16").Take(3));
        Assert.Equal(new[] { "event changed(32)", "llStopAnimation(\"Song\")" }, host.Run("stand").Take(2));
        // An inventory change (changed 1) resets the script, and state_entry sets the same sit
        // target again.
        Assert.Equal(new[] { "event changed(1)", "llResetScript()", "event state_entry()", SitTarget }, host.Run("changed 1").Take(4));
    }

    [Fact]
    public void Music_stand_without_an_animation_tells_the_owner_and_uses_sit()
    {
        var host = Region.Start("045");
        // The third startup line tells the owner no animation was found; the grant then falls back
        // to "sit".
        Assert.Equal("llOwnerSay(\"Error: No animation\")", host.Transcript[2]);
        host.Run("sit k1");
        Assert.Equal("llStartAnimation(\"sit\")", host.Run("grant 16")[2]);
    }

    [Fact]
    public void Worn_animator_plays_only_while_attached()
    {
        var host = Region.Start("077", "owner k0 Olive", "item animation Wave");
        Assert.Equal("llRequestPermissions(\"k0\", 16)", host.Transcript.Last());
        // A grant while not attached starts nothing.
        Assert.Equal(new[] { "event run_time_permissions(16)" }, host.Run("grant 16"));
        host.Run("attach k0");
        Assert.Equal(new[] { "event run_time_permissions(16)", "llStartAnimation(\"Wave\")" }, host.Run("grant 16"));
        // Detaching raises attach with a null key and stops the animation; rezzing asks the owner
        // again.
        Assert.Equal(new[] { "event attach(\"00000000-0000-0000-0000-000000000000\")", "llStopAnimation(\"Wave\")" }, host.Run("detach"));
        Assert.Equal("llRequestPermissions(\"k0\", 16)", host.Run("rez 0").Last());
    }

    /// <summary>
    /// The notecard name is quoted because it holds spaces.
    /// </summary>
    const string Card = "\"Pose ball - CONFIGURATION\"";

    [Fact]
    public void Pose_ball_applies_its_notecard()
    {
        // The semicolon line is a comment; title, offset, voice and sit_button each set one
        // property, and voice: yes opens the channel 1 listen.
        var host = Region.Start("099", "item animation Pose1", "item notecard " + Card, "agent k1 Alice",
            $"line {Card} ; a comment", $"line {Card} title: My Pose", $"line {Card} offset: <0,0,1>",
            $"line {Card} voice: yes", $"line {Card} sit_button: Relax");
        // Event lines and the first two calls are dropped, leaving the effects of the notecard in
        // the order they are applied.
        var calls = host.Transcript.Where(l => !l.StartsWith("event")).Skip(2);
        Assert.Equal(new[] { "llSitTarget(<0.00000, 0.00000, 1.00000>, <0.00000, 0.00000, 0.00000, 1.00000>)",
            "llListen(1, \"\", \"\", \"\")", "llSetSitText(\"Relax\")", "llSetText(\"My Pose\", <1.00000, 1.00000, 1.00000>, 1.000000)" }, calls);
        Assert.StartsWith("llSay(0, \"Alice, say '/1 Hide'", host.Run("touch k1")[1]);
        // Both "Hide" and "show" are accepted on channel 1, regardless of case.
        Assert.Equal("llSetAlpha(0.000000, -1)", host.Run("say 1 k1 Hide").Last());
        Assert.Equal("llSetAlpha(1.000000, -1)", host.Run("say 1 k1 show").Last());
        // Skip(4) passes the sit and request lines, so the grant's lines are checked alone.
        Assert.Equal(new[] { "event run_time_permissions(16)", "llStopAnimation(\"sit\")", "llStartAnimation(\"Pose1\")", "llSetAlpha(0.000000, -1)" },
            host.Run("sit k1", "grant 16").Skip(4).Take(4));
        Assert.Equal("llSetText(\"My Pose\", <1.00000, 1.00000, 1.00000>, 1.000000)", host.Run("stand").Last());
    }

    [Fact]
    public void Pose_ball_rejects_an_offset_without_angle_brackets()
    {
        // An offset without angle brackets is reported in chat, and the default 0.5 m target is
        // used instead.
        var host = Region.Start("099", "item notecard " + Card, $"line {Card} offset: 0,0,1");
        Assert.Equal(new[] { "llSay(0, \"Error: The numbers in the offset value lack the '<' and '>' signs. (Should be something like <3,1,6> )\")",
            "llSitTarget(<0.00000, 0.00000, 0.50000>, <0.00000, 0.00000, 0.00000, 1.00000>)" },
            host.Transcript.SkipWhile(l => !l.StartsWith("llSay(")).Take(2));
    }

    [Fact]
    public void Pose_ball_without_notecard_or_animation_uses_its_defaults()
    {
        var host = Region.Start("099");
        Assert.Equal(new[] { "llWhisper(0, \"Error: No animation found. Cannot pose.\")", "llSetSitText(\"Sit Here\")",
            "llSetText(\"Pose\", <1.00000, 1.00000, 1.00000>, 1.000000)" }, host.Transcript.Skip(3));
        // Index 6 of the sit-and-grant slice is the start call, which falls back to "sit".
        Assert.Equal("llStartAnimation(\"sit\")", host.Run("sit k1", "grant 16")[6]);
        // Standing shows the ball again, so the next touch hides it.
        Assert.Equal("llSetAlpha(0.000000, -1)", host.Run("stand", "touch k1").Last());
        // An empty notecard answers past its end at once: the reading ends and the title shows.
        Assert.Equal("llSetText(\"Pose\", <1.00000, 1.00000, 1.00000>, 1.000000)",
            Region.Start("099", "item animation Lotus", "item notecard " + Card).Transcript.Last());
    }

    [Fact]
    public void Pose_ball_link_message_99_hide_keeps_it_hidden_after_a_stand()
    {
        // Link number 99 with "hide" clears the title and hides the ball, and a later stand does
        // not show it again.
        var host = Region.Start("099");
        Assert.Equal(new[] { "event link_message(2, 99, \"hide\", \"\")", "llSetText(\"\", <1.00000, 1.00000, 1.00000>, 1.000000)", "llSetAlpha(0.000000, -1)" },
            host.Run("link_message 2 99 \"hide\" \"\""));
        host.Run("sit k1", "grant 16");
        Assert.Equal(new[] { "event changed(32)", "llStopAnimation(\"sit\")" }, host.Run("stand"));
        Assert.Equal(new[] { "event link_message(2, 99, \"show\", \"\")", "llSetText(\"Pose\", <1.00000, 1.00000, 1.00000>, 1.000000)", "llSetAlpha(1.000000, -1)" },
            host.Run("link_message 2 99 \"show\" \"\""));
    }
}
