// Stand-in for the region server that runs a script: it loads one script assembly into one
// object, keeps that object's state, queues and delivers the events that input lines cause by the
// engine's rules (state changes, reset, stop, listens, timer) and writes the transcript.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using OpenSim.Region.ScriptEngine.Shared;
using OpenSim.Region.ScriptEngine.Shared.ScriptBase;
using LSL_Float = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLFloat;
using LSL_Integer = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLInteger;
using LSL_String = OpenSim.Region.ScriptEngine.Shared.LSL_Types.LSLString;
using LSL_List = OpenSim.Region.ScriptEngine.Shared.LSL_Types.list;
using LSL_Vector = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Vector3;
using LSL_Rotation = OpenSim.Region.ScriptEngine.Shared.LSL_Types.Quaternion;

namespace OpenSim.Region.ScriptEngine.XEngine
{
    public class ScriptHost
    {
        /// <summary>Thrown by state() to end the running event and enter another state.</summary>
        public class StateChange : Exception { public readonly string State; public StateChange(string s) { State = s; } }
        /// <summary>Thrown by llResetScript.</summary>
        public class Reset : Exception { }
        /// <summary>Thrown when the script stops: llDie, its own removal or disabling, or the stop handle.</summary>
        public class Stopped : Exception { }

        public class Item { public int Type; public string Name; public int OwnerMask; }
        internal class Listener { public int Channel; public string Name, Key, Message; }
        class QueuedEvent { public string Name; public string[] Detected; public object[] Args; }

        /// <summary>
        /// This fixed key is what llGetKey gives on every run, where a region gives each prim its
        /// own key.
        /// </summary>
        public const string ObjectKey = "00000000-0000-0000-0000-000000000001";
        static readonly Dictionary<string, int> ItemTypes = new Dictionary<string, int> {
            { "texture", 0 }, { "sound", 1 }, { "landmark", 3 }, { "clothing", 5 }, { "object", 6 },
            { "notecard", 7 }, { "script", 10 }, { "bodypart", 13 }, { "animation", 20 }, { "gesture", 21 } };

        readonly Type m_type;
        readonly ManualResetEvent m_stop = new ManualResetEvent(false);
        readonly Queue<QueuedEvent> m_queue = new Queue<QueuedEvent>();
        readonly Dictionary<string, List<string>> m_animations = new Dictionary<string, List<string>>();
        readonly Dictionary<string, string> m_agents = new Dictionary<string, string>();
        object m_script;
        int m_nextListen = 1, m_nextKey = 16;
        double m_clock, m_timerInterval, m_timerNext;
        bool m_stopped;

        public readonly List<string> Transcript = new List<string>();
        public TextWriter Output;
        public string State = "default";
        public readonly string ScriptName;
        /// <summary>
        /// Seeded with 1, so llFrand gives the same numbers in the same order on every run, unlike
        /// a region.
        /// </summary>
        internal readonly Random Random = new Random(1);
        internal readonly Dictionary<int, Listener> Listens = new Dictionary<int, Listener>();

        // The object
        public string Name = "Object", OwnerKey = "00000000-0000-0000-0000-000000000002";
        public LSL_Vector Position = new LSL_Vector(128, 128, 20), Scale = new LSL_Vector(0.5, 0.5, 0.5);
        public LSL_Vector Sun = new LSL_Vector(0, 0, 1), SitTarget;
        public LSL_Rotation Rotation = ScriptBaseClass.ZERO_ROTATION;
        public double Alpha = 1;
        public object[] Shape = { (LSL_Integer)0, (LSL_Integer)0, new LSL_Vector(0, 1, 0), (LSL_Float)0,
            new LSL_Vector(0, 0, 0), new LSL_Vector(1, 1, 0), new LSL_Vector(0, 0, 0) };
        public string Sitter;
        public bool Attached;
        public readonly Dictionary<int, string> Links = new Dictionary<int, string>();
        public readonly List<Item> Inventory = new List<Item>();
        public readonly Dictionary<string, List<string>> Notecards = new Dictionary<string, List<string>>();
        public int Permissions;
        public string PermissionsKey = ScriptBaseClass.NULL_KEY, AskedAgent = ScriptBaseClass.NULL_KEY;
        public string[] Detected = new string[0];

