/*
 * Makes the native Objective-C class CPCLPrinter usable from C# by wrapping each of its selectors
 * in a managed method or property. Every member follows one pattern. It checks reference arguments
 * for null and turns C# strings into temporary native NSString handles. It then sends the
 * selector, with objc_msgSend on this object's own handle when IsDirectBinding is true or with
 * objc_msgSendSuper on SuperHandle otherwise. Finally it releases the temporaries and hands back
 * the native nint, nuint or nothing unchanged. IsDirectBinding is set in each constructor and read
 * by every member afterwards. No managed member calls another, and the wrapper enforces no order
 * between calls: each goes straight to the native object.
 */
using System;
using System.ComponentModel;
using Foundation;
using UIKit;
using ObjCRuntime;
namespace Xamarin.Quadetix.iOSSDK
{
    /// <summary>
    /// The second argument marks this type as a wrapper for an existing native class of that name,
    /// so the runtime binds to it rather than registering a new class. class_ptr below looks up the
    /// same name, so the two strings have to stay identical.
    /// </summary>
    [Register ("CPCLPrinter", true)]
    public class CPCLPrinter : NSObject
    {
        /// <summary>
        /// Native class handle, resolved by name once when the type is initialized and shared by
        /// every instance. ClassHandle returns it, so anything asking a CPCLPrinter for its native
        /// class gets this handle instead of NSObject's.
        /// </summary>
        static readonly IntPtr class_ptr = Class.GetHandle ("CPCLPrinter");

        public override IntPtr ClassHandle { get { return class_ptr; } }

