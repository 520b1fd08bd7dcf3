// Stands in for the native side that cannot be had here: the Objective-C runtime with the native
// printer library linked into the app. Every message sent (through objc_msgSend/objc_msgSendSuper
// of native/objc.c, or by the Foundation/ExternalAccessory stand-ins) is recorded with the
// receiver's class, the selector and its arguments, and answered: "alloc" and any message to a
// class with a fresh instance of that class, "init..." with the receiver, an observer registration
// with a fresh observer, "getConnectedPrinter" with the names in ConnectedPrinters, all else with 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Loader;
using Foundation;

namespace ObjCRuntime
{
	/// <summary>A native object shown by its class (an argument that is neither a string, an array nor data).</summary>
	public record NativeRef (string Class, IntPtr Handle)
	{
		public override string ToString () => "<" + Class + ">";
	}

	/// <summary>One message that reached the native side. Args: a string's text, an array's items,
	/// data or a buffer (pointer + the length after it) as bytes, another object as NativeRef, else
	/// the low 32 bits as int. Raw: the values as passed.</summary>
	public class NativeMessage
	{
		public string Class { get; init; }
		public IntPtr Receiver { get; init; }
		public string Selector { get; init; }
		public bool Super { get; init; }
		public object [] Args { get; init; }
		public long [] Raw { get; init; }
		public IntPtr Answer { get; set; }

		public override string ToString ()
		{
			return $"[{Class} {Selector}]" + (Args.Length == 0 ? "" : " (" + string.Join (", ", Args.Select (Show)) + ")");
		}

		static string Show (object a) => a switch {
			string s => "\"" + string.Concat (s.Select (c => c < ' ' ? $"\\x{(int) c:X2}" : c.ToString ())) + "\"",
			byte [] b => Convert.ToHexString (b),
			object [] o => "[" + string.Join (", ", o.Select (Show)) + "]",
			_ => a?.ToString () ?? "nil",
		};
	}

	public static unsafe class NativeSide
	{
		const string LibObjC = "/usr/lib/libobjc.dylib";
		// Arguments that travel in registers (after receiver and selector): a pointer is told from an int only there.
		static readonly int registerArgs = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? 6 : 4;

		static readonly object gate = new object ();
		static long next = 0x7A0000000000;
		static readonly Dictionary<string, IntPtr> classes = new ();
		static readonly Dictionary<string, IntPtr> selectors = new ();
		static readonly Dictionary<IntPtr, string> names = new ();     // selector handle -> name
		static readonly Dictionary<IntPtr, string> classOf = new ();   // object or class handle -> class name
		static readonly HashSet<IntPtr> classHandles = new ();
		static readonly Dictionary<IntPtr, string> strings = new ();
		static readonly Dictionary<IntPtr, IntPtr []> arrays = new ();
		static readonly Dictionary<IntPtr, byte []> datas = new ();
		static readonly Dictionary<IntPtr, NSObject> peers = new ();

		/// <summary>Every message that reached the native side, in order.</summary>
		public static readonly List<NativeMessage> Messages = new ();

		/// <summary>The printers the native library reports as connected (getConnectedPrinter); set by the caller.</summary>
		public static readonly List<string> ConnectedPrinters = new ();

		[DllImport ("libobjc-standin")]
		static extern void objc_standin_set_handler (delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr*, IntPtr> handler);

		static NativeSide ()
		{
			var dir = Path.GetDirectoryName (typeof (NativeSide).Assembly.Location);
			AssemblyLoadContext.Default.ResolvingUnmanagedDll += (assembly, name) =>
				name == LibObjC ? NativeLibrary.Load (Path.Combine (dir, "libobjc-standin.so")) : IntPtr.Zero;
			objc_standin_set_handler (&Receive);
		}

		public static List<NativeMessage> Sent (string selector)
		{
			lock (gate)
				return Messages.Where (m => m.Selector == selector).ToList ();
		}

		static IntPtr Fresh (string cls)
		{
			var h = (IntPtr) (next += 16);
			classOf [h] = cls;
			return h;
		}

		public static IntPtr ClassHandle (string name)
		{
			lock (gate) {
				if (!classes.TryGetValue (name, out var h)) {
					classes [name] = h = Fresh (name);
					classHandles.Add (h);
				}
				return h;
			}
		}

		public static IntPtr SelectorHandle (string name)
		{
			lock (gate) {
				if (!selectors.TryGetValue (name, out var h)) {
					selectors [name] = h = Fresh ("SEL");
					names [h] = name;
				}
				return h;
			}
		}

