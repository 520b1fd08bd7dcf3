// Stands in for Xamarin.iOS's ObjCRuntime members that the binding (002) and the plug-in (006)
// call: Class, Selector, Runtime.GetNSObject, Dlfcn, ArgumentSemantic, and the binding
// generator's [Static] attribute that 002's cpclConstants definition carries. Handles come from
// the native-side stand-in (NativeSide.cs).
using System;
using System.Reflection;
using Foundation;

namespace ObjCRuntime
{
	public enum ArgumentSemantic
	{
		None = -1,
		Assign = 0,
		Copy = 1,
		Retain = 2,
		Weak = 3,
	}

	[AttributeUsage (AttributeTargets.Interface | AttributeTargets.Class)]
	public class StaticAttribute : Attribute
	{
	}

	public class Class
	{
		public static IntPtr GetHandle (string name)
		{
			return NativeSide.ClassHandle (name);
		}
	}

	public class Selector
	{
		public Selector (string name)
		{
			Handle = GetHandle (name);
		}

		public IntPtr Handle { get; }

		public static IntPtr GetHandle (string name)
		{
			return NativeSide.SelectorHandle (name);
		}
	}

	public static class Runtime
	{
		/// <summary>The managed peer of a native object: the one already made, else a new wrapper of type T (null for nil).</summary>
		public static T GetNSObject<T> (IntPtr ptr) where T : NSObject
		{
			if (ptr == IntPtr.Zero)
				return null;
			if (NativeSide.Peer (ptr) is T peer)
				return peer;
			if (NativeSide.StringOf (ptr) != null && typeof (T).IsAssignableFrom (typeof (NSString)))
				return (T) (NSObject) new NSString (ptr);
			return (T) Activator.CreateInstance (typeof (T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { ptr }, null);
		}
	}

	public static class Dlfcn
	{
		public static IntPtr dlopen (string path, int mode)
		{
			return NativeSide.Library (path ?? "__Internal");
		}

		/// <summary>Reads an exported NSString constant; the stand-in library exports each symbol holding its own name.</summary>
		public static NSString GetStringConstant (IntPtr handle, string symbol)
		{
			NativeSide.Lookup (handle, symbol);
			return new NSString (symbol);
		}
	}
}
