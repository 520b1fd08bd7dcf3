/*
 * Wraps a native Objective-C class registered as EABluetoothPort so managed code can call it, and
 * each member sends one selector to the native object. IsDirectBinding, set in every constructor,
 * chooses the dispatch: objc_msgSend on Handle for this exact class, or objc_msgSendSuper on
 * SuperHandle for a managed subclass from another assembly. The static sharedController returns an
 * instance. Other members pass accessory setup, reads, writes, session close and the Change value
 * to it, converting managed arguments to native handles and back.
 */
using System;
using System.ComponentModel;

using Foundation;
using ObjCRuntime;

namespace Xamarin.Quadetix.iOSSDK
{
	[Register (@"EABluetoothPort", true)]
	public class EABluetoothPort : NSObject, INSStreamDelegate, ExternalAccessory.IEAAccessoryDelegate
	{
		/// <summary>
		/// Looked up once, when the type is initialised, by the registered Objective-C class name;
		/// ClassHandle and the static sharedController both use it.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("EABluetoothPort");

		public override IntPtr ClassHandle {
			get {
				return class_ptr;
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public EABluetoothPort () : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is declared in the binding's own assembly. For a
			// subclass from another assembly, a plain objc_msgSend would reach the subclass's own
			// overrides again, so calls go to the superclass implementation through SuperHandle.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("init")), "init");
			} else {
				// Sends init to the superclass; the returned pointer becomes this object's handle.
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected EABluetoothPort (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal EABluetoothPort (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Export ("closeSession")]
		public virtual void CloseSession ()
		{
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("closeSession"));
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("closeSession"));
			}
		}

		[Export ("closeSessionReset")]
		public virtual void CloseSessionReset ()
		{
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("closeSessionReset"));
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("closeSessionReset"));
			}
		}

		[Export ("closeSessionWait")]
		public virtual void CloseSessionWait ()
		{
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("closeSessionWait"));
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("closeSessionWait"));
			}
		}

		[Export ("readBytesAvailable")]
		public virtual nint ReadBytesAvailable ()
		{
			if (IsDirectBinding) {
				return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("readBytesAvailable"));
			}
			return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("readBytesAvailable"));
		}

		[Export ("readData:")]
		public virtual NSData ReadData (nuint bytesToRead)
		{
			if (IsDirectBinding) {
				// Runtime.GetNSObject yields null when the native method returns nil, so callers
				// must handle a null NSData.
				return Runtime.GetNSObject<NSData> (ApiDefinition.Messaging.IntPtr_objc_msgSend_nuint (Handle, Selector.GetHandle ("readData:"), bytesToRead));
			}
			return Runtime.GetNSObject<NSData> (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_nuint (SuperHandle, Selector.GetHandle ("readData:"), bytesToRead));
		}

		[Export ("setupControllerForAccessory:withProtocolString:")]
		public virtual void SetupControllerForAccessory (ExternalAccessory.EAAccessory accessory, string protocolString)
		{
			// Both arguments are checked before any native memory is allocated, so a null argument
			// throws without sending a message.
			if (accessory == null)
				throw new ArgumentNullException ("accessory");
			if (protocolString == null)
				throw new ArgumentNullException ("protocolString");
			// Allocates a native copy of the managed string; it is released only after the message
			// returns, because the native call needs it while it runs.
			var nsProtocolString = NSString.CreateNative (protocolString);
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend_IntPtr_IntPtr (Handle, Selector.GetHandle ("setupControllerForAccessory:withProtocolString:"), accessory.Handle, nsProtocolString);
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr_IntPtr (SuperHandle, Selector.GetHandle ("setupControllerForAccessory:withProtocolString:"), accessory.Handle, nsProtocolString);
			}
			NSString.ReleaseNative (nsProtocolString);
		}

		[Export ("writeData:charsToSend:")]
		public virtual void WriteData (NSObject[] data, int length)
		{
			if (data == null)
				throw new ArgumentNullException ("data");
			// The managed array is copied into a temporary NSArray, which is disposed once the
			// call returns. length is passed as given, and nothing here checks it against
			// data.Length.
			var nsData = NSArray.FromNSObjects (data);
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend_IntPtr_int (Handle, Selector.GetHandle ("writeData:charsToSend:"), nsData.Handle, length);
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr_int (SuperHandle, Selector.GetHandle ("writeData:charsToSend:"), nsData.Handle, length);
			}
			nsData.Dispose ();
		}

		[Export ("sharedController")]
		public static EABluetoothPort sharedController ()
		{
			// Static call on the class itself, so there is no super-dispatch branch.
			return Runtime.GetNSObject<EABluetoothPort> (ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("sharedController")));
		}

		public virtual int Change {
			[Export ("change")]
			get {
				if (IsDirectBinding) {
					return ApiDefinition.Messaging.int_objc_msgSend (Handle, Selector.GetHandle ("change"));
				}
				return ApiDefinition.Messaging.int_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("change"));
			}
			[Export ("setChange:")]
			set {
				if (IsDirectBinding) {
					ApiDefinition.Messaging.void_objc_msgSend_int (Handle, Selector.GetHandle ("setChange:"), value);
				} else {
					ApiDefinition.Messaging.void_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setChange:"), value);
				}
			}
		}

		public virtual bool OpenSession {
			// Read-only: each read sends openSession to the native object again and returns its
			// BOOL result; nothing is cached on the managed side.
			[Export ("openSession")]
			get {
				if (IsDirectBinding) {
					return ApiDefinition.Messaging.bool_objc_msgSend (Handle, Selector.GetHandle ("openSession"));
				}
				return ApiDefinition.Messaging.bool_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("openSession"));
			}
		}
	}
}
