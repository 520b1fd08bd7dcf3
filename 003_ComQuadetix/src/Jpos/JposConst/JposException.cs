/*
 * Wraps a Java exception type that carries an error code, an optional extended error code, a
 * message and an optional cause, so managed code can create it and read those values back. Each
 * constructor skips construction when a handle is already attached. Otherwise it marshals its
 * arguments, starts the Java instance, takes ownership of the handle, and finishes it with the
 * same signature string. The three read-only properties call the Java getters. The static n_
 * handlers, with their cached delegates, let Java read those values from a managed subclass that
 * overrides them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadetix.Jpos.JposConst {

	/// <summary>
	/// <para>JposException class</para>
	/// </summary>
	/// <java-name>
	/// com/quadetix/jpos/JposConst/JposException
	/// </java-name>
	[global::Android.Runtime.Register ("com/quadetix/jpos/JposConst/JposException", DoNotGenerateAcw=true)]
	public class JposException : global::Java.Lang.Exception {
		/// <summary>
		/// Peer-member table for the Java exception class. Every constructor and getter resolves
		/// through it by its signature string.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadetix/jpos/JposConst/JposException", typeof (JposException));

		/// <summary>
		/// Hides the inherited class_ref so code in this class gets this Java class's handle and
		/// not the base exception's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's table so inherited Throwable machinery uses these bindings.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle used by the binding base to tell this exact type from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java exception. The transfer value decides who owns the handle
		/// afterwards.
		/// </summary>
		protected JposException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// <para>Constructor of Exception error value + extension error value and original Exception.</para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(IILjava/lang/String;Ljava/lang/Exception;)V", "")]
		public unsafe JposException (int p0, int p1, string p2, global::Java.Lang.Exception p3) : base ((global::System.IntPtr) 0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object exists and no second one is created.
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// The message becomes a Java string local reference. It is deleted in the finally
			// block after the constructor has run, because the Java object no longer needs this
			// reference by then.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// A null cause is sent as a zero handle, which Java receives as null. Otherwise
				// the cause's existing handle is passed without making a new reference.
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p3).Handle);
				// The same signature string must be given to StartCreateInstance and
				// FinishCreateInstance, or the allocation and the constructor call target
				// different Java constructors.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;Ljava/lang/Exception;)V", this.GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;Ljava/lang/Exception;)V", this, __args);
			} finally {
				// Runs even if construction throws, so the message string reference never outlives
				// this constructor.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// <para>Constructor of Exception value + error description and original Exception.</para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(ILjava/lang/String;Ljava/lang/Exception;)V", "")]
		public unsafe JposException (int p0, string p1, global::Java.Lang.Exception p2) : base ((global::System.IntPtr) 0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// Converts the message for the three-argument form, which takes no extended error
			// code.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// As in the four-argument form, null becomes a zero handle and means no cause.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Ljava/lang/Exception;)V", this.GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Ljava/lang/Exception;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// <para>Constructor of Exception error value + extension error value.</para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(IILjava/lang/String;)V", "")]
		public unsafe JposException (int p0, int p1, string p2) : base ((global::System.IntPtr) 0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// This form takes both codes and a message, but no cause.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// <para>constructor of error value</para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(I)V", "")]
		public unsafe JposException (int p0) : base ((global::System.IntPtr) 0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// Only ints are passed, so there is no string reference to free and no try/finally is
			// needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", this.GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		/// <summary>
		/// <para>Constructor of error value + extension error value.</para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(II)V", "")]
		public unsafe JposException (int p0, int p1) : base ((global::System.IntPtr) 0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// Both codes are passed in order, error code first and extended code second.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", this.GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
		}

		/// <summary>
		/// <para>Constructor of Exception value + error description.</para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe JposException (int p0, string p1) : base ((global::System.IntPtr) 0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Throwable) this).Handle != global::System.IntPtr.Zero)
				return;

			// The message is marshalled for the code-plus-message form and released in the finally
			// block.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached delegate that lets Java call the ErrorCode getter on a managed subclass.
		/// </summary>
		static Delegate cb_getErrorCode;
#pragma warning disable 0169
		static Delegate GetGetErrorCodeHandler ()
		{
			if (cb_getErrorCode == null)
				cb_getErrorCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetErrorCode);
			return cb_getErrorCode;
		}

		/// <summary>
		/// Java entry point that returns the managed ErrorCode, so an override's value reaches Java
		/// callers.
		/// </summary>
		static int n_GetErrorCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.JposConst.JposException __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.JposConst.JposException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ErrorCode;
		}
#pragma warning restore 0169

		static Delegate cb_getErrorCodeExtended;
#pragma warning disable 0169
		static Delegate GetGetErrorCodeExtendedHandler ()
		{
			if (cb_getErrorCodeExtended == null)
				cb_getErrorCodeExtended = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetErrorCodeExtended);
			return cb_getErrorCodeExtended;
		}

		/// <summary>
		/// Java entry point for ErrorCodeExtended, with the same pattern as for ErrorCode.
		/// </summary>
		static int n_GetErrorCodeExtended (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.JposConst.JposException __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.JposConst.JposException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ErrorCodeExtended;
		}
#pragma warning restore 0169

		static Delegate cb_getOrigException;
#pragma warning disable 0169
		static Delegate GetGetOrigExceptionHandler ()
		{
			if (cb_getOrigException == null)
				cb_getOrigException = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOrigException);
			return cb_getOrigException;
		}

		/// <summary>
		/// ToLocalJniHandle gives the Java caller a new local reference to the managed cause, or a
		/// zero handle when there is none.
		/// </summary>
		static IntPtr n_GetOrigException (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.JposConst.JposException __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.JposConst.JposException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OrigException);
		}
#pragma warning restore 0169

		/// <summary>
		/// Error code read from the Java object on each access, not cached on the managed side.
		/// </summary>
		public virtual unsafe int ErrorCode {
			[Register ("getErrorCode", "()I", "GetGetErrorCodeHandler")]
			get {
				const string __id = "getErrorCode.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Extended error code, also read fresh from Java on every access.
		/// </summary>
		public virtual unsafe int ErrorCodeExtended {
			[Register ("getErrorCodeExtended", "()I", "GetGetErrorCodeExtendedHandler")]
			get {
				const string __id = "getErrorCodeExtended.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cause exception read from Java on each access.
		/// </summary>
		public virtual unsafe global::Java.Lang.Exception OrigException {
			[Register ("getOrigException", "()Ljava/lang/Exception;", "GetGetOrigExceptionHandler")]
			get {
				const string __id = "getOrigException.()Ljava/lang/Exception;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetObject take over the returned reference. A zero
					// handle, meaning no cause was set, yields null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
