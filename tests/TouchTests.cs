/*
 * Tests touch-driven scripts: captions, spinners, a light, isotope and atomic-level steppers, glow
 * and an elements display. Each starts a script, touches it or waits on its timer, and compares
 * the printed calls. Several scripts step through named states, and the last touch resets back to
 * the startup lines.
 */
using System.Linq;
using Xunit;

public class TouchTests
{
    const string Blue = "<0.00000, 0.00000, 1.00000>";

    [Theory]
    [InlineData("023", "H2O\\nWater\\nAcqua")]
    [InlineData("028", "CH4\\nMethane\\nMetano")]
    [InlineData("044", "CO2\\nCarbon dioxide\\nAnidride carbonica")]
    [InlineData("071", "Zn\\nZinc\\nZinco")]
    [InlineData("072", "Cu\\nCuprum\\nRame")]
    [InlineData("081", "He\\nHelium\\nElio")]
    [InlineData("085", "Fe2O3\\nFerric Oxide\\nOssido di Ferro")]
    public void Caption_shows_on_touch_and_hides_on_the_timer(string script, string text)
    {
        var host = Region.Start(script);
        // Startup arms a 20 s timer.
        Assert.Equal("llSetTimerEvent(20.000000)", host.Transcript.Last());
        // state("default") from default changes nothing: no state line, no second state_entry.
        Assert.Equal(new[] { "event touch_start(1)", $"llSetText(\"{text}\", {Blue}, 1.000000)" }, host.Run("touch k1"));
        // The timer sets the caption's alpha to 0, hiding it.
        Assert.Equal(new[] { "event timer()", $"llSetText(\"{text}\", {Blue}, 0.000000)" }, host.Run("wait 20"));
    }

    [Theory]
    [InlineData("018", "<0.50000, 0.00000, 0.00000>, 3.141593, 0.300000")]
    [InlineData("026", "<1.00000, 0.00000, 0.00000>, 3.141593, 1.000000")]
    [InlineData("097", "<0.50000, 0.00000, 0.00000>, 3.141593, 0.300000")]
    public void Spinner_spins_on_touch(string script, string spin)
    {
        var lines = Region.Start(script).Run("touch k1");
        // The last two lines are a 3 s timer and the spin; 018 also shows a green caption.
        Assert.Equal(new[] { "llSetTimerEvent(3.000000)", "llTargetOmega(" + spin + ")" }, lines.Skip(lines.Count - 2));
        if (script == "018") Assert.Contains("llSetText(\"Trommel\", <0.00000, 1.00000, 0.00000>, 1.000000)", lines);
    }

    [Fact]
    public void Touch_spins_until_a_second_touch_or_the_timer()
    {
        const string spin = "llTargetOmega(<0.25000, 0.00000, 0.00000>, 2.000000, 0.200000)";
        const string stop = "llTargetOmega(<0.00000, 0.00000, 0.00000>, 2.000000, 0.200000)";
        var host = Region.Start("012");
        var lines = host.Run("touch k1");
        // Caption lines are dropped; the first touch spins and enters evento2, which arms a 20 s
        // timer.
        Assert.Equal(new[] { spin, "state evento2", "event state_entry()", "llSetTimerEvent(20.000000)" }, lines.Where(l => !l.StartsWith("llSetText")).Skip(1));
        lines = host.Run("touch k1");
        // A second touch stops the spin and returns to default.
        Assert.Contains(stop, lines);
        Assert.Equal("state default", lines.Last());
        host.Run("touch k1");
        // The timer set on entering evento2 fires there and stops the spin.
        lines = host.Run("wait 20");
        Assert.Equal(new[] { "event timer()", stop }, lines.Take(2));
        Assert.Equal("state default", lines.Last());
    }

    [Fact]
    public void Light_steps_through_high_medium_low_and_off()
    {
        var host = Region.Start("008");
        // Rule 23 is the point light: on flag, white colour, then intensity, radius and falloff.
        string Light(string on, string rest) => "llSetPrimitiveParams([23, " + on + ", <1.00000, 1.00000, 1.00000>, " + rest + "])";
        Assert.Equal(Light("0", "1.000000, 20.000000, 2.000000"), host.Transcript.Last());
        var steps = new[] {
            ("Light On! High", "onHigh", Light("1", "1.000000, 20.000000, 2.000000")),
            ("Light On! Medium", "onMedium", Light("1", "0.600000, 10.000000, 1.500000")),
            ("Light On! Low", "onLow", Light("1", "0.300000, 5.000000, 1.000000")),
            ("Light Off!", "default", Light("0", "1.000000, 20.000000, 2.000000")) };
        // Each touch says the level and enters the next state, whose state_entry sets the light;
        // from onLow the touch goes back to default and off.
        foreach (var (say, state, light) in steps)
            Assert.Equal(new[] { "event touch_start(1)", $"llSay(0, \"{say}\")", "state " + state, "event state_entry()", light }, host.Run("touch k1"));
    }

