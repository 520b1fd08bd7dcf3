/*
 * Wraps the native ESCPOSPrinter Objective-C class for C#: every method and property looks up a
 * selector by its name and sends that message to the wrapped native object, handing back the
 * native result unchanged. Each call picks one of two dispatch routes by IsDirectBinding, which
 * every constructor sets once: a plain send to Handle when the object's runtime type comes from
 * the same assembly as the messaging helpers, or a send to SuperHandle otherwise. String arguments
 * become temporary native NSStrings that are released after the send. Byte buffers cross as a
 * reference to one element plus a length. Beyond the native handle and that flag, nothing is kept
 * here, so every read or write reaches the native object.
 */
using System;
using System.ComponentModel;
using Foundation;
using UIKit;
using ObjCRuntime;
namespace Xamarin.Quadetix.iOSSDK
{
    /// <summary>
    /// Generated from the ESCPOSPrinter definition: binds the native ESCPOSPrinter class, in the form of CPCLPrinter.
    /// </summary>
    [Register ("ESCPOSPrinter", true)]
    public class ESCPOSPrinter : NSObject
    {
        /// <summary>
        /// Resolved by name once, when the type is first initialized, and shared by all instances;
        /// ClassHandle below reports it so the runtime pairs this managed type with the native
        /// class of the same name.
        /// </summary>
        static readonly IntPtr class_ptr = Class.GetHandle ("ESCPOSPrinter");

        public override IntPtr ClassHandle { get { return class_ptr; } }

