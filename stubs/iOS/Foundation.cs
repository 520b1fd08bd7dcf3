// Stands in for Xamarin.iOS's Foundation members that the binding (002) and the plug-in (006)
// call: NSObject and its handles, NSString, NSData, NSArray, NSNotification,
// NSNotificationCenter, NSBundle, INSStreamDelegate and the Export/Register/Field attributes.
// Native objects live in the native-side stand-in (ObjCRuntime.NativeSide); messages that
// Xamarin.iOS sends to Foundation objects are sent to it and recorded there.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using ObjCRuntime;

namespace Foundation
{
	/// <summary>
	/// Dispose here only suppresses finalization and releases nothing, unlike Xamarin.iOS, whose
	/// Dispose releases the native object the handle refers to.
	/// </summary>
	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Interface | AttributeTargets.Class)]
	public class ExportAttribute : Attribute
	{
		public ExportAttribute (string selector) { Selector = selector; }
		public ExportAttribute (string selector, ArgumentSemantic semantic) { Selector = selector; ArgumentSemantic = semantic; }
		public string Selector { get; }
		public ArgumentSemantic ArgumentSemantic { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface)]
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name, bool isWrapper) { Name = name; IsWrapper = isWrapper; }
		public string Name { get; }
		public bool IsWrapper { get; }
	}

	[AttributeUsage (AttributeTargets.Property | AttributeTargets.Field)]
	public class FieldAttribute : Attribute
	{
		public FieldAttribute (string symbolName, string libraryName) { SymbolName = symbolName; LibraryName = libraryName; }
		public string SymbolName { get; }
		public string LibraryName { get; }
	}

	public sealed class NSObjectFlag
	{
		public static readonly NSObjectFlag Empty = null;
	}

	public interface INSStreamDelegate
	{
	}

	public class NSObject : IDisposable
	{
		static readonly IntPtr class_ptr = Class.GetHandle ("NSObject");

		/// <summary>Allocates and initializes a native object of ClassHandle.</summary>
		public NSObject () : this (NSObjectFlag.Empty)
		{
			InitializeHandle (NativeSide.Send (Handle, "init"), "init");
		}

		/// <summary>Allocates the native object ("alloc"); the subclass sends its init.</summary>
		protected NSObject (NSObjectFlag x)
		{
			Handle = NativeSide.Send (ClassHandle, "alloc");
		}

		public NSObject (IntPtr handle)
		{
			Handle = handle;
			NativeSide.SetPeer (handle, this);
		}

		public IntPtr Handle { get; private set; }

		/// <summary>
		/// This stub returns the object's own handle, unlike Xamarin.iOS, where SuperHandle points
		/// to an objc_super structure for messages sent to the superclass.
		/// </summary>
		public IntPtr SuperHandle => Handle;

		protected internal bool IsDirectBinding { get; set; } = true;

		public virtual IntPtr ClassHandle => class_ptr;

		protected void InitializeHandle (IntPtr handle, string initSelector)
		{
			if (handle == IntPtr.Zero)
				throw new Exception ($"Could not initialize an instance of the type '{GetType ()}': the native '{initSelector}' method returned nil.");
			Handle = handle;
			NativeSide.SetPeer (handle, this);
		}

		public void Dispose ()
		{
			GC.SuppressFinalize (this);
		}
	}

	public class NSString : NSObject
	{
		public NSString (string str) : base (NativeSide.CreateString (str))
		{
		}

		protected internal NSString (IntPtr handle) : base (handle)
		{
		}

		public static IntPtr CreateNative (string str)
		{
			return str == null ? IntPtr.Zero : NativeSide.CreateString (str);
		}

		public static void ReleaseNative (IntPtr handle)
		{
			NativeSide.Release (handle);
		}

		public override string ToString ()
		{
			return NativeSide.StringOf (Handle);
		}
	}

	public class NSData : NSObject
	{
		IntPtr bytes;

		protected internal NSData (IntPtr handle) : base (handle)
		{
		}

		public static NSData FromArray (byte [] buffer)
		{
			return new NSData (NativeSide.CreateData (buffer));
		}

		public IntPtr Bytes {
			get {
				var data = NativeSide.DataOf (Handle);
				if (bytes == IntPtr.Zero) {
					bytes = Marshal.AllocHGlobal (Math.Max (1, data.Length));
					Marshal.Copy (data, 0, bytes, data.Length);
				}
				return bytes;
			}
		}

		public nuint Length => (nuint) NativeSide.DataOf (Handle).Length;
	}

	public class NSArray : NSObject
	{
		protected internal NSArray (IntPtr handle) : base (handle)
		{
		}

		public static NSArray FromNSObjects (params NSObject [] items)
		{
			return new NSArray (NativeSide.CreateArray (items.Select (o => o == null ? IntPtr.Zero : o.Handle).ToArray ()));
		}

		public static T [] ArrayFromHandle<T> (IntPtr handle) where T : NSObject
		{
			if (handle == IntPtr.Zero)
				return null;
			return NativeSide.ArrayOf (handle).Select (Runtime.GetNSObject<T>).ToArray ();
		}
	}

	public class NSNotification : NSObject
	{
		protected internal NSNotification (IntPtr handle) : base (handle)
		{
		}

		public NSObject Object { get; internal set; }
	}

	public class NSNotificationCenter : NSObject
	{
		static NSNotificationCenter defaultCenter;

		protected internal NSNotificationCenter (IntPtr handle) : base (handle)
		{
		}

		public static NSNotificationCenter DefaultCenter =>
			defaultCenter ??= Runtime.GetNSObject<NSNotificationCenter> (NativeSide.Send (Class.GetHandle ("NSNotificationCenter"), "defaultCenter"));

		/// <summary>Registers for notifications of that name; the observer returned is the token RemoveObserver takes.</summary>
		public NSObject AddObserver (NSString aName, Action<NSNotification> notify)
		{
			// The notify action is neither stored nor called here, unlike Xamarin.iOS, which calls
			// it for each matching notification. The stub only sends the registration message with
			// zero for the block and returns the fresh observer that the native side answers with.
			return Runtime.GetNSObject<NSObject> (NativeSide.Send (Handle, "addObserverForName:object:queue:usingBlock:", aName == null ? IntPtr.Zero : aName.Handle, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero));
		}

		public void RemoveObserver (NSObject observer)
		{
			NativeSide.Send (Handle, "removeObserver:", observer.Handle);
		}
	}

	public class NSBundle : NSObject
	{
		static NSBundle mainBundle;

		protected internal NSBundle (IntPtr handle) : base (handle)
		{
		}

		public static NSBundle MainBundle => mainBundle ??= Runtime.GetNSObject<NSBundle> (NativeSide.Send (Class.GetHandle ("NSBundle"), "mainBundle"));

		/// <summary>The app bundle's resources: the program's folder here.</summary>
		public string ResourcePath => Path.TrimEndingDirectorySeparator (AppContext.BaseDirectory);
	}
}