        public ScriptHost(Assembly script)
        {
            m_type = script.GetType("SecondLife.XEngineScript", true);
            ScriptName = script.GetName().Name;
            Inventory.Add(new Item { Type = 10, Name = ScriptName, OwnerMask = int.MaxValue });
            NewInstance();
        }

        /// <summary>The host for a script folder: the newest build of its assembly under its bin folder.</summary>
        public static ScriptHost Load(string folder)
        {
            string name = Path.GetFileName(Path.GetFullPath(folder).TrimEnd('/'));
            FileInfo dll = new DirectoryInfo(Path.Combine(folder, "bin")).GetFiles(name + ".dll", SearchOption.AllDirectories)
                .OrderByDescending(f => f.LastWriteTimeUtc).FirstOrDefault();
            if (dll == null) throw new FileNotFoundException("no build of " + name + " under " + folder + "/bin");
            return new ScriptHost(Assembly.LoadFrom(dll.FullName));
        }

        void NewInstance()
        {
            m_script = Activator.CreateInstance(m_type, m_stop);
            ((ScriptBaseClass)m_script).Host = this;
        }

        /// <summary>Starts the script in its default state.</summary>
        public void Start()
        {
            Deliver(new QueuedEvent { Name = "state_entry", Args = new object[0] });
            Run();
        }

        /// <summary>Sets the stop handle: the script ends at its next check or sleep.</summary>
        public void Stop() => m_stop.Set();

        void Print(string line)
        {
            lock (Transcript) Transcript.Add(line);
            Output?.WriteLine(line);
        }

        internal void Call(string name, object[] args) => Print(name + "(" + string.Join(", ", args.Select(Format)) + ")");

