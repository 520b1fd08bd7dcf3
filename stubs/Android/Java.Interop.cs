// Stand-in for Java.Interop (JniPeerMembers, JniObjectReference, JniArgumentValue, IJavaPeerable,
// TypeManager): member calls by "name.signature" are handed to the stand-in Java side (JavaSide).
using System;
using System.Linq;
using Android.Runtime;

namespace Java.Interop
{
	public interface IJavaPeerable
	{
		JniObjectReference PeerReference { get; }
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
	}

	/// <summary>One JNI argument; the callee's signature says how to read it.</summary>
	public struct JniArgumentValue
	{
		/// <summary>
		/// Only bool, char, int and IntPtr are taken in this stub; Java.Interop's JniArgumentValue
		/// also takes the other primitive types and object references.
		/// </summary>
		internal readonly long Raw;
		public JniArgumentValue (bool value) { Raw = value ? 1 : 0; }
		public JniArgumentValue (char value) { Raw = value; }
		public JniArgumentValue (int value) { Raw = value; }
		public JniArgumentValue (IntPtr value) { Raw = (long) value; }
	}

	public sealed class JniType
	{
		/// <summary>
		/// Any name yields a class handle here; Java.Interop finds the class through JNI and throws
		/// if it is missing.
		/// </summary>
		internal JniType (string name) { PeerReference = new JniObjectReference (JavaSide.ClassRef (name)); }
		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		public sealed unsafe class JniInstanceMethods
		{
			readonly JniPeerMembers m;
			internal JniInstanceMethods (JniPeerMembers m) { this.m = m; }
			long Call (string id, JniArgumentValue* a) => JavaSide.Call ("call", m.JniPeerTypeName, id, (long*) a);

			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
				new JniObjectReference ((IntPtr) JavaSide.Call ("new", m.JniPeerTypeName, constructorSignature, (long*) parameters));
			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }
			/// <summary>
			/// self is ignored in this stub, unlike Java.Interop, which invokes the method on
			/// self's Java object.
			/// </summary>
			public void InvokeVirtualVoidMethod (string id, IJavaPeerable self, JniArgumentValue* a) => Call (id, a);
			public int InvokeVirtualInt32Method (string id, IJavaPeerable self, JniArgumentValue* a) => (int) Call (id, a);
			public bool InvokeVirtualBooleanMethod (string id, IJavaPeerable self, JniArgumentValue* a) => Call (id, a) != 0;
			public sbyte InvokeVirtualSByteMethod (string id, IJavaPeerable self, JniArgumentValue* a) => (sbyte) Call (id, a);
			public double InvokeVirtualDoubleMethod (string id, IJavaPeerable self, JniArgumentValue* a) => BitConverter.Int64BitsToDouble (Call (id, a));
			public JniObjectReference InvokeVirtualObjectMethod (string id, IJavaPeerable self, JniArgumentValue* a) => new JniObjectReference ((IntPtr) Call (id, a));
		}

		public sealed unsafe class JniStaticMethods
		{
			readonly JniPeerMembers m;
			internal JniStaticMethods (JniPeerMembers m) { this.m = m; }
			public JniObjectReference InvokeObjectMethod (string id, JniArgumentValue* a) =>
				new JniObjectReference ((IntPtr) JavaSide.Call ("static", m.JniPeerTypeName, id, (long*) a));
		}

		public sealed class JniInstanceFields
		{
			readonly JniPeerMembers m;
			internal JniInstanceFields (JniPeerMembers m) { this.m = m; }
			long Field (string id, IJavaPeerable self, long? set) => JavaSide.Field (m.JniPeerTypeName, self.PeerReference.Handle, id, set);

			public JniObjectReference GetObjectValue (string id, IJavaPeerable self) => new JniObjectReference ((IntPtr) Field (id, self, null));
			public int GetInt32Value (string id, IJavaPeerable self) => (int) Field (id, self, null);
			public bool GetBooleanValue (string id, IJavaPeerable self) => Field (id, self, null) != 0;
			public void SetValue (string id, IJavaPeerable self, JniObjectReference value) => Field (id, self, (long) value.Handle);
			public void SetValue (string id, IJavaPeerable self, int value) => Field (id, self, value);
			public void SetValue (string id, IJavaPeerable self, bool value) => Field (id, self, value ? 1 : 0);
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers m;
			internal JniStaticFields (JniPeerMembers m) { this.m = m; }
			public JniObjectReference GetObjectValue (string id) =>
				new JniObjectReference ((IntPtr) JavaSide.Field (m.JniPeerTypeName, m.JniPeerType.PeerReference.Handle, id, null));
			public void SetValue (string id, JniObjectReference value) =>
				JavaSide.Field (m.JniPeerTypeName, m.JniPeerType.PeerReference.Handle, id, (long) value.Handle);
		}
	}

	public static class TypeManager
	{
		/// <summary>
		/// The lookups are dropped in this stub; Xamarin.Android keeps them to map Java types to
		/// managed types.
		/// </summary>
		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups) { }

		/// <summary>Mappings hold "javaType:managedType" lines.</summary>
		public static string LookupTypeMapping (string[] mappings, string javaType) =>
			mappings.Where (e => e.StartsWith (javaType + ":")).Select (e => e.Substring (javaType.Length + 1)).FirstOrDefault ();
	}
}
