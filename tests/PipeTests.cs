/*
 * Tests drive script 096 through a Region host: each test rezzes a piece holding PipeMaker, feeds
 * it chat, change and move lines through Run, and checks the transcript slice each call returns.
 * Piece applies the object lines, starts the script and then runs the rez line. With start
 * parameter 0 the piece enters configure state and talks to its owner by dialog. With a nonzero
 * parameter it listens on that channel for geometry. Dialog and Geometry pull the dialog text and
 * the last said geometry string out of a slice. The last test chains two hosts by passing the
 * channel and geometry from one to the other.
 */
using System.Linq;
using System.Text.RegularExpressions;
using OpenSim.Region.ScriptEngine.XEngine;
using Xunit;

public class PipeTests
{
    /// <summary>A piece holding PipeMaker, rezzed with the given start parameter.</summary>
    static ScriptHost Piece(string rez, params string[] lines)
    {
        // The owner line makes k0 the owner, which the configure listen filters on, and PipeMaker
        // is the item llRezObject rezzes; extra lines such as pos, rot or scale are applied before
        // Start, while the rez line runs only after it.
        var host = Region.Start("096", new[] { "owner k0 Olive", "item object PipeMaker" }.Concat(lines).ToArray());
        host.Run(rez);
        return host;
    }

    /// <summary>
    /// Single throws unless the slice holds exactly one llDialog call; splitting on quotes leaves
    /// the key at index 1 and the message, the second quoted argument, at index 3.
    /// </summary>
    static string Dialog(System.Collections.Generic.List<string> lines) => lines.Single(l => l.StartsWith("llDialog(")).Split('"')[3];

    /// <summary>
    /// The last llSay in the slice is used, and the regex strips its channel and outer quotes so
    /// only the comma-separated geometry remains.
    /// </summary>
    static string Geometry(System.Collections.Generic.List<string> lines) =>
        Regex.Match(lines.Last(l => l.StartsWith("llSay(")), "^llSay\\((\\d+), \"(.*)\"\\)$").Groups[2].Value;

    [Fact]
    public void Piece_rezzed_by_hand_configures_and_rezzes_the_next_one()
    {
        var lines = Piece("rez 0").Transcript;
        Assert.Equal(new[] { "event on_rez(0)", "llSetColor(<1.00000, 1.00000, 1.00000>, -1)", "state configure", "event state_entry()",
            "llListen(1, \"\", \"k0\", \"\")" }, lines.Take(5));
        Assert.Equal("Straight piece\\n\\nlength = 1.000000 meters", Dialog(lines));
        // The next piece is rezzed at this piece's own position with no velocity and no turn; the
        // captured start parameter is the channel it will listen on.
        Match rez = Regex.Match(lines[6], "^llRezObject\\(\"PipeMaker\", <128.00000, 128.00000, 20.00000>, <0.00000, 0.00000, 0.00000>, <0.00000, 0.00000, 0.00000, 1.00000>, (\\d+)\\)$");
        Assert.True(rez.Success, lines[6]);
        int channel = int.Parse(rez.Groups[1].Value);
        Assert.InRange(channel, 10000, 1009999);
        // The geometry is said right after the rez, on the same channel, so the new piece hears
        // its shape, position, rotation and scale.
        Assert.Equal($"llSay({channel}, \"CYLINDER,<128.00000, 128.00000, 20.75000>,<0.00000, 0.00000, 0.00000, 1.00000>,<0.50000, 0.50000, 1.00000>,0.000000\")", lines[7]);
        Assert.Equal("event object_rez(\"00000000-0000-0000-0000-000000000010\")", lines[8]);
        // Handing over PipeMaker lets the new piece rez a further one in turn.
        Assert.Equal("llGiveInventory(\"00000000-0000-0000-0000-000000000010\", \"PipeMaker\")", lines[9]);
    }

    [Fact]
    public void Owner_answers_reshape_the_piece_until_next()
    {
        var host = Piece("rez 0");
        string Say(string word) => Dialog(host.Run($"say 1 k0 \"{word}\""));
        // Each + or - steps the length: 1.0 goes to 1.1, and two length--- answers take it to 0.1
        // and then to 0.01 rather than below zero.
        Assert.Equal("Straight piece\\n\\nlength = 1.100000 meters", Say("length+"));
        Assert.Equal("Straight piece\\n\\nlength = 0.100000 meters", Say("length---"));
        Assert.Equal("Straight piece\\n\\nlength = 0.010000 meters", Say("length---"));
        var curve = host.Run("say 1 k0 curve");
        Assert.Equal("Curve piece\\n\\nradius = 1.000000 meters\\narc = 90.000000 degrees\\ntilt = 0.000000 degrees", Dialog(curve));
        Assert.StartsWith("TORUS,", Geometry(curve));
        Assert.Equal("Curve piece\\n\\nradius = 1.041667 meters\\narc = 90.000000 degrees\\ntilt = 0.000000 degrees", Say("radius+"));
        Assert.Equal("Curve piece\\n\\nradius = 1.041667 meters\\narc = 126.000000 degrees\\ntilt = 0.000000 degrees", Say("arc++"));
        Assert.Equal("Curve piece\\n\\nradius = 1.041667 meters\\narc = 126.000000 degrees\\ntilt = -15.000000 degrees", Say("tilt-"));
        // A word followed by a number sets the value directly and sends no dialog, yet the
        // geometry is still said: radius 2 gives ring scale <0.5, 4, 4>.
        var typed = host.Run("say 1 k0 \"radius 2\"");
        Assert.DoesNotContain(typed, l => l.StartsWith("llDialog("));
        Assert.Contains(",<0.50000, 4.00000, 4.00000>,", Geometry(typed));
        Assert.StartsWith("Straight piece", Say("straight"));
        var reset = host.Run("say 1 k0 reset");
        Assert.StartsWith("llRezObject(\"PipeMaker\",", reset[1]);
        Assert.Equal("Straight piece\\n\\nlength = 1.000000 meters", Dialog(reset));
        // next ends configuring: DONE is said on the child's channel and the script removes itself
        // from inventory, so later input prints nothing.
        var next = host.Run("say 1 k0 next");
        Assert.Equal(new[] { "llRemoveInventory(\"096_SecondLife\")" }, next.Skip(next.Count - 1));
        Assert.EndsWith(", \"DONE\")", next[1]);
        Assert.Empty(host.Run("say 1 k0 curve", "touch k0"));
    }

