/*
 * Wraps a Java USB port connection class so managed code can call it through JNI and subclass it.
 * Calls from managed code resolve their Java method by a "name.signature" id through the shared
 * static _members table. Arguments go into stack-allocated JniArgumentValue slots, and results
 * come back as managed wrappers, byte arrays or ints. Calls from Java enter through the static n_*
 * callbacks, which the runtime binds via the handler methods named in the Register attributes;
 * each callback finds the managed peer and calls the virtual member, so a subclass override runs.
 * Byte arrays are copied across the boundary in both directions around a call. Two nested runnable
 * types, a status reader holding a buffer and a sender, are bound the same way with their own
 * member tables.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadetix.Port.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection']"
	[global::Android.Runtime.Register ("com/quadetix/port/android/USBPortConnection", DoNotGenerateAcw=true)]
	public class USBPortConnection : global::Java.Lang.Object, IDeviceConnection {
		/// <summary>
		/// Returns the JNI class handle held by _members, so other code can refer to this Java
		/// class without doing a fresh class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the member table for this class, which it uses for
		/// method lookups on this instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports to the base object which Java class and managed
		/// type this binding corresponds to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared by every instance: it ties the Java class name to this managed type and is the
		/// one place where the method ids used below are resolved. Being static readonly, the class
		/// lookup is tied to the type rather than repeated per object.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/quadetix/port/android/USBPortConnection", typeof (global::Com.Quadetix.Port.Android.USBPortConnection));
		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected USBPortConnection (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection']/constructor[@name='USBPortConnection' and count(parameter)=1 and parameter[1][@type='android.hardware.usb.UsbDeviceConnection']]"
		[Register (".ctor", "(Landroid/hardware/usb/UsbDeviceConnection;)V", "")]
		protected unsafe USBPortConnection (global::Android.Hardware.Usb.UsbDeviceConnection p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created the object first and the
			// runtime is attaching this managed peer, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/hardware/usb/UsbDeviceConnection;)V";
			// Creates a local reference to the Java connection behind p0; the finally block below
			// releases it whether or not construction throws.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Passing the runtime type rather than this class lets a managed subclass create
				// an instance of its own Java peer class instead of the base one.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef hands the new local reference to this wrapper as its handle;
				// the handle is set before FinishCreateInstance so that the constructor call
				// targets this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the connection argument, completing the two-step
				// creation started above.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate Java uses to call into the managed Queue getter; it stays null until
		/// the handler below is first asked for it.
		/// </summary>
		static Delegate cb_getQueue;
#pragma warning restore 0169

		/// <summary>
		/// Entry point for calls from Java. It finds the managed peer for native__this without
		/// taking ownership of that borrowed reference, then reads the virtual Queue property so an
		/// override runs. The result goes back to the Java caller as a fresh local reference.
		/// </summary>
		static IntPtr n_GetQueue (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Quadetix.Port.Android.USBPortConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Queue);
		}

#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Queue. The runtime calls it when registering native
		/// methods; it builds the wrapped delegate on the first call and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetGetQueueHandler ()
		{
			if (cb_getQueue == null)
				cb_getQueue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQueue);
			return cb_getQueue;
		}
#pragma warning restore 0169

		public unsafe virtual global::Com.Quadetix.Jpos.Request.RequestQueue Queue{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection']/method[@name='getQueue' and count(parameter)=0]"
			[Register ("getQueue", "()Lcom/quadetix/jpos/request/RequestQueue;", "GetGetQueueHandler")]
			get {
				// The id has the form name.signature; _members resolves it to the Java getQueue
				// method, which takes no arguments and returns a RequestQueue.
				const string __id = "getQueue.()Lcom/quadetix/jpos/request/RequestQueue;";
				try {
					// Dispatches virtually when this object is exactly this type. Otherwise it
					// calls non-virtually against this class, so a subclass override that reads
					// base.Queue does not loop back into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef gives the returned local reference to GetObject, which
					// reuses an existing managed peer or builds a wrapper and releases the
					// reference; a null Java result gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Request.RequestQueue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java calls into the Timeout getter, created on first request by
		/// GetGetTimeoutHandler.
		/// </summary>
		static Delegate cb_getTimeout;
#pragma warning restore 0169

		/// <summary>
		/// Reads Timeout on the managed peer; the int returns to Java by value, so no reference has
		/// to be created or freed.
		/// </summary>
		static int n_GetTimeout (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Port.Android.USBPortConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Timeout;
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy create-once pattern as the Queue handler, typed for a getter that returns an
		/// int.
		/// </summary>
		static Delegate GetGetTimeoutHandler ()
		{
			if (cb_getTimeout == null)
				cb_getTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimeout);
			return cb_getTimeout;
		}
#pragma warning restore 0169

		public unsafe virtual int Timeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection']/method[@name='getTimeout' and count(parameter)=0]"
			[Register ("getTimeout", "()I", "GetGetTimeoutHandler")]
			get {
				const string __id = "getTimeout.()I";
				try {
					// The int comes straight back from the Java getTimeout call; nothing allocated
					// here needs releasing.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate cb_close;
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for close; calling the virtual Close lets a subclass override take
		/// the place of the Java behaviour.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Port.Android.USBPortConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close ();
		}

#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public unsafe virtual void Close ()
		{
			const string __id = "close.()V";
			try {
				// With no arguments, null is passed in place of an argument buffer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate cb_read_arrayB;
#pragma warning restore 0169

		/// <summary>
		/// Java passes its own buffer: GetArray copies it into a new managed array, the managed
		/// Read fills it, and CopyArray writes the bytes back so the Java caller sees what was
		/// read. A 64-byte buffer means 64 bytes copied each way per call.
		/// </summary>
		static int n_Read_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Port.Android.USBPortConnection __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Port.Android.USBPortConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Read (p0);
			// A null Java array yields no managed array, so there is nothing to copy back.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler named by Read's Register attribute; it builds its delegate once, typed with the
		/// extra array-handle parameter.
		/// </summary>
		static Delegate GetRead_arrayBHandler ()
		{
			if (cb_read_arrayB == null)
				cb_read_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_Read_arrayB);
			return cb_read_arrayB;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection']/method[@name='read' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("read", "([B)I", "GetRead_arrayBHandler")]
		public unsafe virtual int Read (byte[] p0)
		{
			const string __id = "read.([B)I";
			// NewArray copies p0 into a new Java array of the same length; Java reads into that
			// copy, not into p0 itself.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The count is returned exactly as Java produced it; this wrapper does not check
				// it against the buffer length.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// The copy-back runs in finally, so p0 receives whatever Java wrote even if the
				// call throws. The temporary array's local reference is released only here, and
				// neither step runs when p0 is null.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

#pragma warning disable 0169
		static Delegate cb_readData_arrayB;
#pragma warning restore 0169

		/// <summary>
		/// Same copy-in, call, copy-back flow as n_Read_arrayB, for the one-argument readData.
		/// </summary>
		static int n_ReadData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Port.Android.USBPortConnection __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Port.Android.USBPortConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ReadData (p0);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetReadData_arrayBHandler ()
		{
			if (cb_readData_arrayB == null)
				cb_readData_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_ReadData_arrayB);
			return cb_readData_arrayB;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection']/method[@name='readData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("readData", "([B)I", "GetReadData_arrayBHandler")]
		public unsafe virtual int ReadData (byte[] p0)
		{
			const string __id = "readData.([B)I";
			// Copies the caller's buffer into a fresh Java array that lives only for this call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Java's writes are copied back into p0 before the temporary array is released, so
				// ReadData with a 32-byte buffer moves 32 bytes out and 32 bytes back.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

#pragma warning disable 0169
		static Delegate cb_readData_arrayBI;
#pragma warning restore 0169

		/// <summary>
		/// The int p1 arrives from Java as a plain value and is passed on unchanged; only the array
		/// needs copying in and back.
		/// </summary>
		static int n_ReadData_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Quadetix.Port.Android.USBPortConnection __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Port.Android.USBPortConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ReadData (p0, p1);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetReadData_arrayBIHandler ()
		{
			if (cb_readData_arrayBI == null)
				cb_readData_arrayBI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_ReadData_arrayBI);
			return cb_readData_arrayBI;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection']/method[@name='readData' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("readData", "([BI)I", "GetReadData_arrayBIHandler")]
		public unsafe virtual int ReadData (byte[] p0, int p1)
		{
			const string __id = "readData.([BI)I";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// Two slots: the array reference first, then the int, in the order the Java
				// signature declares them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				if (p0 != null) {
					// Same copy-back and release as the one-argument overload, skipped for a null
					// buffer.
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

#pragma warning disable 0169
		static Delegate cb_setDevTimeout_I;
#pragma warning restore 0169

		/// <summary>
		/// Forwards Java's setDevTimeout call to the virtual managed method; the int needs no
		/// conversion.
		/// </summary>
		static void n_SetDevTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Port.Android.USBPortConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetDevTimeout (p0);
		}

#pragma warning disable 0169
		static Delegate GetSetDevTimeout_IHandler ()
		{
			if (cb_setDevTimeout_I == null)
				cb_setDevTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDevTimeout_I);
			return cb_setDevTimeout_I;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection']/method[@name='setDevTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDevTimeout", "(I)V", "GetSetDevTimeout_IHandler")]
		public unsafe virtual void SetDevTimeout (int p0)
		{
			const string __id = "setDevTimeout.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is packed by value into the single argument slot, so there is nothing to
				// release afterwards.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate cb_setEndPointIn_Landroid_hardware_usb_UsbEndpoint_;
#pragma warning restore 0169

		/// <summary>
		/// Wraps the Java endpoint without taking ownership, since that reference belongs to the
		/// JNI call frame, and passes it to the managed method.
		/// </summary>
		static void n_SetEndPointIn_Landroid_hardware_usb_UsbEndpoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Port.Android.USBPortConnection __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Port.Android.USBPortConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Hardware.Usb.UsbEndpoint p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbEndpoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetEndPointIn (p0);
		}

#pragma warning disable 0169
		static Delegate GetSetEndPointIn_Landroid_hardware_usb_UsbEndpoint_Handler ()
		{
			if (cb_setEndPointIn_Landroid_hardware_usb_UsbEndpoint_ == null)
				cb_setEndPointIn_Landroid_hardware_usb_UsbEndpoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEndPointIn_Landroid_hardware_usb_UsbEndpoint_);
			return cb_setEndPointIn_Landroid_hardware_usb_UsbEndpoint_;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection']/method[@name='setEndPointIn' and count(parameter)=1 and parameter[1][@type='android.hardware.usb.UsbEndpoint']]"
		[Register ("setEndPointIn", "(Landroid/hardware/usb/UsbEndpoint;)V", "GetSetEndPointIn_Landroid_hardware_usb_UsbEndpoint_Handler")]
		protected unsafe virtual void SetEndPointIn (global::Android.Hardware.Usb.UsbEndpoint p0)
		{
			// Protected, so only subclasses can set the inbound endpoint; the id picks the
			// setEndPointIn method that takes a UsbEndpoint.
			const string __id = "setEndPointIn.(Landroid/hardware/usb/UsbEndpoint;)V";
			// A local reference to the endpoint's Java object is created for this call and deleted
			// in finally, so repeated calls do not build up local references.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate cb_setEndPointOut_Landroid_hardware_usb_UsbEndpoint_;
#pragma warning restore 0169

		/// <summary>
		/// Mirror of the inbound-endpoint callback for the outbound endpoint.
		/// </summary>
		static void n_SetEndPointOut_Landroid_hardware_usb_UsbEndpoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Port.Android.USBPortConnection __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Port.Android.USBPortConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Hardware.Usb.UsbEndpoint p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbEndpoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetEndPointOut (p0);
		}

#pragma warning disable 0169
		static Delegate GetSetEndPointOut_Landroid_hardware_usb_UsbEndpoint_Handler ()
		{
			if (cb_setEndPointOut_Landroid_hardware_usb_UsbEndpoint_ == null)
				cb_setEndPointOut_Landroid_hardware_usb_UsbEndpoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEndPointOut_Landroid_hardware_usb_UsbEndpoint_);
			return cb_setEndPointOut_Landroid_hardware_usb_UsbEndpoint_;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection']/method[@name='setEndPointOut' and count(parameter)=1 and parameter[1][@type='android.hardware.usb.UsbEndpoint']]"
		[Register ("setEndPointOut", "(Landroid/hardware/usb/UsbEndpoint;)V", "GetSetEndPointOut_Landroid_hardware_usb_UsbEndpoint_Handler")]
		protected unsafe virtual void SetEndPointOut (global::Android.Hardware.Usb.UsbEndpoint p0)
		{
			const string __id = "setEndPointOut.(Landroid/hardware/usb/UsbEndpoint;)V";
			// Same per-call local reference and release in finally as SetEndPointIn.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate cb_setInterface_Landroid_hardware_usb_UsbInterface_;
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed entry for setInterface; the UsbInterface wrapper is looked up or created
		/// without taking the borrowed reference.
		/// </summary>
		static void n_SetInterface_Landroid_hardware_usb_UsbInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Port.Android.USBPortConnection __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Port.Android.USBPortConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Hardware.Usb.UsbInterface p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetInterface (p0);
		}

#pragma warning disable 0169
		static Delegate GetSetInterface_Landroid_hardware_usb_UsbInterface_Handler ()
		{
			if (cb_setInterface_Landroid_hardware_usb_UsbInterface_ == null)
				cb_setInterface_Landroid_hardware_usb_UsbInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInterface_Landroid_hardware_usb_UsbInterface_);
			return cb_setInterface_Landroid_hardware_usb_UsbInterface_;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection']/method[@name='setInterface' and count(parameter)=1 and parameter[1][@type='android.hardware.usb.UsbInterface']]"
		[Register ("setInterface", "(Landroid/hardware/usb/UsbInterface;)V", "GetSetInterface_Landroid_hardware_usb_UsbInterface_Handler")]
		protected unsafe virtual void SetInterface (global::Android.Hardware.Usb.UsbInterface p0)
		{
			const string __id = "setInterface.(Landroid/hardware/usb/UsbInterface;)V";
			// Local reference for the interface argument, freed in finally after the Java call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection.ReadStatusThread']"
		[global::Android.Runtime.Register ("com/quadetix/port/android/USBPortConnection$ReadStatusThread", DoNotGenerateAcw=true)]
		public class ReadStatusThread : global::Java.Lang.Object, global::Java.Lang.IRunnable {
			/// <summary>
			/// Class handle for the nested Java class, taken from this type's own _members rather
			/// than the outer class's table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// A separate member table keyed by the nested Java class name; calls on
			/// ReadStatusThread resolve against it, not against the outer class's table.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/quadetix/port/android/USBPortConnection$ReadStatusThread", typeof (global::Com.Quadetix.Port.Android.USBPortConnection.ReadStatusThread));
			/// <summary>
			/// The only constructor wraps an existing Java object; this binding has no constructor
			/// that creates a new Java instance.
			/// </summary>
			protected ReadStatusThread (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

#pragma warning disable 0169
			static Delegate cb_getBuffer;
#pragma warning restore 0169

			/// <summary>
			/// Returns the managed buffer as a new Java array built by NewArray, so Java receives a
			/// copy and later changes to the managed array do not reach it.
			/// </summary>
			static IntPtr n_GetBuffer (IntPtr jnienv, IntPtr native__this)
			{
				return global::Android.Runtime.JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Quadetix.Port.Android.USBPortConnection.ReadStatusThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetBuffer ());
			}

#pragma warning disable 0169
			static Delegate GetGetBufferHandler ()
			{
				if (cb_getBuffer == null)
					cb_getBuffer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuffer);
				return cb_getBuffer;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection.ReadStatusThread']/method[@name='getBuffer' and count(parameter)=0]"
			[Register ("getBuffer", "()[B", "GetGetBufferHandler")]
			public unsafe virtual byte[] GetBuffer ()
			{
				const string __id = "getBuffer.()[B";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetArray copies the Java array into a new managed byte array and, via
					// TransferLocalRef, frees the returned reference; edits to the result do not
					// reach the Java buffer.
					return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate cb_run;
#pragma warning restore 0169

			/// <summary>
			/// Java's Runnable.run call on this peer lands here and dispatches to the virtual
			/// managed Run.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<global::Com.Quadetix.Port.Android.USBPortConnection.ReadStatusThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Run ();
			}

#pragma warning disable 0169
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection.ReadStatusThread']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public unsafe virtual void Run ()
			{
				const string __id = "run.()V";
				try {
					// Calls the Java run directly, so it executes on the calling thread.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate cb_setBuffer_arrayBII;
#pragma warning restore 0169

			/// <summary>
			/// Copies Java's array in, passes the two ints unchanged to SetBuffer, then copies the
			/// array back in case the managed method changed it.
			/// </summary>
			static void n_SetBuffer_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				global::Com.Quadetix.Port.Android.USBPortConnection.ReadStatusThread __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Port.Android.USBPortConnection.ReadStatusThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				__this.SetBuffer (p0, p1, p2);
				if (p0 != null)
					global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			}

#pragma warning disable 0169
			static Delegate GetSetBuffer_arrayBIIHandler ()
			{
				if (cb_setBuffer_arrayBII == null)
					cb_setBuffer_arrayBII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_SetBuffer_arrayBII);
				return cb_setBuffer_arrayBII;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection.ReadStatusThread']/method[@name='setBuffer' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
			[Register ("setBuffer", "([BII)V", "GetSetBuffer_arrayBIIHandler")]
			public unsafe virtual void SetBuffer (byte[] p0, int p1, int p2)
			{
				const string __id = "setBuffer.([BII)V";
				// Java sees a copy of p0 taken here, so writes to p0 after the call returns do not
				// reach it.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Copy-back and release are skipped for a null array.
					if (p0 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection.SenderThread']"
		[global::Android.Runtime.Register ("com/quadetix/port/android/USBPortConnection$SenderThread", DoNotGenerateAcw=true)]
		public class SenderThread : global::Java.Lang.Object, global::Java.Lang.IRunnable {
			/// <summary>
			/// Class handle for the sender's Java class, from its own member table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// SenderThread has its own member table; besides the wrapping constructor it binds
			/// only run.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/quadetix/port/android/USBPortConnection$SenderThread", typeof (global::Com.Quadetix.Port.Android.USBPortConnection.SenderThread));
			/// <summary>
			/// As with ReadStatusThread, this handle-wrapping constructor is the only one.
			/// </summary>
			protected SenderThread (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

#pragma warning disable 0169
			static Delegate cb_run;
#pragma warning restore 0169

			/// <summary>
			/// Java run calls on a SenderThread peer reach the virtual managed Run.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<global::Com.Quadetix.Port.Android.USBPortConnection.SenderThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Run ();
			}

#pragma warning disable 0169
			/// <summary>
			/// Builds the run delegate on the first request and returns the cached one after that.
			/// </summary>
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.port.android']/class[@name='USBPortConnection.SenderThread']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public unsafe virtual void Run ()
			{
				const string __id = "run.()V";
				try {
					// Invokes the Java run on the current thread and returns when it finishes.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

		}

	}
}
