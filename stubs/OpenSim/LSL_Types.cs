// Stand-in for the region server's LSL value types, written from what the scripts call: the
// conversions, operators and string forms that LSL gives integers, floats, strings, keys, lists,
// vectors and rotations.
#pragma warning disable 660, 661
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace OpenSim.Region.ScriptEngine.Shared
{
    public partial class LSL_Types
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly Regex FloatPrefix = new Regex(@"^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?");

        /// <summary>LSL's (float)"text": the leading number, or 0 when there is none.</summary>
        internal static double ParseFloat(string s)
        {
            Match m = FloatPrefix.Match(s ?? "");
            return m.Success ? double.Parse(m.Value, Inv) : 0.0;
        }

        /// <summary>The numbers inside &lt;...&gt;, or null when the text is not such a tuple of that size.</summary>
        static double[] ParseTuple(string s, int size)
        {
            s = (s ?? "").Trim();
            if (!s.StartsWith("<") || !s.EndsWith(">")) return null;
            string[] parts = s.Substring(1, s.Length - 2).Split(',');
            if (parts.Length != size) return null;
            return parts.Select(ParseFloat).ToArray();
        }

        /// <summary>Five decimals, as LSL writes vector and rotation parts; a negative zero is written as 0.</summary>
        static string F5(double d)
        {
            string t = d.ToString("0.00000", Inv);
            return t == "-0.00000" ? "0.00000" : t;
        }

        public struct LSLInteger
        {
            public int value;
            public LSLInteger(int i) { value = i; }
            public LSLInteger(double d) { value = (int)d; }
            public LSLInteger(bool b) { value = b ? 1 : 0; }

            public static implicit operator LSLInteger(int i) => new LSLInteger(i);
            public static implicit operator int(LSLInteger i) => i.value;
            public static implicit operator double(LSLInteger i) => i.value;
            public static explicit operator bool(LSLInteger i) => i.value != 0;
            public static bool operator true(LSLInteger i) => i.value != 0;
            public static bool operator false(LSLInteger i) => i.value == 0;

            public static LSLInteger operator !(LSLInteger i) => i.value == 0 ? 1 : 0;
            public static LSLInteger operator ~(LSLInteger i) => ~i.value;
            public static LSLInteger operator &(LSLInteger a, LSLInteger b) => a.value & b.value;
            public static LSLInteger operator |(LSLInteger a, LSLInteger b) => a.value | b.value;

            public override string ToString() => value.ToString(Inv);
        }

        public struct LSLFloat
        {
            public double value;
            public LSLFloat(double d) { value = d; }

            public static implicit operator LSLFloat(double d) => new LSLFloat(d);
            public static implicit operator LSLFloat(LSLInteger i) => new LSLFloat(i.value);
            public static implicit operator double(LSLFloat f) => f.value;
            public static explicit operator LSLString(LSLFloat f) => new LSLString(f.ToString());

            public override string ToString() => value.ToString("0.000000", Inv);
        }

        /// <summary>An LSL string, and a key: a key is true only when it is neither empty nor the null key.</summary>
        public struct LSLString
        {
            public string m_string;
            public LSLString(string s) { m_string = s; }

            public static implicit operator LSLString(string s) => new LSLString(s);
            public static implicit operator string(LSLString s) => s.m_string ?? "";
            public static explicit operator bool(LSLString s) => s.IsTrue;
            public static explicit operator LSLFloat(LSLString s) => ParseFloat(s.m_string);
            public static bool operator true(LSLString s) => s.IsTrue;
            public static bool operator false(LSLString s) => !s.IsTrue;

            bool IsTrue => !string.IsNullOrEmpty(m_string) && m_string != ScriptBase.ScriptBaseClass.NULL_KEY;

            public static LSLString operator +(LSLString a, LSLString b) => (string)a + (string)b;
            public static bool operator ==(LSLString a, LSLString b) => (string)a == (string)b;
            public static bool operator !=(LSLString a, LSLString b) => (string)a != (string)b;

            public override string ToString() => this;
        }

        /// <summary>Named only in the scripts' using aliases.</summary>
        public struct key { }

        public class list
        {
            public object[] Data;
            public list(params object[] elements) { Data = elements ?? new object[0]; }

            internal static object[] Items(list l) => l == null ? new object[0] : l.Data;
            public static list operator +(list a, list b) => new list(Items(a).Concat(Items(b)).ToArray());
            public static list operator +(list a, LSLString b) => new list(Items(a).Concat(new object[] { b }).ToArray());
        }

        public struct Vector3
        {
            public double x, y, z;
            public Vector3(double X, double Y, double Z) { x = X; y = Y; z = Z; }
            public Vector3(Vector3 v) : this(v.x, v.y, v.z) { }

            public static explicit operator Vector3(LSLString s)
            {
                double[] t = ParseTuple(s, 3);
                return t == null ? new Vector3() : new Vector3(t[0], t[1], t[2]);
            }
            public static explicit operator LSLString(Vector3 v) => new LSLString(v.ToString());

            public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
            public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
            public static Vector3 operator *(Vector3 v, double f) => new Vector3(v.x * f, v.y * f, v.z * f);
            public static Vector3 operator *(double f, Vector3 v) => v * f;
            public static Vector3 operator /(Vector3 v, double f) => new Vector3(v.x / f, v.y / f, v.z / f);
            public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
            public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

            internal static Vector3 Cross(Vector3 a, Vector3 b) =>
                new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

            /// <summary>LSL's v * r: v turned by the rotation r.</summary>
            public static Vector3 operator *(Vector3 v, Quaternion r)
            {
                var u = new Vector3(r.x, r.y, r.z);
                Vector3 t = Cross(u, v) * 2;
                return v + t * r.s + Cross(u, t);
            }
            /// <summary>LSL's v / r: v turned by the inverse of r.</summary>
            public static Vector3 operator /(Vector3 v, Quaternion r) => v * Quaternion.Inverse(r);

            public override string ToString() => "<" + F5(x) + ", " + F5(y) + ", " + F5(z) + ">";
        }

        /// <summary>An LSL rotation &lt;x, y, z, s&gt;; a * b applies a, then b.</summary>
        public struct Quaternion
        {
            public double x, y, z, s;
            public Quaternion(double X, double Y, double Z, double S) { x = X; y = Y; z = Z; s = S; }

            public static explicit operator Quaternion(LSLString str)
            {
                double[] t = ParseTuple(str, 4);
                return t == null ? new Quaternion(0, 0, 0, 1) : new Quaternion(t[0], t[1], t[2], t[3]);
            }
            public static explicit operator LSLString(Quaternion q) => new LSLString(q.ToString());

            internal static Quaternion Inverse(Quaternion q)
            {
                double n = q.x * q.x + q.y * q.y + q.z * q.z + q.s * q.s;
                return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.s / n);
            }

            public static Quaternion operator *(Quaternion a, Quaternion b) =>
                // The Hamilton product b·a, which turns by a first and then by b.
                new Quaternion(
                    b.s * a.x + b.x * a.s + b.y * a.z - b.z * a.y,
                    b.s * a.y - b.x * a.z + b.y * a.s + b.z * a.x,
                    b.s * a.z + b.x * a.y - b.y * a.x + b.z * a.s,
                    b.s * a.s - b.x * a.x - b.y * a.y - b.z * a.z);
            public static Quaternion operator /(Quaternion a, Quaternion b) => a * Inverse(b);

            public override string ToString() => "<" + F5(x) + ", " + F5(y) + ", " + F5(z) + ", " + F5(s) + ">";
        }
    }
}
