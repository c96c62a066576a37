using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OpenSim.Region.ScriptEngine.XEngine;

/// <summary>Runs script folders in the host, as the Region console does, and reads the transcript.</summary>
static class Region
{
    static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

    static string FindRoot(string dir) =>
        File.Exists(Path.Combine(dir, "SecondLife.slnx")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));

    /// <summary>Loads script NNN and applies the object lines.</summary>
    public static ScriptHost Load(string script, params string[] objectLines)
    {
        ScriptHost host = ScriptHost.Load(Path.Combine(Root, script + "_SecondLife"));
        foreach (string line in objectLines) host.Line(line);
        return host;
    }

    /// <summary>Loads script NNN, applies the object lines and starts it.</summary>
    public static ScriptHost Start(string script, params string[] objectLines)
    {
        ScriptHost host = Load(script, objectLines);
        host.Start();
        return host;
    }

    /// <summary>Carries out the input lines and gives back what they printed.</summary>
    public static List<string> Run(this ScriptHost host, params string[] lines)
    {
        int from = host.Transcript.Count;
        foreach (string line in lines) host.Line(line);
        return host.Transcript.Skip(from).ToList();
    }
}
