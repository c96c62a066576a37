// Stand-in for the region server's console: `Region <script folder> [object file]` loads the
// folder's built script into one object, applies the object file's lines, starts the script and
// then carries out the lines read from standard input, printing the transcript as it goes.
using System;
using System.IO;
using OpenSim.Region.ScriptEngine.XEngine;

namespace Region
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2)
            {
                Console.Error.WriteLine("usage: Region <script folder> [object file]");
                return 2;
            }
            ScriptHost host = ScriptHost.Load(args[0]);
            host.Output = Console.Out;
            if (args.Length == 2)
                foreach (string line in File.ReadAllLines(args[1])) Run(host, line);
            host.Start();
            string input;
            while ((input = Console.In.ReadLine()) != null) Run(host, input);
            return 0;
        }

        static void Run(ScriptHost host, string line)
        {
            try { host.Line(line); }
            catch (Exception e) when (e is FormatException || e is ArgumentOutOfRangeException || e is System.Collections.Generic.KeyNotFoundException)
            {
                Console.Error.WriteLine(e.Message);
            }
        }
    }
}
