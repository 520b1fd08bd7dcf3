/*
 * Wraps a native Objective-C object registered as CallbackData, exposing its data, length and type
 * values by sending Objective-C messages. Every accessor and method chooses between messaging the
 * object itself through Handle or its superclass implementation through SuperHandle, based on
 * IsDirectBinding. Each constructor sets that flag: it is true only when the runtime type lives in
 * the same assembly as Messaging. The public constructors then adopt the pointer returned by the
 * native init method through InitializeHandle.
 */
using ApiDefinition;
using Foundation;
using ObjCRuntime;
using System;
using System.ComponentModel;

namespace Xamarin.Quadetix.iOSSDK
{
	[Register ("CallbackData", true)]
	public class CallbackData : NSObject
	{
		/// <summary>
		/// Looked up once for the type; ClassHandle hands it to the runtime so it knows which
		/// native class backs these wrappers.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("CallbackData");

		public override IntPtr ClassHandle {
			get { return class_ptr; }
		}

		public virtual NSData Data {
			[Export ("data", ArgumentSemantic.Retain)]
			get {
				NSData ret;
				if (IsDirectBinding) {
					// GetNSObject turns the returned native pointer into a managed NSData wrapper.
					ret = Runtime.GetNSObject<NSData> (Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("data")));
				} else {
					ret = Runtime.GetNSObject<NSData> (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("data")));
				}
				return ret;
			}
			[Export ("setData:", ArgumentSemantic.Retain)]
			set {
				// Null is rejected because the native call needs value.Handle.
				if (value == null)
					throw new ArgumentNullException ("value");
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (Handle, Selector.GetHandle ("setData:"), value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (SuperHandle, Selector.GetHandle ("setData:"), value.Handle);
				}
			}
		}

		/// <summary>
		/// This is stored apart from Data, and nothing here keeps it equal to the byte count of
		/// Data.
		/// </summary>
		public virtual int DataLength {
			[Export ("dataLength")]
			get {
				if (IsDirectBinding)
					return Messaging.int_objc_msgSend (Handle, Selector.GetHandle ("dataLength"));
				return Messaging.int_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("dataLength"));
			}
			[Export ("setDataLength:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_int (Handle, Selector.GetHandle ("setDataLength:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setDataLength:"), value);
				}
			}
		}

		public virtual int DataType {
			[Export ("dataType")]
			get {
				if (IsDirectBinding)
					return Messaging.int_objc_msgSend (Handle, Selector.GetHandle ("dataType"));
				return Messaging.int_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("dataType"));
			}
			[Export ("setDataType:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_int (Handle, Selector.GetHandle ("setDataType:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setDataType:"), value);
				}
			}
		}

		[Export ("dealloc")]
		public virtual void Dealloc ()
		{
			// Forwards dealloc to the native object, or to its superclass implementation when
			// IsDirectBinding is false.
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("dealloc"));
			} else {
				Messaging.void_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("dealloc"));
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public CallbackData () : base(NSObjectFlag.Empty)
		{
			// For a subclass declared in another assembly this is false, so calls go through
			// SuperHandle and the subclass's own overrides are not re-entered.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// The selector name passed with the pointer identifies which init produced it.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected CallbackData (NSObjectFlag t) : base(t)
		{
			// Sends no init message, so a subclass chaining here must set up the native object
			// itself.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal CallbackData (IntPtr handle) : base(handle)
		{
			// Wraps an existing native pointer without sending init.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("initWithData:withLength:withType:")]
		public CallbackData (NSData data, int length, int type) : base(NSObjectFlag.Empty)
		{
			// Checked before any messaging, since data.Handle is passed to native code.
			if (data == null)
				throw new ArgumentNullException ("data");
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// Length and type are passed through as given: (data, 4, 1) sends
				// initWithData:withLength:withType: with exactly those three values.
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_int_int (Handle, Selector.GetHandle ("initWithData:withLength:withType:"), data.Handle, length, type), "initWithData:withLength:withType:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_int_int (SuperHandle, Selector.GetHandle ("initWithData:withLength:withType:"), data.Handle, length, type), "initWithData:withLength:withType:");
			}
		}
	}
}
