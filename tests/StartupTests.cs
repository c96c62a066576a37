/*
 * Tests check the calls that scripts make at startup: texture animation, spin and particle
 * systems. Each compares the last or only matching line of the startup transcript against expected
 * arguments. Items and Rules parse a printed llParticleSystem list into rule and value pairs, so a
 * test can check the flags, the number of rules and one chosen rule without matching the whole
 * line.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class StartupTests
{
    [Theory]
    [InlineData("003", "3, -1, 4, 4, 0.000000, 0.000000, 20.000000")]
    [InlineData("024", "19, -1, 1, 1, 0.000000, 0.000000, 0.050000")]
    [InlineData("031", "19, -1, 0, 0, 1.000000, 0.000000, -0.250000")]
    [InlineData("052", "19, -1, 1, 1, 1.000000, 1.000000, 0.030000")]
    [InlineData("073", "19, -1, 1, 1, 1.000000, 1.000000, 0.050000")]
    [InlineData("076", "19, -1, 1, 1, 0.000000, 1.000000, 0.080000")]
    [InlineData("087", "19, -1, 1, 1, 0.000000, 0.000000, -0.050000")]
    [InlineData("090", "19, -1, 0, 1, 0.000000, 0.000000, 0.010000")]
    [InlineData("091", "19, -1, 0, 0, 0.000000, 1.000000, 0.200000")]
    [InlineData("050", "51, -1, 0, 0, 0.000000, 100.000000, -0.550000")]
    [InlineData("060", "51, -1, 0, 0, 0.000000, 100.000000, 0.050000")]
    [InlineData("082", "51, -1, 0, 0, 0.000000, 100.000000, 0.550000")]
    public void Texture_animation_starts(string script, string args)
    {
        // The texture animation is the last startup call in each of these scripts.
        Assert.Equal("llSetTextureAnim(" + args + ")", Region.Start(script).Transcript.Last());
    }

    [Theory]
    [InlineData("004", "<0.00000, 0.00000, 0.10000>, 3.141593, 1.000000")]
    [InlineData("049", "<0.55000, 0.00000, 1.00000>, -1.000000, 0.200000")]
    [InlineData("053", "<0.00000, 0.00000, 0.10000>, 3.141593, 0.500000")]
    [InlineData("088", "<0.00000, 0.00000, 0.10000>, 3.141593, 0.100000")]
    [InlineData("107", "<0.00000, 0.00000, 1.00000>, 2.000000, 0.200000")]
    public void Spin_starts(string script, string args)
    {
        Assert.Equal("llTargetOmega(" + args + ")", Region.Start(script).Transcript.Last());
    }

    /// <summary>The items of a printed list call, such as llParticleSystem([0, 39, 9, 8]).</summary>
    static List<string> Items(string call)
    {
        var items = new List<string>();
        // For "llParticleSystem([0, 39, 9, <1, 2, 3>])" the text after '[' trimmed of "])" is "0,
        // 39, 9, <1, 2, 3>".
        string list = call.Substring(call.IndexOf('[') + 1).TrimEnd(')', ']');
        int depth = 0, from = 0;
        for (int i = 0; i <= list.Length; i++)
        {
            // A comma ends an item only outside angle brackets and when not escaped, so the
            // example yields "0", "39", "9" and "<1, 2, 3>"; the i == Length case flushes the last
            // item, and "[]" yields one empty item.
            if (i == list.Length || (list[i] == ',' && depth == 0 && list[i - 1] != '\\'))
            {
                items.Add(list.Substring(from, i - from).Trim());
                from = i + 1;
            }
            else if (list[i] == '<') depth++;
            else if (list[i] == '>') depth--;
        }
        return items;
    }

    static Dictionary<string, string> Rules(string call)
    {
        List<string> items = Items(call);
        var rules = new Dictionary<string, string>();
        // Items are paired as rule and value, an odd last item is dropped and a repeated rule
        // keeps its later value; one empty item gives an empty dictionary.
        for (int i = 0; i + 1 < items.Count; i += 2) rules[items[i]] = items[i + 1];
        return rules;
    }

    [Theory]
    [InlineData("007", "39", 21, "9", "8")]
    [InlineData("032", "263", 21, "9", "2")]
    [InlineData("069", "303", 20, "9", "8")]
    [InlineData("083", "273", 15, "9", "8")]
    [InlineData("101", "355", 21, "20", "\"00000000-0000-0000-0000-000000000001\"")]
    [InlineData("102", "259", 21, "9", "1")]
    public void Particles_start(string script, string flags, int count, string rule, string value)
    {
        Dictionary<string, string> rules = Rules(Region.Start(script).Transcript.Single(l => l.StartsWith("llParticleSystem(")));
        Assert.Equal(flags, rules["0"]);
        // The count is the number of distinct rule numbers, not list items.
        Assert.Equal(count, rules.Count);
        Assert.Equal(value, rules[rule]);
    }

    [Theory]
    [InlineData("069")]
    [InlineData("101")]
    public void Rez_resets_and_starts_the_particles_again(string script)
    {
        var host = Region.Start(script);
        string particles = host.Transcript.Last();
        // on_rez resets the script, and state_entry repeats the exact same particle call.
        Assert.Equal(new[] { "event on_rez(0)", "llResetScript()", "event state_entry()", particles }, host.Run("rez 0"));
    }

    [Fact]
    public void Link_messages_stop_aim_and_restart_the_particles()
    {
        var host = Region.Start("064", "item texture Spark", "agent k1 Alice");
        Dictionary<string, string> start = Rules(host.Transcript.Last());
        Assert.Equal("\"Spark\"", start["12"]);
        Assert.Equal("259", start["0"]);
        // Link number 0 stops the particles with an empty list, 2 aims rule 20 at the key sent,
        // and 1 restarts with the aimed rules kept.
        Assert.Equal("llParticleSystem([])", host.Run("link_message 2 0 \"A\" \"\"").Last());
        Dictionary<string, string> aimed = Rules(host.Run("link_message 2 2 \"A\" k1").Last());
        Assert.Equal("\"k1\"", aimed["20"]);
        Assert.Equal(aimed, Rules(host.Run("link_message 2 1 \"A\" \"\"").Last()));
        // A message other than "A" is ignored.
        Assert.Equal(new[] { "event link_message(2, 0, \"B\", \"\")" }, host.Run("link_message 2 0 \"B\" \"\""));
    }
}
