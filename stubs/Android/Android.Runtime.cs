// Stand-in for Xamarin.Android's Android.Runtime (RegisterAttribute, JNIEnv, JNINativeWrapper,
// XAPeerMembers, IJavaObject, JValue, stream and list marshalers) over the stand-in Java side:
// strings and arrays handed to Java are kept by handle and come back unchanged.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	/// <summary>One JNI argument for the JNIEnv.Call* methods.</summary>
	public struct JValue
	{
		internal readonly long Raw;
		public JValue (IntPtr value) { Raw = (long) value; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate unchanged, unlike Xamarin.Android, which wraps it so managed
		/// exceptions are caught before reaching Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static unsafe class JNIEnv
	{
		/// <summary>
		/// Releases nothing here, and NewGlobalRef returns the same handle, unlike JNI, which
		/// creates a separate global reference.
		/// </summary>
		public static void DeleteLocalRef (IntPtr handle) { }
		public static IntPtr NewGlobalRef (IntPtr handle) => handle;
		public static void DeleteGlobalRef (IntPtr handle) { }

		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : JavaSide.Put (text);
		/// <summary>
		/// The transfer argument is ignored, so no reference is released, unlike Xamarin.Android
		/// under TransferLocalRef.
		/// </summary>
		public static string GetString (IntPtr handle, JniHandleOwnership transfer) => JavaSide.Get (handle) as string;

		public static IntPtr NewArray<T> (T[] array) => array == null ? IntPtr.Zero : JavaSide.Put (array.Clone ());
		public static Array GetArray (IntPtr handle, JniHandleOwnership transfer, Type elementType) => (JavaSide.Get (handle) as Array)?.Clone () as Array;
		public static void CopyArray<T> (IntPtr src, T[] dest) => ((T[]) JavaSide.Get (src)).CopyTo (dest, 0);
		public static void CopyArray<T> (T[] src, IntPtr dest) => src.CopyTo ((T[]) JavaSide.Get (dest), 0);

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr GetObjectClass (IntPtr handle) => JavaSide.ClassRef (JavaSide.ClassOf (handle));
		public static bool IsInstanceOf (IntPtr handle, IntPtr classRef) => JavaSide.ClassOf (handle) == JavaSide.ClassName (classRef);
		public static string GetClassNameFromInstance (IntPtr handle) => JavaSide.ClassOf (handle)?.Replace ('/', '.');
		public static string GetJniName (Type type) => type.GetCustomAttribute<RegisterAttribute> (false)?.Name;

		public static IntPtr GetMethodID (IntPtr classRef, string name, string signature) => JavaSide.MethodId (classRef, name, signature);
		public static IntPtr CallObjectMethod (IntPtr self, IntPtr method) => (IntPtr) JavaSide.CallById (self, method, null);
		public static IntPtr CallObjectMethod (IntPtr self, IntPtr method, JValue* args) => (IntPtr) JavaSide.CallById (self, method, (long*) args);
		public static int CallIntMethod (IntPtr self, IntPtr method) => (int) JavaSide.CallById (self, method, null);
		public static int CallIntMethod (IntPtr self, IntPtr method, JValue* args) => (int) JavaSide.CallById (self, method, (long*) args);
		public static void CallVoidMethod (IntPtr self, IntPtr method) => JavaSide.CallById (self, method, null);
		public static void CallVoidMethod (IntPtr self, IntPtr method, JValue* args) => JavaSide.CallById (self, method, (long*) args);
	}

	public static class InputStreamInvoker
	{
		/// <summary>The stand-in Java side holds no stream data: a Java InputStream gives no managed stream.</summary>
		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
	}

	public static class InputStreamAdapter
	{
		/// <summary>
		/// Only creates an empty Java object and never reads the stream, unlike Xamarin.Android,
		/// whose adapter lets Java read the managed stream's bytes.
		/// </summary>
		public static IntPtr ToLocalJniHandle (Stream stream) => stream == null ? IntPtr.Zero : JavaSide.NewObject ("java/io/InputStream");
	}

	/// <summary>java.util.ArrayList marshaling: the list's elements are kept by handle.</summary>
	public static class JavaList<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (JavaSide.Get (handle) as T[])?.ToList ();
		public static IntPtr ToLocalJniHandle (IList<T> items) => items == null ? IntPtr.Zero : JavaSide.Put (items.ToArray ());
	}
}