		public static IntPtr Library (string name)
		{
			lock (gate)
				return Fresh (name);
		}

		internal static void Lookup (IntPtr library, string symbol)
		{
			lock (gate)
				Messages.Add (new NativeMessage { Class = classOf.GetValueOrDefault (library), Receiver = library, Selector = "dlsym", Args = new object [] { symbol }, Raw = new long [0] });
		}

		internal static IntPtr CreateString (string text)
		{
			lock (gate) {
				var h = Fresh ("NSString");
				strings [h] = text;
				return h;
			}
		}

		internal static IntPtr CreateArray (IntPtr [] items)
		{
			lock (gate) {
				var h = Fresh ("NSArray");
				arrays [h] = items;
				return h;
			}
		}

		internal static IntPtr CreateData (byte [] bytes)
		{
			lock (gate) {
				var h = Fresh ("NSData");
				datas [h] = bytes;
				return h;
			}
		}

		internal static void Release (IntPtr h)
		{
			lock (gate) {
				strings.Remove (h);
				classOf.Remove (h);
			}
		}

		public static string StringOf (IntPtr h) { lock (gate) return strings.GetValueOrDefault (h); }
		internal static IntPtr [] ArrayOf (IntPtr h) { lock (gate) return arrays.GetValueOrDefault (h); }
		internal static byte [] DataOf (IntPtr h) { lock (gate) return datas.GetValueOrDefault (h); }
		internal static NSObject Peer (IntPtr h) { lock (gate) return peers.GetValueOrDefault (h); }
		internal static void SetPeer (IntPtr h, NSObject o) { lock (gate) peers [h] = o; }

		/// <summary>A message sent by a managed stand-in (Foundation, ExternalAccessory) to a native object.</summary>
		public static IntPtr Send (IntPtr receiver, string selector, params IntPtr [] args)
		{
			var raw = args.Select (a => (long) a).ToArray ();
			lock (gate)
				return Answer (false, receiver, selector, raw, raw.Select ((v, i) => Decode (raw, i, false)).ToArray ());
		}

		[UnmanagedCallersOnly]
		static IntPtr Receive (IntPtr super, IntPtr receiver, IntPtr selector, IntPtr* args)
		{
			try {
				lock (gate) {
					var name = names.GetValueOrDefault (selector, "?");
					var raw = new long [Math.Min (11, name.Count (c => c == ':'))];
					for (int i = 0; i < raw.Length; i++)
						raw [i] = args [i];
					return Answer (super != IntPtr.Zero, receiver, name, raw, raw.Select ((v, i) => Decode (raw, i, true)).ToArray ());
				}
			} catch (Exception e) {
				Console.Error.WriteLine ("objc stand-in: " + e);
				return IntPtr.Zero;
			}
		}

		static object Decode (long [] raw, int i, bool native)
		{
			var h = (IntPtr) raw [i];
			if (strings.TryGetValue (h, out var s))
				return s;
			if (arrays.TryGetValue (h, out var items))
				return items.Select ((_, j) => Decode (items.Select (x => (long) x).ToArray (), j, false)).ToArray ();
			if (datas.TryGetValue (h, out var d))
				return d;
			if (classOf.TryGetValue (h, out var cls))
				return new NativeRef (cls, h);
			long upper = raw [i] >> 32;
			if (native && i < registerArgs && upper != 0 && upper != -1) {
				int len = i + 1 < raw.Length ? (int) raw [i + 1] : -1;
				if (len < 0 || len > 1 << 20)
					return new NativeRef ("buffer", h);
				var bytes = new byte [len];
				Marshal.Copy (h, bytes, 0, len);
				return bytes;
			}
			return (int) raw [i];
		}

		static IntPtr Answer (bool super, IntPtr receiver, string selector, long [] raw, object [] args)
		{
			var cls = classOf.GetValueOrDefault (receiver, "nil");
			var m = new NativeMessage { Class = cls, Receiver = receiver, Selector = selector, Super = super, Args = args, Raw = raw };
			Messages.Add (m);
			if (selector == "alloc" || classHandles.Contains (receiver))
				m.Answer = Fresh (cls);
			else if (selector.StartsWith ("init"))
				m.Answer = receiver;
			else if (selector == "addObserverForName:object:queue:usingBlock:")
				m.Answer = Fresh ("__NSObserver");
			else if (selector == "getConnectedPrinter") {
				var items = ConnectedPrinters.Select (CreateString).ToArray ();
				m.Answer = Fresh ("NSArray");
				arrays [m.Answer] = items;
			}
			return m.Answer;
		}
	}
}