        /// <summary>LSL's string form of a value.</summary>
        internal static string Text(object o)
        {
            switch (o)
            {
                case null: return "";
                case double d: return ((LSL_Float)d).ToString();
                case float f: return ((LSL_Float)f).ToString();
                default: return Convert.ToString(o, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>A value as the transcript writes it: strings quoted, lists bracketed.</summary>
        static string Format(object o)
        {
            if (o is LSL_List l) return "[" + string.Join(", ", l.Data.Select(Format)) + "]";
            if (o is string || o is LSL_String)
                return "\"" + Text(o).Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\"";
            return Text(o);
        }

        internal static double Number(object o)
        {
            switch (o)
            {
                case LSL_Integer i: return i;
                case LSL_Float f: return f;
                case int i: return i;
                case double d: return d;
                case float f: return f;
                default: return 0;
            }
        }

        /// <summary>
        /// Keys count up from the one ending in hex 10 (16), then 11, and so on. Every run
        /// therefore hands out the same keys in the same order, where a region makes random ones.
        /// </summary>
        internal string NewKey() => "00000000-0000-0000-0000-" + (m_nextKey++).ToString("x12");

        internal string AgentName(string key) =>
            m_agents.TryGetValue(key, out string name) ? name : "";

        internal List<string> Animations(string agent)
        {
            if (!m_animations.TryGetValue(agent, out List<string> list)) m_animations[agent] = list = new List<string>();
            return list;
        }

        internal List<Item> Items(int type) =>
            Inventory.Where(i => type == ScriptBaseClass.INVENTORY_ALL || i.Type == type).OrderBy(i => i.Name, StringComparer.Ordinal).ToList();

        internal int Listen(int channel, string name, string key, string message)
        {
            Listens[m_nextListen] = new Listener { Channel = channel, Name = name, Key = key, Message = message };
            return m_nextListen++;
        }

        internal void SetTimer(double seconds)
        {
            m_timerInterval = Math.Max(seconds, 0);
            m_timerNext = m_clock + seconds;
        }

        internal void Sleep(double seconds)
        {
            // The sleep passes in real time but does not move m_clock, which only wait lines
            // advance. So a sleep delays no timer event, where in a region the timer keeps running
            // while a script sleeps.
            if (m_stop.WaitOne(TimeSpan.FromSeconds(Math.Max(seconds, 0)))) throw new Stopped();
        }

        internal void Stand()
        {
            Sitter = null;
            Post("changed", null, ScriptBaseClass.CHANGED_LINK);
        }

        internal void SetParams(object[] rules)
        {
            for (int i = 0; i + 1 < rules.Length;)
            {
                int code = (int)Number(rules[i]);
                if (code == ScriptBaseClass.PRIM_POSITION) Position = (LSL_Vector)rules[i + 1];
                else if (code == ScriptBaseClass.PRIM_SIZE) Scale = (LSL_Vector)rules[i + 1];
                else if (code == ScriptBaseClass.PRIM_ROTATION) Rotation = (LSL_Rotation)rules[i + 1];
                else if (code == ScriptBaseClass.PRIM_TYPE)
                {
                    int type = (int)Number(rules[i + 1]);
                    // A torus takes 11 shape parameters, a box or cylinder 6.
                    int count = type == 4 ? 11 : 6;
                    Shape = rules.Skip(i + 1).Take(count + 1).ToArray();
                    i += count + 2;
                    continue;
                }
                else return;
                i += 2;
            }
        }

        internal LSL_List GetParams(object[] rules)
        {
            var result = new List<object>();
            foreach (object rule in rules)
            {
                int code = (int)Number(rule);
                if (code == ScriptBaseClass.PRIM_POSITION) result.Add(Position);
                else if (code == ScriptBaseClass.PRIM_SIZE) result.Add(Scale);
                else if (code == ScriptBaseClass.PRIM_ROTATION) result.Add(Rotation);
                else if (code == ScriptBaseClass.PRIM_TYPE) result.AddRange(Shape);
            }
            return new LSL_List(result.ToArray());
        }

        /// <summary>Queues an event for the script; detected holds the avatars that llDetected* reads.</summary>
        internal void Post(string name, string[] detected, params object[] args)
        {
            if (!m_stopped) m_queue.Enqueue(new QueuedEvent { Name = name, Detected = detected, Args = args });
        }

        void Run()
        {
            while (!m_stopped && m_queue.Count > 0) Deliver(m_queue.Dequeue());
        }

        /// <summary>Runs one event's handler, then carries out the state change, reset or stop it ends with.</summary>
        void Deliver(QueuedEvent e)
        {
            Exception control = Invoke(e);
            while (control != null && !m_stopped)
            {
                var start = new QueuedEvent { Name = "state_entry", Args = new object[0] };
                if (control is StateChange change)
                {
                    Print("state " + change.State);
                    m_queue.Clear();
                    Listens.Clear();
                    // A stop in state_exit ends the script; anything else it ends with is ignored.
                    if (Invoke(new QueuedEvent { Name = "state_exit", Args = new object[0] }) is Stopped stop)
                    {
                        control = stop;
                        break;
                    }
                    State = change.State;
                }
                else if (control is Reset)
                {
                    m_queue.Clear();
                    Listens.Clear();
                    m_timerInterval = 0;
                    Permissions = 0;
                    PermissionsKey = AskedAgent = ScriptBaseClass.NULL_KEY;
                    State = "default";
                    NewInstance();
                }
                else break;
                control = Invoke(start);
            }
            if (control is Stopped)
            {
                m_stopped = true;
                m_queue.Clear();
            }
        }

        /// <summary>Calls the current state's handler of the event, if it has one; gives back how it ended.</summary>
        Exception Invoke(QueuedEvent e)
        {
            MethodInfo handler = m_type.GetMethod(State + "_event_" + e.Name);
            if (handler == null) return null;
            Print("event " + e.Name + "(" + string.Join(", ", e.Args.Select(Format)) + ")");
            Detected = e.Detected ?? new string[0];
            try
            {
                handler.Invoke(m_script, e.Args);
                return null;
            }
            catch (TargetInvocationException x) when (x.InnerException is StateChange || x.InnerException is Reset || x.InnerException is Stopped)
            {
                return x.InnerException;
            }
            catch (TargetInvocationException x)
            {
                Print("error " + x.InnerException.GetType().Name + ": " + x.InnerException.Message);
                return new Stopped();
            }
        }

        /// <summary>Splits a line into words; "quoted text" (with \n, \" and \\) and &lt;vectors&gt; are one word each.</summary>
        static List<string> Words(string line)
        {
            var words = new List<string>();
            int i = 0;
            while (i < line.Length)
            {
                if (char.IsWhiteSpace(line[i])) { i++; continue; }
                var word = new StringBuilder();
                if (line[i] == '"')
                {
                    for (i++; i < line.Length && line[i] != '"'; i++)
                    {
                        if (line[i] == '\\' && i + 1 < line.Length)
                            word.Append(line[++i] == 'n' ? '\n' : line[i]);
                        else word.Append(line[i]);
                    }
                    i++;
                }
                else if (line[i] == '<')
                {
                    int end = line.IndexOf('>', i);
                    end = end < 0 ? line.Length - 1 : end;
                    word.Append(line, i, end - i + 1);
                    i = end + 1;
                }
                else
                    while (i < line.Length && !char.IsWhiteSpace(line[i])) word.Append(line[i++]);
                words.Add(word.ToString());
            }
            return words;
        }

        static int Int(string word) =>
            word.StartsWith("0x") ? Convert.ToInt32(word.Substring(2), 16) : int.Parse(word, CultureInfo.InvariantCulture);

        /// <summary>Carries out one input line: a world line sets the object, an event line delivers its event.</summary>
        public void Line(string line)
        {
            List<string> w = Words(line);
            if (w.Count == 0 || w[0].StartsWith("#")) return;
            string Rest(int from) => string.Join(" ", w.Skip(from));
            LSL_Vector Vec(int n) => (LSL_Vector)(LSL_String)w[n];
            LSL_Rotation Rot(int n) => (LSL_Rotation)(LSL_String)w[n];
            switch (w[0])
            {
                case "pos": Position = Vec(1); break;
                case "rot": Rotation = Rot(1); break;
                case "scale": Scale = Vec(1); break;
                case "sun": Sun = Vec(1); break;
                case "name": Name = Rest(1); break;
                case "owner": OwnerKey = w[1]; m_agents[w[1]] = Rest(2); break;
                case "agent": m_agents[w[1]] = Rest(2); break;
                case "link": Links[Int(w[1])] = Rest(2); break;
                case "item":
                    Inventory.Add(new Item { Type = ItemTypes[w[1]], Name = w[2], OwnerMask = w.Count > 3 ? Int(w[3]) : int.MaxValue });
                    break;
                case "line":
                    if (!Notecards.ContainsKey(w[1])) Notecards[w[1]] = new List<string>();
                    Notecards[w[1]].Add(Rest(2));
                    break;
                case "sittarget": SitTarget = Vec(1); break;
                case "touch": Post("touch_start", w.Skip(1).ToArray(), (LSL_Integer)(w.Count - 1)); break;
                case "collide": Post("collision_start", w.Skip(1).ToArray(), (LSL_Integer)(w.Count - 1)); break;
                case "say":
                    int channel = Int(w[1]);
                    string speaker = AgentName(w[2]), message = Rest(3);
                    foreach (Listener l in Listens.Values.ToList())
                        if (l.Channel == channel && (l.Name == "" || l.Name == speaker)
                            && (l.Key == "" || l.Key == ScriptBaseClass.NULL_KEY || l.Key == w[2]) && (l.Message == "" || l.Message == message))
                            Post("listen", null, (LSL_Integer)channel, (LSL_String)speaker, (LSL_String)w[2], (LSL_String)message);
                    break;
                case "link_message":
                    Post("link_message", null, (LSL_Integer)Int(w[1]), (LSL_Integer)Int(w[2]), (LSL_String)w[3], (LSL_String)w[4]);
                    break;
                case "sit": Sitter = w[1]; Post("changed", null, ScriptBaseClass.CHANGED_LINK); break;
                case "stand": Stand(); break;
                case "grant":
                    // Only the answer of an avatar asked since the start or the last reset.
                    if (AskedAgent == ScriptBaseClass.NULL_KEY) break;
                    Permissions = Int(w[1]);
                    PermissionsKey = AskedAgent;
                    Post("run_time_permissions", null, (LSL_Integer)Permissions);
                    break;
                case "rez": Post("on_rez", null, (LSL_Integer)Int(w[1])); break;
                case "attach": Attached = true; Post("attach", null, (LSL_String)w[1]); break;
                case "detach": Attached = false; Post("attach", null, (LSL_String)ScriptBaseClass.NULL_KEY); break;
                case "changed": Post("changed", null, (LSL_Integer)Int(w[1])); break;
                case "moving_end": Post("moving_end", null); break;
                case "wait":
                    double until = m_clock + double.Parse(w[1], CultureInfo.InvariantCulture);
                    while (!m_stopped && m_timerInterval > 0 && m_timerNext <= until)
                    {
                        m_clock = m_timerNext;
                        m_timerNext += m_timerInterval;
                        Deliver(new QueuedEvent { Name = "timer", Args = new object[0] });
                        Run();
                    }
                    m_clock = until;
                    break;
                default: throw new FormatException("unknown input line: " + line);
            }
            Run();
        }
    }
}
