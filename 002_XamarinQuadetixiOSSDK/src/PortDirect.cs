/*
 * Wraps a native Objective-C class named PortDirect for Xamarin.iOS: each method forwards its
 * arguments to the native method with the same selector and returns the native result unchanged.
 * Every call uses objc_msgSend when the object's type is declared in the binding assembly, and
 * objc_msgSendSuper otherwise, so a managed subclass still reaches the native implementation.
 * Strings cross as native NSString copies made before the call and released after it.
 */
using System;
using System.ComponentModel;
using Foundation;
using UIKit;
using ObjCRuntime;
namespace Xamarin.Quadetix.iOSSDK
{
    /// <summary>
    /// Generated from the PortDirect definition: binds the native PortDirect class, in the form of CPCLPrinter.
    /// </summary>
    [Register ("PortDirect", true)]
    public class PortDirect : NSObject
    {
        /// <summary>
        /// Looked up once by name; ClassHandle hands it to the runtime, which uses it to tie this
        /// managed type to the native class.
        /// </summary>
        static readonly IntPtr class_ptr = Class.GetHandle ("PortDirect");

        public override IntPtr ClassHandle { get { return class_ptr; } }

        /// <summary>
        /// Passing NSObjectFlag.Empty to the base skips its init, so this constructor sends init
        /// itself and InitializeHandle keeps the handle that comes back.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [Export ("init")]
        public PortDirect () : base (NSObjectFlag.Empty)
        {
            // True only when the object's type comes from the binding assembly; a subclass from
            // another assembly gets false, and its calls then go through the super variants.
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("init")), "init");
                return;
            }
            InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
        }

        /// <summary>
        /// For subclasses that run their own native init; this only records how later calls are
        /// dispatched.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected PortDirect (NSObjectFlag t) : base (t)
        {
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
        }

        /// <summary>
        /// Wraps a native object that already exists under handle, without sending init.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected internal PortDirect (IntPtr handle) : base (handle)
        {
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
        }

        [Export ("dealloc")]
        public virtual void Dealloc ()
        {
            if (IsDirectBinding)
                ApiDefinition.Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("dealloc"));
            else
                ApiDefinition.Messaging.void_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("dealloc"));
        }

        [Export ("connect:withPortParam:")]
        public virtual nint Connect (string portName, int port)
        {
            // Checked before NSString.CreateNative, so a null name throws without allocating a
            // native string.
            if (portName == null)
                throw new ArgumentNullException ("portName");
            IntPtr nsPortName = NSString.CreateNative (portName);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int (Handle, Selector.GetHandle ("connect:withPortParam:"), nsPortName, port);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int (SuperHandle, Selector.GetHandle ("connect:withPortParam:"), nsPortName, port);
            // Released only after the native call has returned, because the native side reads the
            // string during the call.
            NSString.ReleaseNative (nsPortName);
            return result;
        }

        [Export ("disconnect")]
        public virtual nint Disconnect ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("disconnect"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("disconnect"));
        }

        /// <summary>
        /// a goes by address: callers pass the first element of a byte array with room for length
        /// bytes, and the native side fills that array in place.
        /// </summary>
        [Export ("recvChars:charsToRecv:")]
        public virtual nint RecvChars (ref byte a, int length)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_ref_Byte_int (Handle, Selector.GetHandle ("recvChars:charsToRecv:"), ref a, length);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_ref_Byte_int (SuperHandle, Selector.GetHandle ("recvChars:charsToRecv:"), ref a, length);
        }

        /// <summary>
        /// The same by-address rule as RecvChars, with at least length bytes to send.
        /// </summary>
        [Export ("sendChars:charsToSend:")]
        public virtual nint SendChars (ref byte a, int length)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_ref_Byte_int (Handle, Selector.GetHandle ("sendChars:charsToSend:"), ref a, length);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_ref_Byte_int (SuperHandle, Selector.GetHandle ("sendChars:charsToSend:"), ref a, length);
        }

        /// <summary>
        /// encoding goes through unchanged as an unsigned native integer, and the string goes as a
        /// temporary NSString, as in Connect.
        /// </summary>
        [Export ("sendString:withEncoding:")]
        public virtual nint SendString (string stringToSend, nuint encoding)
        {
            if (stringToSend == null)
                throw new ArgumentNullException ("stringToSend");
            IntPtr nsStringToSend = NSString.CreateNative (stringToSend);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_nuint (Handle, Selector.GetHandle ("sendString:withEncoding:"), nsStringToSend, encoding);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_nuint (SuperHandle, Selector.GetHandle ("sendString:withEncoding:"), nsStringToSend, encoding);
            NSString.ReleaseNative (nsStringToSend);
            return result;
        }

        /// <summary>
        /// Each read sends getConnectedPrinter again and turns the returned NSArray into a new
        /// managed NSObject array.
        /// </summary>
        public virtual NSObject[] ConnectedPrinter {
            [Export ("getConnectedPrinter")]
            get {
                if (IsDirectBinding)
                    return NSArray.ArrayFromHandle<NSObject> (ApiDefinition.Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("getConnectedPrinter")));
                return NSArray.ArrayFromHandle<NSObject> (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("getConnectedPrinter")));
            }
        }

        [Export ("getModel")]
        public virtual nint Model ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("getModel"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("getModel"));
        }
    }
}