        /// <summary>
        /// Creates a new native instance. Passing NSObjectFlag.Empty stops the base constructor
        /// from sending init itself, so the init sent below is the only one. InitializeHandle then
        /// adopts the handle that init returns as this object's Handle, since an Objective-C init
        /// may return a different object than the one allocated.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [Export ("init")]
        public CPCLPrinter () : base (NSObjectFlag.Empty)
        {
            // True only when the runtime type lives in the assembly held by
            // ApiDefinition.Messaging.this_assembly. An instance of CPCLPrinter itself gets true.
            // A subclass declared in another assembly gets false and takes the super path in every
            // member.
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
            // Direct case: init goes to the object itself. The return keeps the super send below
            // from initializing the same object a second time.
            if (IsDirectBinding) {
                InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("init")), "init");
                return;
            }
            // Subclass case: objc_msgSendSuper starts the method lookup at the native CPCLPrinter
            // class. That way the native init runs even when the subclass's own registered class
            // overrides it.
            InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
        }

        /// <summary>
        /// Lets a subclass chain to NSObject without this class sending init, so allocation and
        /// initialization stay with the subclass's own constructor. All it does here is record
        /// which dispatch path later calls will take.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected CPCLPrinter (NSObjectFlag t) : base (t)
        {
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
        }

        /// <summary>
        /// Wraps a native instance that already exists, keeping the given handle as Handle and
        /// sending no init. It still sets IsDirectBinding, because every member reads that flag and
        /// would otherwise see its default of false.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected internal CPCLPrinter (IntPtr handle) : base (handle)
        {
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
        }

        /// <summary>
        /// Sends closePort with no arguments and returns the native nint as it comes back. This
        /// wrapper gives the value no meaning of its own, so callers interpret it by the native
        /// class's conventions.
        /// </summary>
        [Export ("closePort")]
        public virtual nint ClosePort ()
        {
            // Every member branches on IsDirectBinding this way. The direct path sends to Handle,
            // which dispatches through the object's actual class. The other path sends to
            // SuperHandle, so a subclass from another assembly that overrides this method in
            // managed code still reaches the native implementation instead of looping back into
            // its own override.
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("closePort"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("closePort"));
        }

        /// <summary>
        /// Same shape as ClosePort but with its own selector. Both use the zero-argument nint
        /// helper, so only the selector string tells them apart.
        /// </summary>
        [Export ("closePortReset")]
        public virtual nint ClosePortReset ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("closePortReset"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("closePortReset"));
        }

        /// <summary>
        /// The four values go to the native selector in the order declared here. fontType fills the
        /// first slot, which carries no label in the selector string.
        /// </summary>
        [Export ("concatText:withFontSize:withOffset:withData:")]
        public virtual nint ConcatText (int fontType, int fontSize, int offset, string data)
        {
            // The null check runs before any native string is made, so a null data throws
            // ArgumentNullException without allocating or sending anything.
            if (data == null)
                throw new ArgumentNullException ("data");
            // CreateNative makes a native NSString owned by this method. It lives only for the
            // duration of the send and is released once the result has been stored.
            IntPtr nsData = NSString.CreateNative (data);
            // The result goes into a local instead of being returned from each branch. That lets
            // the single ReleaseNative after the if/else run on both dispatch paths.
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_int_int_int_IntPtr (Handle, Selector.GetHandle ("concatText:withFontSize:withOffset:withData:"), fontType, fontSize, offset, nsData);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int_int_IntPtr (SuperHandle, Selector.GetHandle ("concatText:withFontSize:withOffset:withData:"), fontType, fontSize, offset, nsData);
            NSString.ReleaseNative (nsData);
            return result;
        }

        /// <summary>
        /// Works with raw bytes by reference. ref byte hands native code the address of that one
        /// byte, so to send several bytes the caller passes the first element of an array, and
        /// wLength goes along as the count to send. RecvBuf is likewise an address native code can
        /// write into; its capacity is not passed, so the caller has to size it. No strings are
        /// created here, so nothing is released.
        /// </summary>
        [Export ("getPrinterInfo:charsToSend:withRecvBuf:")]
        public virtual nint GetPrinterInfo (ref byte SendBuf, int wLength, ref byte RecvBuf)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_ref_Byte_int_ref_Byte (Handle, Selector.GetHandle ("getPrinterInfo:charsToSend:withRecvBuf:"), ref SendBuf, wLength, ref RecvBuf);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_ref_Byte_int_ref_Byte (SuperHandle, Selector.GetHandle ("getPrinterInfo:charsToSend:withRecvBuf:"), ref SendBuf, wLength, ref RecvBuf);
        }

        /// <summary>
        /// Five ints pass through by value, in the same order as the selector labels. Nothing is
        /// converted or range-checked here, so any limits on coordinates or thickness are the
        /// native method's.
        /// </summary>
        [Export ("inverseLine:withYs:withXx:withYx:withThickness:")]
        public virtual nint InverseLine (int xs, int ys, int xx, int yx, int thickness)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int_int_int_int_int (Handle, Selector.GetHandle ("inverseLine:withYs:withXx:withYx:withThickness:"), xs, ys, xx, yx, thickness);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int_int_int_int (SuperHandle, Selector.GetHandle ("inverseLine:withYs:withXx:withYx:withThickness:"), xs, ys, xx, yx, thickness);
        }

        /// <summary>
        /// Single-string variant of the pattern: one temporary NSString, one send, one release. It
        /// shares the one-IntPtr helper with PrintFile, PrintNormalWeb, PrintString and SetCountry.
        /// </summary>
        [Export ("multiLineData:")]
        public virtual nint MultiLineData (string data)
        {
            if (data == null)
                throw new ArgumentNullException ("data");
            IntPtr nsData = NSString.CreateNative (data);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr (Handle, Selector.GetHandle ("multiLineData:"), nsData);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr (SuperHandle, Selector.GetHandle ("multiLineData:"), nsData);
            NSString.ReleaseNative (nsData);
            return result;
        }

        /// <summary>
        /// Uses the same five-int helper as InverseLine, PrintBox and PrintLine; only the selector
        /// differs. rotation comes first and fills the unlabeled slot.
        /// </summary>
        [Export ("multiLineText:withFontType:withFontSize:withPrintX:withPrintY:")]
        public virtual nint MultiLineText (int rotation, int fontType, int fontSize, int printX, int printY)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int_int_int_int_int (Handle, Selector.GetHandle ("multiLineText:withFontType:withFontSize:withPrintX:withPrintY:"), rotation, fontType, fontSize, printX, printY);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int_int_int_int (SuperHandle, Selector.GetHandle ("multiLineText:withFontType:withFontSize:withPrintX:withPrintY:"), rotation, fontType, fontSize, printX, printY);
        }

        /// <summary>
        /// Sends the port name as a temporary NSString plus the int parameter, and returns the
        /// native result. The managed object records nothing about whether a port is open, so every
        /// other member sends its selector regardless.
        /// </summary>
        [Export ("openPort:withPortParam:")]
        public virtual nint OpenPort (string portName, int port)
        {
            if (portName == null)
                throw new ArgumentNullException ("portName");
            IntPtr nsPortName = NSString.CreateNative (portName);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int (Handle, Selector.GetHandle ("openPort:withPortParam:"), nsPortName, port);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int (SuperHandle, Selector.GetHandle ("openPort:withPortParam:"), nsPortName, port);
            NSString.ReleaseNative (nsPortName);
            return result;
        }

        /// <summary>
        /// This method does not touch the file itself. It only sends the path string along with the
        /// position and brightness ints; the path is released after the call like any other
        /// temporary.
        /// </summary>
        [Export ("printBitmap:withPrintX:withPrintY:withBrightness:")]
        public virtual nint PrintBitmap (string filePath, int printX, int printY, int bright)
        {
            if (filePath == null)
                throw new ArgumentNullException ("filePath");
            IntPtr nsFilePath = NSString.CreateNative (filePath);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int_int_int (Handle, Selector.GetHandle ("printBitmap:withPrintX:withPrintY:withBrightness:"), nsFilePath, printX, printY, bright);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int (SuperHandle, Selector.GetHandle ("printBitmap:withPrintX:withPrintY:withBrightness:"), nsFilePath, printX, printY, bright);
            NSString.ReleaseNative (nsFilePath);
            return result;
        }

        /// <summary>
        /// The selector here is spelled withYX, with a capital X, unlike withYx in InverseLine and
        /// PrintLine. Selector strings must match the native names exactly, so this spelling has to
        /// stay as it is.
        /// </summary>
        [Export ("printBox:withYs:withXx:withYX:withThickness:")]
        public virtual nint PrintBox (int xs, int ys, int xx, int yx, int thickness)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int_int_int_int_int (Handle, Selector.GetHandle ("printBox:withYs:withXx:withYX:withThickness:"), xs, ys, xx, yx, thickness);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int_int_int_int (SuperHandle, Selector.GetHandle ("printBox:withYs:withXx:withYX:withThickness:"), xs, ys, xx, yx, thickness);
        }

        /// <summary>
        /// Nine arguments, two of them strings. barcodeType goes in second position and data
        /// eighth, each as its own temporary NSString. NB is passed unchanged in the withNarrowBar
        /// slot.
        /// </summary>
        [Export ("printCPCLBarcode:withBarcodeType:withNarrowBar:withRatio:withBarHeight:withPrintX:withPrintY:withData:withCount:")]
        public virtual nint PrintCPCLBarcode (int rotation, string barcodeType, int NB, int ratio, int barHeight, int printX, int printY, string data, int count)
        {
            // Both strings are checked before either is converted. A null data therefore throws
            // before barcodeType has been allocated, and nothing is left to release.
            if (barcodeType == null)
                throw new ArgumentNullException ("barcodeType");
            if (data == null)
                throw new ArgumentNullException ("data");
            IntPtr nsBarcodeType = NSString.CreateNative (barcodeType);
            IntPtr nsData = NSString.CreateNative (data);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_int_IntPtr_int_int_int_int_int_IntPtr_int (Handle, Selector.GetHandle ("printCPCLBarcode:withBarcodeType:withNarrowBar:withRatio:withBarHeight:withPrintX:withPrintY:withData:withCount:"), rotation, nsBarcodeType, NB, ratio, barHeight, printX, printY, nsData, count);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_int_IntPtr_int_int_int_int_int_IntPtr_int (SuperHandle, Selector.GetHandle ("printCPCLBarcode:withBarcodeType:withNarrowBar:withRatio:withBarHeight:withPrintX:withPrintY:withData:withCount:"), rotation, nsBarcodeType, NB, ratio, barHeight, printX, printY, nsData, count);
            // Both temporaries are released after the send, whichever path was taken. Neither
            // release depends on the other, so their order is free.
            NSString.ReleaseNative (nsBarcodeType);
            NSString.ReleaseNative (nsData);
            return result;
        }

        /// <summary>
        /// The image is named by a string rather than passed as an object, so the pattern is the
        /// usual one string plus two ints. Contrast this with PrintImage, which passes a UIImage
        /// handle.
        /// </summary>
        [Export ("printCPCLImage:withPrintX:withPrintY:")]
        public virtual nint PrintCPCLImage (string imageName, int printX, int printY)
        {
            if (imageName == null)
                throw new ArgumentNullException ("imageName");
            IntPtr nsImageName = NSString.CreateNative (imageName);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int_int (Handle, Selector.GetHandle ("printCPCLImage:withPrintX:withPrintY:"), nsImageName, printX, printY);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int_int (SuperHandle, Selector.GetHandle ("printCPCLImage:withPrintX:withPrintY:"), nsImageName, printX, printY);
            NSString.ReleaseNative (nsImageName);
            return result;
        }

        /// <summary>
        /// rotation, font type, size and position come before data and count. data is the only
        /// value that needs a native temporary.
        /// </summary>
        [Export ("printCPCLText:withFontType:withFontSize:withPrintX:withPrintY:withData:withCount:")]
        public virtual nint PrintCPCLText (int rotation, int fontType, int fontSize, int printX, int printY, string data, int count)
        {
            if (data == null)
                throw new ArgumentNullException ("data");
            IntPtr nsData = NSString.CreateNative (data);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_int_int_int_int_int_IntPtr_int (Handle, Selector.GetHandle ("printCPCLText:withFontType:withFontSize:withPrintX:withPrintY:withData:withCount:"), rotation, fontType, fontSize, printX, printY, nsData, count);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int_int_int_int_IntPtr_int (SuperHandle, Selector.GetHandle ("printCPCLText:withFontType:withFontSize:withPrintX:withPrintY:withData:withCount:"), rotation, fontType, fontSize, printX, printY, nsData, count);
            NSString.ReleaseNative (nsData);
            return result;
        }

        /// <summary>
        /// Wraps a selector with no return value, so it uses a void helper and gives the caller no
        /// status. PrintGS1, PrintPDF417 and PrintQRCODE are the other three members of this kind.
        /// </summary>
        [Export ("printDATAMATRIX:withPrintX:withPrintY:withECCLevel:withCellSize:withData:")]
        public virtual void PrintDATAMATRIX (int rotation, int printX, int printY, int eccLevel, int cellSize, string data)
        {
            if (data == null)
                throw new ArgumentNullException ("data");
            IntPtr nsData = NSString.CreateNative (data);
            if (IsDirectBinding)
                ApiDefinition.Messaging.void_objc_msgSend_int_int_int_int_int_IntPtr (Handle, Selector.GetHandle ("printDATAMATRIX:withPrintX:withPrintY:withECCLevel:withCellSize:withData:"), rotation, printX, printY, eccLevel, cellSize, nsData);
            else
                ApiDefinition.Messaging.void_objc_msgSendSuper_int_int_int_int_int_IntPtr (SuperHandle, Selector.GetHandle ("printDATAMATRIX:withPrintX:withPrintY:withECCLevel:withCellSize:withData:"), rotation, printX, printY, eccLevel, cellSize, nsData);
            // With no result to hold, the release follows the send directly on whichever path ran.
            NSString.ReleaseNative (nsData);
        }

        /// <summary>
        /// Takes just a path, with the same one-string handling as PrintString.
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
        /// Zero-argument selector; the nint result comes back untouched.
        /// </summary>
        [Export ("printForm")]
        public virtual nint PrintForm ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("printForm"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("printForm"));
        }

        /// <summary>
        /// Also takes no arguments. It is a separate selector from printForm, and nothing here
        /// links the two calls.
        /// </summary>
        [Export ("printFormResult")]
        public virtual nint PrintFormResult ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("printFormResult"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("printFormResult"));
        }

        /// <summary>
        /// Two strings again: type in second position and data last, both null-checked before
        /// either native string exists, and both released after the void send.
        /// </summary>
        [Export ("printGS1:withType:withModuleWidth:withHeight:withPrintX:withPrintY:withData:")]
        public virtual void PrintGS1 (int rotation, string type, int moduleWidth, int height, int printX, int printY, string data)
        {
            if (type == null)
                throw new ArgumentNullException ("type");
            if (data == null)
                throw new ArgumentNullException ("data");
            IntPtr nsType = NSString.CreateNative (type);
            IntPtr nsData = NSString.CreateNative (data);
            if (IsDirectBinding)
                ApiDefinition.Messaging.void_objc_msgSend_int_IntPtr_int_int_int_int_IntPtr (Handle, Selector.GetHandle ("printGS1:withType:withModuleWidth:withHeight:withPrintX:withPrintY:withData:"), rotation, nsType, moduleWidth, height, printX, printY, nsData);
            else
                ApiDefinition.Messaging.void_objc_msgSendSuper_int_IntPtr_int_int_int_int_IntPtr (SuperHandle, Selector.GetHandle ("printGS1:withType:withModuleWidth:withHeight:withPrintX:withPrintY:withData:"), rotation, nsType, moduleWidth, height, printX, printY, nsData);
            NSString.ReleaseNative (nsType);
            NSString.ReleaseNative (nsData);
        }

        /// <summary>
        /// Eleven arguments. The C# parameter fontdotsize fills the withFontSize: slot. bold,
        /// italic, underline and reverse travel as plain ints with no bool conversion, so whatever
        /// values the caller gives reach native code unchanged.
        /// </summary>
        [Export ("printIOSFont:withPrintX:withPrintY:withFontName:withBold:withItalic:withUnderline:withData:withMaxWidth:withFontSize:withReverse:")]
        public virtual nint PrintIOSFont (int rotation, int printX, int printY, string fontName, int bold, int italic, int underline, string data, int maxWidth, int fontdotsize, int reverse)
        {
            if (fontName == null)
                throw new ArgumentNullException ("fontName");
            if (data == null)
                throw new ArgumentNullException ("data");
            IntPtr nsFontName = NSString.CreateNative (fontName);
            IntPtr nsData = NSString.CreateNative (data);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_int_int_int_IntPtr_int_int_int_IntPtr_int_int_int (Handle, Selector.GetHandle ("printIOSFont:withPrintX:withPrintY:withFontName:withBold:withItalic:withUnderline:withData:withMaxWidth:withFontSize:withReverse:"), rotation, printX, printY, nsFontName, bold, italic, underline, nsData, maxWidth, fontdotsize, reverse);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int_int_IntPtr_int_int_int_IntPtr_int_int_int (SuperHandle, Selector.GetHandle ("printIOSFont:withPrintX:withPrintY:withFontName:withBold:withItalic:withUnderline:withData:withMaxWidth:withFontSize:withReverse:"), rotation, printX, printY, nsFontName, bold, italic, underline, nsData, maxWidth, fontdotsize, reverse);
            NSString.ReleaseNative (nsFontName);
            NSString.ReleaseNative (nsData);
            return result;
        }

        /// <summary>
        /// The image crosses by its existing native handle, imgApp.Handle, so unlike the string
        /// members nothing is created or released here. The explicit check turns a null image into
        /// ArgumentNullException instead of the NullReferenceException that reading Handle would
        /// raise.
        /// </summary>
        [Export ("printImage:withPrintX:withPrintY:withBrightness:")]
        public virtual nint PrintImage (UIImage imgApp, int printX, int printY, int bright)
        {
            if (imgApp == null)
                throw new ArgumentNullException ("imgApp");
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int_int_int (Handle, Selector.GetHandle ("printImage:withPrintX:withPrintY:withBrightness:"), imgApp.Handle, printX, printY, bright);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int (SuperHandle, Selector.GetHandle ("printImage:withPrintX:withPrintY:withBrightness:"), imgApp.Handle, printX, printY, bright);
        }

        /// <summary>
        /// Same argument list and helper as InverseLine, with a different selector.
        /// </summary>
        [Export ("printLine:withYs:withXx:withYx:withThickness:")]
        public virtual nint PrintLine (int xs, int ys, int xx, int yx, int thickness)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int_int_int_int_int (Handle, Selector.GetHandle ("printLine:withYs:withXx:withYx:withThickness:"), xs, ys, xx, yx, thickness);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int_int_int_int (SuperHandle, Selector.GetHandle ("printLine:withYs:withXx:withYx:withThickness:"), xs, ys, xx, yx, thickness);
        }

        /// <summary>
        /// Single-string member: normalData becomes one temporary NSString, released after the
        /// send.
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
        /// Void selector with seven ints before the data string. The C# parameter column fills the
        /// withNumOfColumns: slot.
        /// </summary>
        [Export ("printPDF417:withPrintX:withPrintY:withUnitWidth:withUnitHeight:withNumOfColumns:withSecurityLevel:withData:")]
        public virtual void PrintPDF417 (int rotation, int printX, int printY, int unitWidth, int unitHeight, int column, int securityLevel, string data)
        {
            if (data == null)
                throw new ArgumentNullException ("data");
            IntPtr nsData = NSString.CreateNative (data);
            if (IsDirectBinding)
                ApiDefinition.Messaging.void_objc_msgSend_int_int_int_int_int_int_int_IntPtr (Handle, Selector.GetHandle ("printPDF417:withPrintX:withPrintY:withUnitWidth:withUnitHeight:withNumOfColumns:withSecurityLevel:withData:"), rotation, printX, printY, unitWidth, unitHeight, column, securityLevel, nsData);
            else
                ApiDefinition.Messaging.void_objc_msgSendSuper_int_int_int_int_int_int_int_IntPtr (SuperHandle, Selector.GetHandle ("printPDF417:withPrintX:withPrintY:withUnitWidth:withUnitHeight:withNumOfColumns:withSecurityLevel:withData:"), rotation, printX, printY, unitWidth, unitHeight, column, securityLevel, nsData);
            NSString.ReleaseNative (nsData);
        }

        /// <summary>
        /// Sends a path, a page number and pSize, which fills the withPrintWidth: slot. It shares
        /// the string-plus-two-ints helper with PrintCPCLImage.
        /// </summary>
        [Export ("printPdfFile:withPage:withPrintWidth:")]
        public virtual nint PrintPdfFile (string filePath, int printPage, int pSize)
        {
            if (filePath == null)
                throw new ArgumentNullException ("filePath");
            IntPtr nsFilePath = NSString.CreateNative (filePath);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int_int (Handle, Selector.GetHandle ("printPdfFile:withPage:withPrintWidth:"), nsFilePath, printPage, pSize);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int_int (SuperHandle, Selector.GetHandle ("printPdfFile:withPage:withPrintWidth:"), nsFilePath, printPage, pSize);
            NSString.ReleaseNative (nsFilePath);
            return result;
        }

        /// <summary>
        /// Like PrintPdfFile but with a start page and an end page. That extra int moves it to the
        /// string-plus-three-ints helper that PrintBitmap and PrintImage also use.
        /// </summary>
        [Export ("printPdfFilePartial:withStartPage:withEndPage:withPrintWidth:")]
        public virtual nint PrintPdfFilePartial (string filePath, int startPage, int endPage, int pSize)
        {
            if (filePath == null)
                throw new ArgumentNullException ("filePath");
            IntPtr nsFilePath = NSString.CreateNative (filePath);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr_int_int_int (Handle, Selector.GetHandle ("printPdfFilePartial:withStartPage:withEndPage:withPrintWidth:"), nsFilePath, startPage, endPage, pSize);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int (SuperHandle, Selector.GetHandle ("printPdfFilePartial:withStartPage:withEndPage:withPrintWidth:"), nsFilePath, startPage, endPage, pSize);
            NSString.ReleaseNative (nsFilePath);
            return result;
        }

        /// <summary>
        /// Void selector with the same argument shape as PrintPDF417, seven ints then data, so it
        /// reuses that helper with its own selector.
        /// </summary>
        [Export ("printQRCODE:withPrintX:withPrintY:withVersion:withECLevel:withModuleSize:withMaskNo:withData:")]
        public virtual void PrintQRCODE (int rotation, int printX, int printY, int version, int ecLevel, int moduleSize, int maskNo, string data)
        {
            if (data == null)
                throw new ArgumentNullException ("data");
            IntPtr nsData = NSString.CreateNative (data);
            if (IsDirectBinding)
                ApiDefinition.Messaging.void_objc_msgSend_int_int_int_int_int_int_int_IntPtr (Handle, Selector.GetHandle ("printQRCODE:withPrintX:withPrintY:withVersion:withECLevel:withModuleSize:withMaskNo:withData:"), rotation, printX, printY, version, ecLevel, moduleSize, maskNo, nsData);
            else
                ApiDefinition.Messaging.void_objc_msgSendSuper_int_int_int_int_int_int_int_IntPtr (SuperHandle, Selector.GetHandle ("printQRCODE:withPrintX:withPrintY:withVersion:withECLevel:withModuleSize:withMaskNo:withData:"), rotation, printX, printY, version, ecLevel, moduleSize, maskNo, nsData);
            NSString.ReleaseNative (nsData);
        }

        /// <summary>
        /// data becomes one native temporary, released once the result has been stored.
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
        /// Zero-argument query; its nint result is passed back unchanged.
        /// </summary>
        [Export ("printerCheck")]
        public virtual nint PrinterCheck ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("printerCheck"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("printerCheck"));
        }

        /// <summary>
        /// The Reset members here and below take no arguments, so each is just the selector sent
        /// through the zero-argument nint helper.
        /// </summary>
        [Export ("resetCPCLBarcode")]
        public virtual nint ResetCPCLBarcode ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("resetCPCLBarcode"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("resetCPCLBarcode"));
        }

        [Export ("resetConcat")]
        public virtual nint ResetConcat ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("resetConcat"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("resetConcat"));
        }

        [Export ("resetCountry")]
        public virtual nint ResetCountry ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("resetCountry"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("resetCountry"));
        }

        [Export ("resetMagnify")]
        public virtual nint ResetMagnify ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("resetMagnify"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("resetMagnify"));
        }

        [Export ("resetMultiLine")]
        public virtual nint ResetMultiLine ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("resetMultiLine"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("resetMultiLine"));
        }

        [Export ("resetPrinter")]
        public virtual nint ResetPrinter ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("resetPrinter"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("resetPrinter"));
        }

        /// <summary>
        /// Same shape and helper as OpenPort: the port name as a temporary NSString plus an int,
        /// released after the send.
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
        /// Three ints by value; fontNum fills the first, unlabeled slot.
        /// </summary>
        [Export ("setCPCLBarcode:withFontSize:withOffset:")]
        public virtual nint SetCPCLBarcode (int fontNum, int fontSize, int offset)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int_int_int (Handle, Selector.GetHandle ("setCPCLBarcode:withFontSize:withOffset:"), fontNum, fontSize, offset);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int_int (SuperHandle, Selector.GetHandle ("setCPCLBarcode:withFontSize:withOffset:"), fontNum, fontSize, offset);
        }

        /// <summary>
        /// contcatMode is sent as given in the first slot, followed by the x and y position.
        /// </summary>
        [Export ("setConcat:withPrintX:withPrintY:")]
        public virtual nint SetConcat (int contcatMode, int printX, int printY)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int_int_int (Handle, Selector.GetHandle ("setConcat:withPrintX:withPrintY:"), contcatMode, printX, printY);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int_int (SuperHandle, Selector.GetHandle ("setConcat:withPrintX:withPrintY:"), contcatMode, printX, printY);
        }

        /// <summary>
        /// darkness is sent as the single int argument, with no range check here.
        /// </summary>
        [Export ("setContrast:")]
        public virtual nint SetContrast (int darkness)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("setContrast:"), darkness);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setContrast:"), darkness);
        }

        /// <summary>
        /// country becomes a temporary NSString; a null throws before anything is sent.
        /// </summary>
        [Export ("setCountry:")]
        public virtual nint SetCountry (string country)
        {
            if (country == null)
                throw new ArgumentNullException ("country");
            IntPtr nsCountry = NSString.CreateNative (country);
            nint result;
            if (IsDirectBinding)
                result = ApiDefinition.Messaging.nint_objc_msgSend_IntPtr (Handle, Selector.GetHandle ("setCountry:"), nsCountry);
            else
                result = ApiDefinition.Messaging.nint_objc_msgSendSuper_IntPtr (SuperHandle, Selector.GetHandle ("setCountry:"), nsCountry);
            NSString.ReleaseNative (nsCountry);
            return result;
        }

        /// <summary>
        /// Five ints in declaration order: horizonOffset, the two resolutions, labelHeight and
        /// quantity.
        /// </summary>
        [Export ("setForm:withResX:withResY:withLabelHeight:withQuantity:")]
        public virtual nint SetForm (int horizonOffset, int resolX, int resolY, int labelHeight, int quantity)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int_int_int_int_int (Handle, Selector.GetHandle ("setForm:withResX:withResY:withLabelHeight:withQuantity:"), horizonOffset, resolX, resolY, labelHeight, quantity);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int_int_int_int (SuperHandle, Selector.GetHandle ("setForm:withResX:withResY:withLabelHeight:withQuantity:"), horizonOffset, resolX, resolY, labelHeight, quantity);
        }

        /// <summary>
        /// One of several single-int setters that share the one-int helper and differ only in
        /// selector.
        /// </summary>
        [Export ("setJustification:")]
        public virtual nint SetJustification (int justify)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("setJustification:"), justify);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setJustification:"), justify);
        }

        /// <summary>
        /// width and height pass through as two ints to the two-int helper, which only this member
        /// uses.
        /// </summary>
        [Export ("setMagnify:withHeight:")]
        public virtual nint SetMagnify (int width, int height)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int_int (Handle, Selector.GetHandle ("setMagnify:withHeight:"), width, height);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int_int (SuperHandle, Selector.GetHandle ("setMagnify:withHeight:"), width, height);
        }

        [Export ("setMeasure:")]
        public virtual nint SetMeasure (int measure)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("setMeasure:"), measure);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setMeasure:"), measure);
        }

        [Export ("setMedia:")]
        public virtual nint SetMedia (int mode)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("setMedia:"), mode);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setMedia:"), mode);
        }

        [Export ("setMultiLine:")]
        public virtual nint SetMultiLine (int lineHeight)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("setMultiLine:"), lineHeight);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setMultiLine:"), lineHeight);
        }

        [Export ("setPageWidth:")]
        public virtual nint SetPageWidth (int pageWidth)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("setPageWidth:"), pageWidth);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setPageWidth:"), pageWidth);
        }

        [Export ("setPattern:")]
        public virtual nint SetPattern (int patternNum)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("setPattern:"), patternNum);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setPattern:"), patternNum);
        }

        /// <summary>
        /// Send-only counterpart of GetPrinterInfo. SendBuf is passed by address as there, and
        /// wLength is the count; no receive buffer is involved.
        /// </summary>
        [Export ("setPrinterInfo:charsToSend:")]
        public virtual nint SetPrinterInfo (ref byte SendBuf, int wLength)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_ref_Byte_int (Handle, Selector.GetHandle ("setPrinterInfo:charsToSend:"), ref SendBuf, wLength);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_ref_Byte_int (SuperHandle, Selector.GetHandle ("setPrinterInfo:charsToSend:"), ref SendBuf, wLength);
        }

        [Export ("setSpeed:")]
        public virtual nint SetSpeed (int speed)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("setSpeed:"), speed);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setSpeed:"), speed);
        }

        [Export ("setTone:")]
        public virtual nint SetTone (int tone)
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend_int (Handle, Selector.GetHandle ("setTone:"), tone);
            return ApiDefinition.Messaging.nint_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setTone:"), tone);
        }

        /// <summary>
        /// Zero-argument query returning the native nint as it comes.
        /// </summary>
        [Export ("status")]
        public virtual nint Status ()
        {
            if (IsDirectBinding)
                return ApiDefinition.Messaging.nint_objc_msgSend (Handle, Selector.GetHandle ("status"));
            return ApiDefinition.Messaging.nint_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("status"));
        }

        /// <summary>
        /// Pairs the native encoding getter with the setEncoding: setter. The value crosses as
        /// nuint, whose width follows the process (32 or 64 bits), and is neither checked nor
        /// converted.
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
                // The return after the direct send keeps the super send below from setting the
                // value a second time.
                if (IsDirectBinding) {
                    ApiDefinition.Messaging.void_objc_msgSend_nuint (Handle, Selector.GetHandle ("setEncoding:"), value);
                    return;
                }
                ApiDefinition.Messaging.void_objc_msgSendSuper_nuint (SuperHandle, Selector.GetHandle ("setEncoding:"), value);
            }
        }
    }
}
