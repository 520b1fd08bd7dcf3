// Stand-in for the Java VM and the Java printer library behind Xamarin.Android's JNI layer:
// it keeps Java objects, strings and arrays by handle, records every call that reaches Java
// (class, member, JNI signature, arguments) and answers with default values or fresh handles.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime
{
	/// <summary>A Java object held by the stand-in Java side.</summary>
	public sealed record JObject (string Class, long Id)
	{
		public override string ToString () => Class + "#" + Id;
	}

	/// <summary>One call that reached the Java side. Kind: new, call, static, get, set.</summary>
	public sealed record JavaCall (string Kind, string Class, string Member, string Signature, object[] Args)
	{
		public override string ToString () =>
			$"{Kind} {Class}.{Member} {Signature} ({string.Join (", ", Args.Select (Show))})";

		static string Show (object a) => a switch {
			null => "null",
			string s => "\"" + s.Replace ("\n", "\\n") + "\"",
			Array arr => "[" + string.Join (",", arr.Cast<object> ().Select (Show)) + "]",
			_ => a.ToString (),
		};
	}

	public static class JavaSide
	{
		sealed record JClass (string Name);
		sealed record JMethod (string Class, string Name, string Signature);

		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, object> heap = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<(IntPtr, string), long> fields = new Dictionary<(IntPtr, string), long> ();
		static readonly List<JavaCall> calls = new List<JavaCall> ();
		internal static readonly Dictionary<IntPtr, object> Peers = new Dictionary<IntPtr, object> ();
		static long next = 0x100;

		/// <summary>The calls recorded so far, oldest first.</summary>
		public static IReadOnlyList<JavaCall> Calls { get { lock (gate) return calls.ToArray (); } }

		public static void Clear () { lock (gate) calls.Clear (); }

		/// <summary>A fresh Java object of the given class, as the Android runtime hands one to an app.</summary>
		public static IntPtr NewObject (string javaClass) => Put (null, javaClass);

		internal static IntPtr Put (object value, string javaClass = null)
		{
			lock (gate) {
				var h = (IntPtr) (++next);
				heap [h] = value ?? new JObject (javaClass, (long) h);
				return h;
			}
		}

		internal static object Get (IntPtr h) { lock (gate) return h == IntPtr.Zero ? null : heap.GetValueOrDefault (h); }

		internal static string ClassOf (IntPtr h) => Get (h) switch {
			JObject o => o.Class, string => "java/lang/String", JClass => "java/lang/Class", null => null, _ => "[",
		};

		internal static IntPtr ClassRef (string name)
		{
			lock (gate) {
				if (!classes.TryGetValue (name, out var h))
					classes [name] = h = Put (new JClass (name));
				return h;
			}
		}

		internal static string ClassName (IntPtr classRef) => (Get (classRef) as JClass)?.Name;

		internal static IntPtr MethodId (IntPtr classRef, string name, string sig) => Put (new JMethod (ClassName (classRef), name, sig));

		/// <summary>A call by a JNIEnv method id; the answer follows the return type.</summary>
		internal static unsafe long CallById (IntPtr self, IntPtr methodId, long* args)
		{
			var m = (JMethod) Get (methodId);
			return Call ("call", m.Class ?? ClassOf (self), m.Name + "." + m.Signature, args);
		}

		/// <summary>Records a call given as "name.(args)ret" and answers a default value or a fresh handle.</summary>
		internal static unsafe long Call (string kind, string javaClass, string encodedMember, long* args)
		{
			int dot = encodedMember.IndexOf ('.');
			string name = dot < 0 ? "<init>" : encodedMember.Substring (0, dot);
			string sig = encodedMember.Substring (dot + 1);
			var types = Types (sig.Substring (1, sig.IndexOf (')') - 1));
			var values = new object [types.Count];
			for (int i = 0; i < values.Length; i++)
				values [i] = Decode (types [i], args [i]);
			lock (gate) calls.Add (new JavaCall (kind, javaClass, name, sig, values));
			if (kind == "new")
				return (long) Put (null, javaClass);
			string ret = sig.Substring (sig.IndexOf (')') + 1);
			return ret.StartsWith ("L") && ret != "Ljava/lang/String;" ? (long) Put (null, ret.Substring (1, ret.Length - 2)) : 0;
		}

		/// <summary>Field access given as "name.type" on an object (or a class, for static fields).</summary>
		internal static long Field (string javaClass, IntPtr owner, string id, long? set)
		{
			int dot = id.IndexOf ('.');
			string name = id.Substring (0, dot), type = id.Substring (dot + 1);
			lock (gate) {
				calls.Add (new JavaCall (set == null ? "get" : "set", javaClass, name, type,
						set == null ? Array.Empty<object> () : new [] { Decode (type, set.Value) }));
				if (set != null)
					fields [(owner, id)] = set.Value;
				return fields.GetValueOrDefault ((owner, id));
			}
		}

		static List<string> Types (string s)
		{
			var list = new List<string> ();
			for (int i = 0; i < s.Length;) {
				int start = i;
				while (s [i] == '[')
					i++;
				i = s [i] == 'L' ? s.IndexOf (';', i) + 1 : i + 1;
				list.Add (s.Substring (start, i - start));
			}
			return list;
		}

		static object Decode (string type, long raw) => type [0] switch {
			'Z' => raw != 0,
			'B' => (sbyte) raw,
			'C' => (char) raw,
			'S' => (short) raw,
			'I' => (int) raw,
			'J' => raw,
			'F' => BitConverter.Int32BitsToSingle ((int) raw),
			'D' => BitConverter.Int64BitsToDouble (raw),
			_ => Get ((IntPtr) raw) is Array a ? a.Clone () : Get ((IntPtr) raw),
		};
	}
}