    [Fact]
    public void Isotopes_step_through_their_states_and_reset()
    {
        var host = Region.Start("042");
        Assert.Equal("llSetText(\"ISOTOPI\\n\", <0.00000, 1.00000, 1.00000>, 1.000000)", host.Transcript[1]);
        Assert.Equal(5, host.Transcript.Count(l => l.StartsWith("llSetLinkPrimitiveParamsFast(")));
        // Shown reports, for links 4 and 5, 1 when their params call ends with alpha 1.0 and 0
        // otherwise.
        string Shown(System.Collections.Generic.List<string> lines) =>
            string.Join(",", new[] { 4, 5 }.Select(n => lines.Single(l => l.StartsWith($"llSetLinkPrimitiveParamsFast({n},")).EndsWith("1.000000])") ? 1 : 0));
        // Each step names the state, a word the state's llSay contains, and which of links 4 and 5
        // are shown.
        var steps = new[] { ("state0", "Gli isotopi", "0,0"), ("state1", "PROZIO", "0,0"), ("state2", "DEUTERIO", "1,0"), ("state3", "TRIZIO", "1,1") };
        foreach (var (state, word, shown) in steps)
        {
            var lines = host.Run("touch k1");
            Assert.Equal("state " + state, lines[1]);
            Assert.Contains(word, lines.Single(l => l.StartsWith("llSay(0,")));
            Assert.Equal(shown, Shown(lines));
        }
        var reset = host.Run("touch k1");
        // A fifth touch resets, which repeats the title and hides both links again.
        Assert.Equal(new[] { "event touch_start(1)", "llResetScript()", "event state_entry()", host.Transcript[1] }, reset.Take(4));
        Assert.Equal("0,0", Shown(reset));
    }

    [Fact]
    public void Atomic_levels_step_from_hydrogen_to_neon_and_back_to_the_title()
    {
        var host = Region.Start("070");
        string title = host.Transcript[1];
        Assert.Equal("llSetText(\"LIVELLI ATOMICI\\nAtomic levels\", <0.00000, 1.00000, 1.00000>, 1.000000)", title);
        Assert.Equal(13, host.Transcript.Count(l => l.StartsWith("llSetLinkPrimitiveParamsFast(")));
        string[] symbols = { "H", "He", "Li", "Be", "B", "C", "N", "O", "F", "Ne" };
        // Touch n enters state n, shows the element's symbol and atomic number, and says two
        // lines, one stating n protons.
        for (int n = 1; n <= 10; n++)
        {
            var lines = host.Run("touch k1");
            Assert.Equal("state state" + n, lines[1]);
            Assert.Contains($"llSetText(\"{symbols[n - 1]} \\natomic number = {n}\", <0.00000, 1.00000, 1.00000>, 1.000000)", lines);
            Assert.Equal(2, lines.Count(l => l.StartsWith("llSay(0,")));
            Assert.Contains(lines, l => l.Contains($"It has {n} proton"));
        }
        // The eleventh touch resets to the title.
        Assert.Equal(new[] { "event touch_start(1)", "llResetScript()", "event state_entry()", title }, host.Run("touch k1").Take(4));
    }

    [Fact]
    public void Glow_alternates_on_touch()
    {
        var host = Region.Start("105");
        Assert.Equal("llSetLinkPrimitiveParamsFast(1, [25, -1, 0.000000])", host.Transcript.Last());
        // Rule 25 is glow; the two states alternate it between 0 and 0.05.
        Assert.Equal(new[] { "event touch_start(1)", "state mystate", "event state_entry()", "llSetLinkPrimitiveParamsFast(1, [25, -1, 0.050000])" }, host.Run("touch k1"));
        Assert.Equal(new[] { "event touch_start(1)", "state default", "event state_entry()", "llSetLinkPrimitiveParamsFast(1, [25, -1, 0.000000])" }, host.Run("touch k1"));
    }

    [Fact]
    public void Elements_show_on_touch_and_reset_on_the_timer_or_a_touch()
    {
        var host = Region.Start("106");
        // The title and the hidden link (alpha 0) form the startup lines that each reset repeats.
        var start = host.Transcript.Skip(1).ToList();
        Assert.Equal(new[] { "llSetText(\"Elements and compounds\\nclick\", <0.00000, 0.00000, 1.00000>, 1.000000)",
            "llSetLinkPrimitiveParamsFast(1, [18, -1, <1.00000, 1.00000, 1.00000>, 0.000000])" }, start);
        var shown = host.Run("touch k1");
        Assert.Equal(new[] { "event touch_start(1)", "state state1", "event state_entry()", "llSetTimerEvent(10.000000)",
            "llSetText(\"\", <0.00000, 0.00000, 1.00000>, 1.000000)",
            "llSetLinkPrimitiveParamsFast(1, [18, -1, <1.00000, 1.00000, 1.00000>, 1.000000])" }, shown);
        // The reset ends the event: the state("default") after it never runs.
        Assert.Equal(new[] { "event timer()", "llResetScript()", "event state_entry()" }.Concat(start), host.Run("wait 10"));
        host.Run("touch k1");
        // A touch in state1 also resets, and its earlier 10 s timer then prints nothing.
        Assert.Equal(new[] { "event touch_start(1)", "llResetScript()", "event state_entry()" }.Concat(start), host.Run("touch k1"));
        Assert.Empty(host.Run("wait 10"));
    }
}