        /// <summary>
        /// Maps the managed default constructor to the native init. Passing NSObjectFlag.Empty to
        /// the base stops the base constructor from creating a native object, so the body below
        /// creates exactly one, through init.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [Export ("init")]
        public ESCPOSPrinter () : base (NSObjectFlag.Empty)
        {
            // True only when the runtime type is declared in the same assembly as
            // ApiDefinition.Messaging, such as this class itself; a subclass declared in another
            // assembly gets false and uses the super route in every member below.
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                // Direct route: init goes straight to the handle and InitializeHandle stores the
                // returned pointer as this object's handle; the second argument names the
                // selector, used when reporting an init that returned no object.
                InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("init")), "init");
                // Returning here keeps the super route below from running, which would otherwise
                // initialize the object a second time.
                return;
            }
            // Route for subclasses: init is sent through SuperHandle, so the implementation of the
            // bound native class runs rather than one a subclass may register under the same
            // selector.
            InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
        }

        /// <summary>
        /// For subclasses that create their native object themselves: records the dispatch route
        /// only and sends no init.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected ESCPOSPrinter (NSObjectFlag t) : base (t)
        {
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
        }

        /// <summary>
        /// Takes an already existing native object by its pointer; it sends no init and only
        /// records the dispatch route, so the object is used in whatever state it already has.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected internal ESCPOSPrinter (IntPtr handle) : base (handle)
        {
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
        }

        /// <summary>
        /// The native NSArray pointer is converted into a managed array whose elements are typed
        /// only as NSObject; callers cast each element to the type they expect.
        /// </summary>
        [Export ("getConnectedPrinter")]
        public virtual NSObject[] getConnectedPrinter ()
        {
            // The same branch repeats in every member below: Handle for the direct route,
            // SuperHandle when a subclass from another assembly is in use.
            if (IsDirectBinding)
                return NSArray.ArrayFromHandle<NSObject> (ApiDefinition.Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("getConnectedPrinter")));
            return NSArray.ArrayFromHandle<NSObject> (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("getConnectedPrinter")));
        }

        /// <summary>
        /// AsbOff and AsbOn take no arguments; the nint the native method returns is passed through
        /// as is, and no return code is checked or turned into an exception here.
        /// </summary>
        [Export ("asbOff")]
        public virtual nint AsbOff ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("asbOff"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("asbOff"));
        }

        [Export ("asbOn")]
        public virtual nint AsbOn ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("asbOn"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("asbOn"));
        }

        /// <summary>
        /// Neither accessor caches a value: each get sends asbMode and each set sends setAsbMode:,
        /// so a read after a write asks the native object again.
        /// </summary>
        public virtual bool AsbMode {
            [Export ("asbMode")]
            get {
                if (IsDirectBinding)
                    return ApiDefinition.Messaging.bool_objc_msgSend (Handle, Selector.GetHandle ("asbMode"));
                return ApiDefinition.Messaging.bool_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("asbMode"));
            }
            [Export ("setAsbMode:")]
            set {
                if (IsDirectBinding) {
                    // The return stops the super route below from sending setAsbMode: a second
                    // time with the same value.
                    ApiDefinition.Messaging.void_objc_msgSend_bool (Handle, Selector.GetHandle ("setAsbMode:"), value);
                    return;
                }
                ApiDefinition.Messaging.void_objc_msgSendSuper_bool (SuperHandle, Selector.GetHandle ("setAsbMode:"), value);
            }
        }

        /// <summary>
        /// CancelMSR and the argument-free members that follow share one shape: a single selector,
        /// no arguments, and the native nint returned untouched.
        /// </summary>
        [Export ("cancelMSR")]
        public virtual nint CancelMSR ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("cancelMSR"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("cancelMSR"));
        }

        /// <summary>
        /// closePort, closePortReset and, further down, portCloseReset are three separate
        /// selectors; each maps to its own native method, and the wrapper neither chains nor
        /// substitutes one for another.
        /// </summary>
        [Export ("closePort")]
        public virtual nint ClosePort ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("closePort"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("closePort"));
        }

        [Export ("closePortReset")]
        public virtual nint ClosePortReset ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("closePortReset"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("closePortReset"));
        }

        [Export ("cutPaper")]
        public virtual nint CutPaper ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("cutPaper"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("cutPaper"));
        }

        /// <summary>
        /// Returns the native nint for drawerSts unchanged; interpreting the value is left to the
        /// caller.
        /// </summary>
        [Export ("drawerSts")]
        public virtual nint DrawerSts ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("drawerSts"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("drawerSts"));
        }

        /// <summary>
        /// Both buffers cross as references to one byte each, typically the first element, as in
        /// ref send[0] and ref recv[0]. Only wLength travels with them, so the send buffer must
        /// hold wLength bytes from that element; no size for RecvBuf is passed at all, so its
        /// capacity is whatever the caller allocated.
        /// </summary>
        [Export ("getPrinterInfo:charsToSend:withRecvBuf:")]
        public virtual nint GetPrinterInfo (ref byte SendBuf, int wLength, ref byte RecvBuf)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_ref_Byte_int_ref_Byte (Handle, Selector.GetHandle ("getPrinterInfo:charsToSend:withRecvBuf:"), ref SendBuf, wLength, ref RecvBuf);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_ref_Byte_int_ref_Byte (SuperHandle, Selector.GetHandle ("getPrinterInfo:charsToSend:withRecvBuf:"), ref SendBuf, wLength, ref RecvBuf);
        }

        /// <summary>
        /// The count goes to lineFeed: exactly as given; the wrapper does not check its range.
        /// </summary>
        [Export ("lineFeed:")]
        public virtual nint LineFeed (int lfConunt)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("lineFeed:"), lfConunt);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("lineFeed:"), lfConunt);
        }

        /// <summary>
        /// The three ints fill the selector's three parts in order: pinNum, then the pulse-on time,
        /// then the pulse-off time; swapping onTime and offTime changes the pulse without any error
        /// here.
        /// </summary>
        [Export ("openDrawer:withPulseOnTime:withPulseOffTime:")]
        public virtual nint OpenDrawer (int pinNum, int onTime, int offTime)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int_int_int (Handle, Selector.GetHandle ("openDrawer:withPulseOnTime:withPulseOffTime:"), pinNum, onTime, offTime);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int_int (SuperHandle, Selector.GetHandle ("openDrawer:withPulseOnTime:withPulseOffTime:"), pinNum, onTime, offTime);
        }

        /// <summary>
        /// portName is checked before any native string is made, so a null name throws
        /// ArgumentNullException and nothing needs releasing; the port int is passed beside it
        /// unchanged.
        /// </summary>
        [Export ("openPort:withPortParam:")]
        public virtual nint OpenPort (string portName, int port)
        {
            if (portName == null)
                throw new ArgumentNullException ("portName");
            // CreateNative allocates a native NSString copy of portName that this method owns
            // until the ReleaseNative call after the send.
            IntPtr nsPortName = NSString.CreateNative (portName);
            // The result is held in a local so the single release below runs on both dispatch
            // routes before returning.
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int (Handle, Selector.GetHandle ("openPort:withPortParam:"), nsPortName, port);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int (SuperHandle, Selector.GetHandle ("openPort:withPortParam:"), nsPortName, port);
            // Release happens only after the send; moving it earlier would hand the native method
            // a string already freed.
            NSString.ReleaseNative (nsPortName);
            return result;
        }

        [Export ("portCloseReset")]
        public virtual nint PortCloseReset ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("portCloseReset"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("portCloseReset"));
        }

        /// <summary>
        /// Arguments follow the selector parts in order: data, symbology, height, width, alignment,
        /// and textPos goes to withHRI; data is the only one checked, the ints pass through
        /// unchecked.
        /// </summary>
        [Export ("printBarCode:withSymbology:withHeight:withWidth:withAlignment:withHRI:")]
        public virtual nint PrintBarCode (string data, int symbol, int height, int width, int align, int textPos)
        {
            if (data == null)
                throw new ArgumentNullException ("data");
            IntPtr nsData = NSString.CreateNative (data);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int_int_int_int_int (Handle, Selector.GetHandle ("printBarCode:withSymbology:withHeight:withWidth:withAlignment:withHRI:"), nsData, symbol, height, width, align, textPos);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int_int_int (SuperHandle, Selector.GetHandle ("printBarCode:withSymbology:withHeight:withWidth:withAlignment:withHRI:"), nsData, symbol, height, width, align, textPos);
            NSString.ReleaseNative (nsData);
            return result;
        }

        /// <summary>
        /// The path crosses as a temporary NSString; align, size and bright fill withAlignment,
        /// withSize and withBrightness in that order.
        /// </summary>
        [Export ("printBitmap:withAlignment:withSize:withBrightness:")]
        public virtual nint PrintBitmap (string filePath, int align, int size, int bright)
        {
            if (filePath == null)
                throw new ArgumentNullException ("filePath");
            IntPtr nsFilePath = NSString.CreateNative (filePath);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int_int_int (Handle, Selector.GetHandle ("printBitmap:withAlignment:withSize:withBrightness:"), nsFilePath, align, size, bright);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int (SuperHandle, Selector.GetHandle ("printBitmap:withAlignment:withSize:withBrightness:"), nsFilePath, align, size, bright);
            NSString.ReleaseNative (nsFilePath);
            return result;
        }

        /// <summary>
        /// Only a pointer to the referenced byte and the length cross. For byte[] b of 5 bytes,
        /// PrintData(ref b[0], 5) covers the whole array; the length must not exceed the bytes from
        /// that element to the array's end.
        /// </summary>
        [Export ("printData:withLength:")]
        public virtual nint PrintData (ref byte data, int length)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_ref_Byte_int (Handle, Selector.GetHandle ("printData:withLength:"), ref data, length);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_ref_Byte_int (SuperHandle, Selector.GetHandle ("printData:withLength:"), ref data, length);
        }

        /// <summary>
        /// Same string handling as PrintBitmap: null path rejected, native copy made, sent, then
        /// released.
        /// </summary>
        [Export ("printFile:")]
        public virtual nint PrintFile (string filePath)
        {
            if (filePath == null)
                throw new ArgumentNullException ("filePath");
            IntPtr nsFilePath = NSString.CreateNative (filePath);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr (Handle, Selector.GetHandle ("printFile:"), nsFilePath);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr (SuperHandle, Selector.GetHandle ("printFile:"), nsFilePath);
            NSString.ReleaseNative (nsFilePath);
            return result;
        }

        /// <summary>
        /// Nine arguments fill the selector parts in order; fontdotsize goes to withFontSize and
        /// alignment to withAlgin. Dispatch is by selector name, so the selector text has to match
        /// the native method character for character.
        /// </summary>
        [Export ("printIOSFont:withBold:withItalic:withUnderline:withData:withMaxWidth:withFontSize:withAlgin:withReverse:")]
        public virtual nint PrintIOSFont (string fontName, int bold, int italic, int underline, string data, int maxWidth, int fontdotsize, int alignment, int reverse)
        {
            if (fontName == null)
                throw new ArgumentNullException ("fontName");
            // The font name's native copy is made before data is checked; both copies are released
            // together after the send.
            IntPtr nsFontName = NSString.CreateNative (fontName);
            if (data == null)
                throw new ArgumentNullException ("data");
            IntPtr nsData = NSString.CreateNative (data);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int_int_int_IntPtr_int_int_int_int (Handle, Selector.GetHandle ("printIOSFont:withBold:withItalic:withUnderline:withData:withMaxWidth:withFontSize:withAlgin:withReverse:"), nsFontName, bold, italic, underline, nsData, maxWidth, fontdotsize, alignment, reverse);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int_IntPtr_int_int_int_int (SuperHandle, Selector.GetHandle ("printIOSFont:withBold:withItalic:withUnderline:withData:withMaxWidth:withFontSize:withAlgin:withReverse:"), nsFontName, bold, italic, underline, nsData, maxWidth, fontdotsize, alignment, reverse);
            NSString.ReleaseNative (nsFontName);
            NSString.ReleaseNative (nsData);
            return result;
        }

        /// <summary>
        /// Same buffer convention as PrintData, with a pointer and a length only, but a different
        /// selector, printIcrData:withLength:.
        /// </summary>
        [Export ("printIcrData:withLength:")]
        public virtual nint PrintIcrData (ref byte data, int length)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_ref_Byte_int (Handle, Selector.GetHandle ("printIcrData:withLength:"), ref data, length);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_ref_Byte_int (SuperHandle, Selector.GetHandle ("printIcrData:withLength:"), ref data, length);
        }

        /// <summary>
        /// The image crosses as its existing native handle, with no copy or conversion; the null
        /// check keeps a zero handle from being sent as the image.
        /// </summary>
        [Export ("printImage:withAlignment:withSize:withBrightness:")]
        public virtual nint PrintImage (UIImage imgApp, int align, int size, int bright)
        {
            if (imgApp == null)
                throw new ArgumentNullException ("imgApp");
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int_int_int (Handle, Selector.GetHandle ("printImage:withAlignment:withSize:withBrightness:"), imgApp.Handle, align, size, bright);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int (SuperHandle, Selector.GetHandle ("printImage:withAlignment:withSize:withBrightness:"), imgApp.Handle, align, size, bright);
        }

        /// <summary>
        /// Three ints only; imageNumber names an image the printer side already holds, and nothing
        /// here checks that it exists.
        /// </summary>
        [Export ("printNVBitmap:withAlignment:withSize:")]
        public virtual nint PrintNVBitmap (int imageNumber, int align, int size)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int_int_int (Handle, Selector.GetHandle ("printNVBitmap:withAlignment:withSize:"), imageNumber, align, size);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int_int (SuperHandle, Selector.GetHandle ("printNVBitmap:withAlignment:withSize:"), imageNumber, align, size);
        }

        /// <summary>
        /// One string argument, handled like PrintString: checked for null, copied to a native
        /// string, sent, released.
        /// </summary>
        [Export ("printNormalWeb:")]
        public virtual nint PrintNormalWeb (string normalData)
        {
            if (normalData == null)
                throw new ArgumentNullException ("normalData");
            IntPtr nsNormalData = NSString.CreateNative (normalData);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr (Handle, Selector.GetHandle ("printNormalWeb:"), nsNormalData);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr (SuperHandle, Selector.GetHandle ("printNormalWeb:"), nsNormalData);
            NSString.ReleaseNative (nsNormalData);
            return result;
        }

        /// <summary>
        /// dataLength is sent separately and is not derived from data; the caller keeps them
        /// consistent, for "ABC" a length of 3, since the wrapper never compares the two.
        /// </summary>
        [Export ("printPDF417:withLength:withColumns:withCellWidth:withAlignment:")]
        public virtual nint PrintPDF417 (string data, int dataLength, int columns, int cWidth, int align)
        {
            if (data == null)
                throw new ArgumentNullException ("data");
            IntPtr nsData = NSString.CreateNative (data);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int_int_int_int (Handle, Selector.GetHandle ("printPDF417:withLength:withColumns:withCellWidth:withAlignment:"), nsData, dataLength, columns, cWidth, align);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int_int (SuperHandle, Selector.GetHandle ("printPDF417:withLength:withColumns:withCellWidth:withAlignment:"), nsData, dataLength, columns, cWidth, align);
            NSString.ReleaseNative (nsData);
            return result;
        }

        /// <summary>
        /// printPage, pSize and align fill withPage, withPrintWidth and withAlignment in that
        /// order; pSize is the print width, not a page count.
        /// </summary>
        [Export ("printPdfFile:withPage:withPrintWidth:withAlignment:")]
        public virtual nint PrintPdfFile (string filePath, int printPage, int pSize, int align)
        {
            if (filePath == null)
                throw new ArgumentNullException ("filePath");
            IntPtr nsFilePath = NSString.CreateNative (filePath);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int_int_int (Handle, Selector.GetHandle ("printPdfFile:withPage:withPrintWidth:withAlignment:"), nsFilePath, printPage, pSize, align);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int (SuperHandle, Selector.GetHandle ("printPdfFile:withPage:withPrintWidth:withAlignment:"), nsFilePath, printPage, pSize, align);
            NSString.ReleaseNative (nsFilePath);
            return result;
        }

        /// <summary>
        /// startPage and endPage are passed as given; the wrapper does not check that the start
        /// comes before the end or that either lies inside the file.
        /// </summary>
        [Export ("printPdfFilePartial:withStartPage:withEndPage:withPrintWidth:withAlignment:")]
        public virtual nint PrintPdfFilePartial (string filePath, int startPage, int endPage, int pSize, int align)
        {
            if (filePath == null)
                throw new ArgumentNullException ("filePath");
            IntPtr nsFilePath = NSString.CreateNative (filePath);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int_int_int_int (Handle, Selector.GetHandle ("printPdfFilePartial:withStartPage:withEndPage:withPrintWidth:withAlignment:"), nsFilePath, startPage, endPage, pSize, align);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int_int (SuperHandle, Selector.GetHandle ("printPdfFilePartial:withStartPage:withEndPage:withPrintWidth:withAlignment:"), nsFilePath, startPage, endPage, pSize, align);
            NSString.ReleaseNative (nsFilePath);
            return result;
        }

        /// <summary>
        /// As with PDF417, dataLength travels apart from data; moduleSize and ECLevel fill
        /// withModuleSize and withECLevel before the alignment.
        /// </summary>
        [Export ("printQRCode:withLength:withModuleSize:withECLevel:withAlignment:")]
        public virtual nint PrintQRCode (string data, int dataLength, int moduleSize, int ECLevel, int align)
        {
            if (data == null)
                throw new ArgumentNullException ("data");
            IntPtr nsData = NSString.CreateNative (data);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int_int_int_int (Handle, Selector.GetHandle ("printQRCode:withLength:withModuleSize:withECLevel:withAlignment:"), nsData, dataLength, moduleSize, ECLevel, align);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int_int (SuperHandle, Selector.GetHandle ("printQRCode:withLength:withModuleSize:withECLevel:withAlignment:"), nsData, dataLength, moduleSize, ECLevel, align);
            NSString.ReleaseNative (nsData);
            return result;
        }

        /// <summary>
        /// The only argument is the string; it crosses as a temporary NSString released after the
        /// send.
        /// </summary>
        [Export ("printString:")]
        public virtual nint PrintString (string data)
        {
            if (data == null)
                throw new ArgumentNullException ("data");
            IntPtr nsData = NSString.CreateNative (data);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr (Handle, Selector.GetHandle ("printString:"), nsData);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr (SuperHandle, Selector.GetHandle ("printString:"), nsData);
            NSString.ReleaseNative (nsData);
            return result;
        }

        /// <summary>
        /// align, option and size fill withAlignment, withOption and withSize in that order; none
        /// is checked here.
        /// </summary>
        [Export ("printText:withAlignment:withOption:withSize:")]
        public virtual nint PrintText (string data, int align, int option, int size)
        {
            if (data == null)
                throw new ArgumentNullException ("data");
            IntPtr nsData = NSString.CreateNative (data);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int_int_int (Handle, Selector.GetHandle ("printText:withAlignment:withOption:withSize:"), nsData, align, option, size);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int (SuperHandle, Selector.GetHandle ("printText:withAlignment:withOption:withSize:"), nsData, align, option, size);
            NSString.ReleaseNative (nsData);
            return result;
        }

        /// <summary>
        /// printerCheck and printerSts are separate selectors; each returns its own native nint
        /// unchanged.
        /// </summary>
        [Export ("printerCheck")]
        public virtual nint PrinterCheck ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("printerCheck"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("printerCheck"));
        }

        [Export ("printerSts")]
        public virtual nint PrinterSts ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("printerSts"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("printerSts"));
        }

        /// <summary>
        /// mode goes to readMSR: unchanged; any track or mode meaning belongs to the native side.
        /// </summary>
        [Export ("readMSR:")]
        public virtual nint ReadMSR (int mode)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("readMSR:"), mode);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("readMSR:"), mode);
        }

        /// <summary>
        /// The buffer is passed by ref, so the native side can fill the caller's array in place
        /// starting at the referenced element; it needs room for length bytes from there. The nint
        /// result is returned unchanged for the caller to read.
        /// </summary>
        [Export ("recvChars:charsToRecv:")]
        public virtual nint RecvChars (ref byte a, int length)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_ref_Byte_int (Handle, Selector.GetHandle ("recvChars:charsToRecv:"), ref a, length);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_ref_Byte_int (SuperHandle, Selector.GetHandle ("recvChars:charsToRecv:"), ref a, length);
        }

        /// <summary>
        /// Only the two handles cross; this wrapper stores neither argument, so nothing here keeps
        /// the target object alive after the call.
        /// </summary>
        [Export ("registerCallback:withSelctor:")]
        public virtual void RegisterCallback (NSObject @object, Selector selector)
        {
            // The parameter is reported under the name "object", without the @ that the C# keyword
            // needs in code.
            if (@object == null)
                throw new ArgumentNullException ("object");
            if (IsDirectBinding)
                ApiDefinition.Messaging.void_objc_msgSend_IntPtr_IntPtr (Handle, Selector.GetHandle ("registerCallback:withSelctor:"), @object.Handle, selector == null ? IntPtr.Zero : selector.Handle);
            else
                ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr_IntPtr (SuperHandle, Selector.GetHandle ("registerCallback:withSelctor:"), @object.Handle, selector == null ? IntPtr.Zero : selector.Handle);
        }

        /// <summary>
        /// Same string handling as OpenPort: null check, native copy, send on the chosen route,
        /// release, then the result.
        /// </summary>
        [Export ("searchPrinter:withPortParam:")]
        public virtual nint SearchPrinter (string portName, int port)
        {
            if (portName == null)
                throw new ArgumentNullException ("portName");
            IntPtr nsPortName = NSString.CreateNative (portName);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int (Handle, Selector.GetHandle ("searchPrinter:withPortParam:"), nsPortName, port);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int (SuperHandle, Selector.GetHandle ("searchPrinter:withPortParam:"), nsPortName, port);
            NSString.ReleaseNative (nsPortName);
            return result;
        }

        /// <summary>
        /// One int position, sent as given; the vertical forms below differ only in selector.
        /// </summary>
        [Export ("setAbsoluteHorizontal:")]
        public virtual nint SetAbsoluteHorizontal (int absolutePosition)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("setAbsoluteHorizontal:"), absolutePosition);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setAbsoluteHorizontal:"), absolutePosition);
        }

        [Export ("setAbsoluteVertical:")]
        public virtual nint SetAbsoluteVertical (int absolutePosition)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("setAbsoluteVertical:"), absolutePosition);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setAbsoluteVertical:"), absolutePosition);
        }

        /// <summary>
        /// The bool crosses as is; the native nint result comes back unchanged.
        /// </summary>
        [Export ("setBypass:")]
        public virtual nint SetBypass (bool bBypassMode)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_bool (Handle, Selector.GetHandle ("setBypass:"), bBypassMode);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_bool (SuperHandle, Selector.GetHandle ("setBypass:"), bBypassMode);
        }

        [Export ("setDithering:")]
        public virtual nint SetDithering (int iDither)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("setDithering:"), iDither);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setDithering:"), iDither);
        }

        /// <summary>
        /// hUnit and vUnit fill the selector's two parts in that order.
        /// </summary>
        [Export ("setMotionUnit:withVUnit:")]
        public virtual nint SetMotionUnit (int hUnit, int vUnit)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int_int (Handle, Selector.GetHandle ("setMotionUnit:withVUnit:"), hUnit, vUnit);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int (SuperHandle, Selector.GetHandle ("setMotionUnit:withVUnit:"), hUnit, vUnit);
        }

        /// <summary>
        /// A bool switch sent to setPageMode:; PrintPageModeData and ClearPageModeData below are
        /// the separate native calls that go with it.
        /// </summary>
        [Export ("setPageMode:")]
        public virtual nint SetPageMode (bool pagemode)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_bool (Handle, Selector.GetHandle ("setPageMode:"), pagemode);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_bool (SuperHandle, Selector.GetHandle ("setPageMode:"), pagemode);
        }

        [Export ("setPrintDirection:")]
        public virtual nint SetPrintDirection (int direction)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("setPrintDirection:"), direction);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setPrintDirection:"), direction);
        }

        /// <summary>
        /// The send-only counterpart of GetPrinterInfo: one buffer reference and its length, with
        /// no receive buffer.
        /// </summary>
        [Export ("setPrinterInfo:charsToSend:")]
        public virtual nint SetPrinterInfo (ref byte SendBuf, int wLength)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_ref_Byte_int (Handle, Selector.GetHandle ("setPrinterInfo:charsToSend:"), ref SendBuf, wLength);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_ref_Byte_int (SuperHandle, Selector.GetHandle ("setPrinterInfo:charsToSend:"), ref SendBuf, wLength);
        }

        /// <summary>
        /// Four ints in selector order: startX, startY, width, height.
        /// </summary>
        [Export ("setPrintingArea:withStartY:withWidth:withHeight:")]
        public virtual nint SetPrintingArea (int startX, int startY, int width, int height)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int_int_int_int (Handle, Selector.GetHandle ("setPrintingArea:withStartY:withWidth:withHeight:"), startX, startY, width, height);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int_int_int (SuperHandle, Selector.GetHandle ("setPrintingArea:withStartY:withWidth:withHeight:"), startX, startY, width, height);
        }

        [Export ("setRelativeVertical:")]
        public virtual nint SetRelativeVertical (int relativePosition)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("setRelativeVertical:"), relativePosition);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setRelativeVertical:"), relativePosition);
        }

        /// <summary>
        /// Returns nothing, unlike most members; the native side has no result to pass back.
        /// </summary>
        [Export ("unregisterCallback")]
        public virtual void UnregisterCallback ()
        {
            if (IsDirectBinding)
                ApiDefinition.Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("unregisterCallback"));
            else
                ApiDefinition.Messaging.void_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("unregisterCallback"));
        }

        /// <summary>
        /// A native-sized unsigned value; get and set each send a message, and the value is not
        /// checked or cached here.
        /// </summary>
        public virtual nuint Encoding {
            [Export ("encoding")]
            get {
                if (IsDirectBinding)
                    return ApiDefinition.Messaging.nuint_objc_msgSend (Handle, Selector.GetHandle ("encoding"));
                return ApiDefinition.Messaging.nuint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("encoding"));
            }
            [Export ("setEncoding:")]
            set {
                if (IsDirectBinding) {
                    ApiDefinition.Messaging.void_objc_msgSend_nuint (Handle, Selector.GetHandle ("setEncoding:"), value);
                    return;
                }
                ApiDefinition.Messaging.void_objc_msgSendSuper_nuint (SuperHandle, Selector.GetHandle ("setEncoding:"), value);
            }
        }

        /// <summary>
        /// Like AsbMode, both accessors always reach the native object rather than a stored field.
        /// </summary>
        public virtual bool MsrDataMode {
            [Export ("msrDataMode")]
            get {
                if (IsDirectBinding)
                    return ApiDefinition.Messaging.bool_objc_msgSend (Handle, Selector.GetHandle ("msrDataMode"));
                return ApiDefinition.Messaging.bool_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("msrDataMode"));
            }
            [Export ("setMsrDataMode:")]
            set {
                if (IsDirectBinding) {
                    ApiDefinition.Messaging.void_objc_msgSend_bool (Handle, Selector.GetHandle ("setMsrDataMode:"), value);
                    return;
                }
                ApiDefinition.Messaging.void_objc_msgSendSuper_bool (SuperHandle, Selector.GetHandle ("setMsrDataMode:"), value);
            }
        }

        /// <summary>
        /// A get-only property whose getter sends printPageModeData, so every read, including one
        /// from a debugger watch, makes the native call and returns its nint.
        /// </summary>
        public virtual nint PrintPageModeData {
            [Export ("printPageModeData")]
            get {
                if (IsDirectBinding)
                    return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("printPageModeData"));
                return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("printPageModeData"));
            }
        }

        /// <summary>
        /// Same as PrintPageModeData: each read sends clearPageModeData, so reading the property is
        /// itself the action, not a lookup of stored state.
        /// </summary>
        public virtual nint ClearPageModeData {
            [Export ("clearPageModeData")]
            get {
                if (IsDirectBinding)
                    return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("clearPageModeData"));
                return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("clearPageModeData"));
            }
        }
    }
}