    [Fact]
    public void Unknown_dialog_word_changes_nothing()
    {
        Assert.Equal(new[] { "event listen(1, \"Olive\", \"k0\", \"hello\")" }, Piece("rez 0").Run("say 1 k0 hello"));
    }

    [Fact]
    public void Piece_rezzed_by_another_takes_the_geometry_it_hears()
    {
        // A piece rezzed with a nonzero parameter listens on that channel to anyone and turns red
        // until it hears DONE.
        var host = Piece("rez 12345");
        Assert.Equal(new[] { "event on_rez(12345)", "llListen(12345, \"\", \"\", \"\")", "llSetColor(<1.00000, 0.00000, 0.00000>, -1)" }, host.Transcript);
        // Chat on any other channel is ignored.
        Assert.Empty(host.Run("say 54321 k1 \"CYLINDER,<1,2,3>,<0,0,0,1>,<0.5,0.5,2>,0.0\""));
        host.Run("say 12345 k1 \"CYLINDER,<1,2,3>,<0,0,0,1>,<0.5,0.5,2>,0.0\"");
        Assert.Equal(("<1.00000, 2.00000, 3.00000>", "<0.00000, 0.00000, 0.00000, 1.00000>", "<0.50000, 0.50000, 2.00000>", "1"),
            (host.Position.ToString(), host.Rotation.ToString(), host.Scale.ToString(), host.Shape[0].ToString()));
        // A TORUS line carries more fields, and the resulting shape has 12 parameters with type 4,
        // against type 1 for CYLINDER.
        host.Run("say 12345 k1 \"TORUS,<1,2,4>,<0,0,0.70711,0.70711>,<0.5,2,2>,<0,0.25,0>,0.0,<1,0.25,0>\"");
        Assert.Equal(("<1.00000, 2.00000, 4.00000>", "4", 12), (host.Position.ToString(), host.Shape[0].ToString(), host.Shape.Length));
        Assert.Equal(new[] { "llSetColor(<1.00000, 1.00000, 1.00000>, -1)", "state configure" }, host.Run("say 12345 k1 DONE").Skip(1).Take(2));
    }

    [Fact]
    public void Configured_piece_says_its_geometry_again_when_changed_or_moved()
    {
        var host = Piece("rez 0");
        string line = Geometry(host.Transcript);
        // Changed 4 and moving_end repeat the unchanged geometry, and a scale change recalculates
        // the ring; changed 2 prints only the event.
        Assert.Equal(line, Geometry(host.Run("changed 4")));
        Assert.Equal(line, Geometry(host.Run("moving_end")));
        host.Run("say 1 k0 curve");
        // A 1 m wide pipe gets a ring radius of twice its diameter.
        Assert.Contains(",<1.00000, 4.00000, 4.00000>,", Geometry(host.Run("scale <1,1,1>", "changed 8")));
        Assert.Equal(new[] { "event changed(2)" }, host.Run("changed 2"));
    }

    [Fact]
    public void Next_piece_takes_the_place_the_configuring_piece_says()
    {
        var first = Piece("rez 0", "pos <100,50,30>", "rot <0,0.38268,0,0.92388>", "scale <0.4,0.4,1.5>");
        first.Run("say 1 k0 length++");
        var said = first.Transcript.Last(l => l.StartsWith("llSay("));
        // Substring skips the six characters of "llSay(", so "llSay(12345, ..." yields the channel
        // "12345".
        string channel = said.Substring(6, said.IndexOf(',') - 6), geometry = Geometry(first.Transcript);
        var next = Piece("rez " + channel);
        next.Run($"say {channel} k0 \"{geometry}\"");
        // The lookahead splits only on commas that are not followed by a '>' before the next '<',
        // which keeps vectors whole; parts 1 to 3 are then position, rotation and scale.
        string[] parts = Regex.Split(geometry, ",(?![^<]*>)");
        Assert.Equal(parts.Skip(1).Take(3), new[] { next.Position.ToString(), next.Rotation.ToString(), next.Scale.ToString() });
        Assert.Equal("<100.00000, 50.00000, 30.00000>", first.Position.ToString());
    }
}
