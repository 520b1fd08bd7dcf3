/*
 * Wraps a native Objective-C printer class so managed code can call it. Each public method
 * converts its arguments, sends one Objective-C message named by its Export selector and returns
 * the native result unchanged. The constructors set IsDirectBinding, and every method and property
 * accessor reads it to choose between sending to the object's own Handle and sending to the native
 * superclass through SuperHandle. String arguments are null-checked first, turned into temporary
 * native NSStrings, and released once the message returns. Byte buffers travel by reference and a
 * UIImage by its handle; the binding enforces no order of calls and keeps no state beyond the
 * native handle and that flag.
 */
using System;
using UIKit;
using Foundation;
using ObjCRuntime;
using System.ComponentModel;
using CoreAnimation;
using CoreGraphics;
using CoreImage;
using CoreLocation;
using AssetsLibrary;
using System.Text;
using MapKit;
using AddressBook;
using CoreData;
using Messaging = ApiDefinition.Messaging;

namespace Xamarin.Quadetix.iOSSDK {
	/// <summary>
	/// Binding to iOS ZPLPrinter.
	/// </summary>
	/// <remarks>
	/// This class holds is binded to the ZPLPrinter class in the native library.
	/// </remarks>
	[Register ("ZPLPrinter", true)]
	public class ZPLPrinter : NSObject {
		/// <summary>
		///    Gets the value of the class-association between this Xamarin.iOS class and the native ZPLPrinter ObjectiveC object.
		/// </summary>
		/// <value>
		///   The actual value of the class. 
		/// </value>
		/// <remarks>
		///    This pointer points to a native ObjectiveC class which is bound to the <see cref="ZPLPrinter" /> class.
		/// </remarks>
		static readonly IntPtr class_ptr = Class.GetHandle ("ZPLPrinter");

		/// <summary>
		/// The runtime reads this to learn which native class backs the managed type; it returns
		/// the pointer looked up once, by class name, when the type is first initialized, instead
		/// of repeating the lookup on each access.
		/// </summary>
		public override IntPtr ClassHandle { get { return class_ptr; } }
		
		/// <summary>
		/// Builds a new native instance by sending init to the receiver and registering the
		/// returned pointer. NSObjectFlag.Empty tells the base constructor to leave initialization
		/// to this body, so the native object is initialized exactly once here.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public ZPLPrinter () : base (NSObjectFlag.Empty)
		{
			// The flag is true only when the runtime type lives in this binding's assembly. For an
			// app subclass such as a MyPrinter deriving from ZPLPrinter in the app's assembly the
			// comparison is false, and every later call goes through objc_msgSendSuper.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
					// The pointer returned by init, not the pre-init handle, becomes this object's
					// Handle, because init may hand back a different object than the one it was
					// sent to.
					InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
				return;
			} else {
					// A managed subclass may be registered as its own native class with overridden
					// selectors; sending init to the superclass runs the native ZPLPrinter
					// initializer rather than dispatching back into a subclass override.
					InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
				return;
			}
		}
		
		/// <summary>
		/// For subclasses that run their own initialization: it only records the binding flag and
		/// sends no init message, so the derived constructor must initialize the native object
		/// itself.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected ZPLPrinter (NSObjectFlag t) : base (t)
		{
			// Every constructor sets this flag before any exported method runs, since each method
			// reads it to pick its dispatch path.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}
		
		/// <summary>
		/// Wraps a native object that already exists, such as one handed to managed code by the
		/// runtime; no init is sent and the given handle is adopted as is.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal ZPLPrinter (IntPtr handle) : base (handle)
		{
			// Recomputed here as well, because a wrapper created from a raw handle must pick the
			// same dispatch path as one built by the public constructor.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}
		
		/// <summary>
		/// Sends closePort with no arguments and returns the native nint result untouched; the
		/// binding neither interprets that value nor throws on it.
		/// </summary>
		[Export ("closePort")]
		public virtual nint ClosePort ()
		{
			// Direct sends go to this.Handle so Objective-C finds the method from the object's own
			// class; the else branch starts the lookup at the native superclass so a managed
			// override that calls base cannot recurse into itself.
			if (IsDirectBinding) {
					return Messaging.nint_objc_msgSend (this.Handle, Selector.GetHandle ("closePort"));
			} else { 
					return Messaging.nint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("closePort"));
			} 
		}
		
		/// <summary>
		/// Same shape as ClosePort but sends the separate closePortReset selector; the two share no
		/// managed state.
		/// </summary>
		[Export ("closePortReset")]
		public virtual nint ClosePortReset ()
		{
			if (IsDirectBinding) {
					return Messaging.nint_objc_msgSend (this.Handle, Selector.GetHandle ("closePortReset"));
			} else { 
					return Messaging.nint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("closePortReset"));
			} 
		}
		
		/// <summary>
		/// Passes one string to the native directCommand: method and returns its result. A null
		/// command throws before any native memory is allocated.
		/// </summary>
		[Export ("directCommand:")]
		public virtual nint DirectCommand (string command)
		{
			if (command == null)
				throw new ArgumentNullException ("command");
			// CreateNative allocates a native NSString copy of the managed text; the receiver only
			// sees this pointer, never the managed string.
			IntPtr native_command = NSString.CreateNative (command);
			nint ret;
			// Both branches store into ret instead of returning, so the release below runs on
			// either dispatch path before the result leaves the method.
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("directCommand:"), native_command);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("directCommand:"), native_command);
			} 
			// Frees the temporary NSString after the native call has finished with it; releasing
			// it any earlier would hand the native method a freed pointer.
			NSString.ReleaseNative (native_command);
			return ret;
		}
		
		/// <summary>
		/// Forwards quantity as a plain 32-bit int in the endPage: argument; there is no range
		/// check, so zero or negative counts reach the native method as given.
		/// </summary>
		[Export ("endPage:")]
		public virtual nint EndPage (int quantity)
		{
			if (IsDirectBinding) {
					return Messaging.nint_objc_msgSend_int (this.Handle, Selector.GetHandle ("endPage:"), quantity);
			} else { 
					return Messaging.nint_objc_msgSendSuper_int (this.SuperHandle, Selector.GetHandle ("endPage:"), quantity);
			} 
		}
		
		/// <summary>
		/// Both buffers are passed by reference, so the native method receives the addresses of the
		/// caller's SendBuf and RecvBuf bytes. Callers normally pass ref array[0]; wLength fills
		/// the charsToSend: argument and must not run past the bytes that follow SendBuf.
		/// </summary>
		[Export ("getPrinterInfo:charsToSend:withRecvBuf:")]
		public virtual nint GetPrinterInfo (ref byte SendBuf, int wLength, ref byte RecvBuf)
		{
			if (IsDirectBinding) {
					return Messaging.nint_objc_msgSend_ref_Byte_int_ref_Byte (this.Handle, Selector.GetHandle ("getPrinterInfo:charsToSend:withRecvBuf:"), ref SendBuf, wLength, ref RecvBuf);
			} else { 
					return Messaging.nint_objc_msgSendSuper_ref_Byte_int_ref_Byte (this.SuperHandle, Selector.GetHandle ("getPrinterInfo:charsToSend:withRecvBuf:"), ref SendBuf, wLength, ref RecvBuf);
			} 
		}
		
		/// <summary>
		/// Converts portName to a native string and sends it with the integer port parameter to
		/// openPort:withPortParam:. The nint it returns is the only report of the outcome.
		/// </summary>
		[Export ("openPort:withPortParam:")]
		public virtual nint OpenPort (string portName, int port)
		{
			// The null check comes before CreateNative, so a failing call leaves nothing to
			// release.
			if (portName == null)
				throw new ArgumentNullException ("portName");
			IntPtr native_portName = NSString.CreateNative (portName);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_int (this.Handle, Selector.GetHandle ("openPort:withPortParam:"), native_portName, port);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_int (this.SuperHandle, Selector.GetHandle ("openPort:withPortParam:"), native_portName, port);
			} 
			NSString.ReleaseNative (native_portName);
			return ret;
		}
		
		/// <summary>
		/// Three strings are required. They are checked in declaration order, so if both
		/// barcodeType and data are null the exception names barcodeType; no native string exists
		/// until all three checks have passed.
		/// </summary>
		[Export ("printBarcode:withBarcodeProp:withPrintX:withPrintY:withData:")]
		public virtual nint PrintBarcode (string barcodeType, string barcodeProp, int printX, int printY, string data)
		{
			// Checking all arguments before creating any NSString means a throw can never leave
			// one string allocated while another argument fails.
			if (barcodeType == null)
				throw new ArgumentNullException ("barcodeType");
			if (barcodeProp == null)
				throw new ArgumentNullException ("barcodeProp");
			if (data == null)
				throw new ArgumentNullException ("data");
			// The three native strings are created in parameter order and passed in that same
			// order, matching the selector's parts: type, property, X, Y, data.
			IntPtr native_barcodeType = NSString.CreateNative (barcodeType);
			IntPtr native_barcodeProp = NSString.CreateNative (barcodeProp);
			IntPtr native_data = NSString.CreateNative (data);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_IntPtr_int_int_IntPtr (this.Handle, Selector.GetHandle ("printBarcode:withBarcodeProp:withPrintX:withPrintY:withData:"), native_barcodeType, native_barcodeProp, printX, printY, native_data);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_IntPtr_int_int_IntPtr (this.SuperHandle, Selector.GetHandle ("printBarcode:withBarcodeProp:withPrintX:withPrintY:withData:"), native_barcodeType, native_barcodeProp, printX, printY, native_data);
			} 
			// Each temporary string is released once, after the single native call, whichever
			// branch ran.
			NSString.ReleaseNative (native_barcodeType);
			NSString.ReleaseNative (native_barcodeProp);
			NSString.ReleaseNative (native_data);
			return ret;
		}
		
		/// <summary>
		/// Sends a file path as a native string together with position and brightness integers; the
		/// file itself is not opened or checked on the managed side, only its path is forwarded.
		/// </summary>
		[Export ("printBitmap:withPrintX:withPrintY:withBrightness:")]
		public virtual nint PrintBitmap (string filePath, int printX, int printY, int bright)
		{
			if (filePath == null)
				throw new ArgumentNullException ("filePath");
			IntPtr native_filePath = NSString.CreateNative (filePath);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_int_int_int (this.Handle, Selector.GetHandle ("printBitmap:withPrintX:withPrintY:withBrightness:"), native_filePath, printX, printY, bright);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int (this.SuperHandle, Selector.GetHandle ("printBitmap:withPrintX:withPrintY:withBrightness:"), native_filePath, printX, printY, bright);
			} 
			NSString.ReleaseNative (native_filePath);
			return ret;
		}
		
		/// <summary>
		/// The first selector part, printCircle:, carries printX, so the native argument order is
		/// X, Y, diameter, thickness, then the lineColor string, which is the only argument needing
		/// conversion and release.
		/// </summary>
		[Export ("printCircle:withPrintY:withDiameter:withThickness:withLineColor:")]
		public virtual nint PrintCircle (int printX, int printY, int diameter, int thickness, string lineColor)
		{
			if (lineColor == null)
				throw new ArgumentNullException ("lineColor");
			IntPtr native_lineColor = NSString.CreateNative (lineColor);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_int_int_IntPtr (this.Handle, Selector.GetHandle ("printCircle:withPrintY:withDiameter:withThickness:withLineColor:"), printX, printY, diameter, thickness, native_lineColor);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_int_int_int_int_IntPtr (this.SuperHandle, Selector.GetHandle ("printCircle:withPrintY:withDiameter:withThickness:withLineColor:"), printX, printY, diameter, thickness, native_lineColor);
			} 
			NSString.ReleaseNative (native_lineColor);
			return ret;
		}
		
		/// <summary>
		/// Sends the caller's bytes by reference with an explicit length. For a byte[] named buf,
		/// pass ref buf[0] and buf.Length; the native side gets the address of that first byte and
		/// the count unchanged.
		/// </summary>
		[Export ("printData:withLength:")]
		public virtual nint PrintData (ref byte data, int length)
		{
			if (IsDirectBinding) {
					return Messaging.nint_objc_msgSend_ref_Byte_int (this.Handle, Selector.GetHandle ("printData:withLength:"), ref data, length);
			} else { 
					return Messaging.nint_objc_msgSendSuper_ref_Byte_int (this.SuperHandle, Selector.GetHandle ("printData:withLength:"), ref data, length);
			} 
		}
		
		/// <summary>
		/// Orientation and data become native strings while the four numbers pass by value; the
		/// message argument order is X, Y, orientation, cellWidth, quality, data, matching the
		/// selector parts.
		/// </summary>
		[Export ("printDataMatrix:withPrintY:withOrientation:withCellWidth:withQuality:withData:")]
		public virtual nint PrintDataMatrix (int printX, int printY, string orientation, int cellWidth, int quality, string data)
		{
			if (orientation == null)
				throw new ArgumentNullException ("orientation");
			if (data == null)
				throw new ArgumentNullException ("data");
			IntPtr native_orientation = NSString.CreateNative (orientation);
			IntPtr native_data = NSString.CreateNative (data);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_IntPtr_int_int_IntPtr (this.Handle, Selector.GetHandle ("printDataMatrix:withPrintY:withOrientation:withCellWidth:withQuality:withData:"), printX, printY, native_orientation, cellWidth, quality, native_data);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_int_int_IntPtr_int_int_IntPtr (this.SuperHandle, Selector.GetHandle ("printDataMatrix:withPrintY:withOrientation:withCellWidth:withQuality:withData:"), printX, printY, native_orientation, cellWidth, quality, native_data);
			} 
			NSString.ReleaseNative (native_orientation);
			NSString.ReleaseNative (native_data);
			return ret;
		}
		
		/// <summary>
		/// Seven arguments: five integers followed by lineColor and direction, both null-checked
		/// and converted. The message signature lists the two string pointers last, after the ints.
		/// </summary>
		[Export ("printDiagonalLine:withPrintY:withWidth:withHeight:withThickness:withLineColor:withDirection:")]
		public virtual nint PrintDiagonalLine (int printX, int printY, int width, int height, int thickness, string lineColor, string direction)
		{
			if (lineColor == null)
				throw new ArgumentNullException ("lineColor");
			if (direction == null)
				throw new ArgumentNullException ("direction");
			IntPtr native_lineColor = NSString.CreateNative (lineColor);
			IntPtr native_direction = NSString.CreateNative (direction);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_int_int_int_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("printDiagonalLine:withPrintY:withWidth:withHeight:withThickness:withLineColor:withDirection:"), printX, printY, width, height, thickness, native_lineColor, native_direction);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_int_int_int_int_int_IntPtr_IntPtr (this.SuperHandle, Selector.GetHandle ("printDiagonalLine:withPrintY:withWidth:withHeight:withThickness:withLineColor:withDirection:"), printX, printY, width, height, thickness, native_lineColor, native_direction);
			} 
			NSString.ReleaseNative (native_lineColor);
			NSString.ReleaseNative (native_direction);
			return ret;
		}
		
		/// <summary>
		/// Same pattern as PrintDiagonalLine without the direction string: five integers, then one
		/// lineColor string that is created before the send and released after it.
		/// </summary>
		[Export ("printEllipse:withPrintY:withWidth:withHeight:withThickness:withLineColor:")]
		public virtual nint PrintEllipse (int printX, int printY, int width, int height, int thickness, string lineColor)
		{
			if (lineColor == null)
				throw new ArgumentNullException ("lineColor");
			IntPtr native_lineColor = NSString.CreateNative (lineColor);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_int_int_int_IntPtr (this.Handle, Selector.GetHandle ("printEllipse:withPrintY:withWidth:withHeight:withThickness:withLineColor:"), printX, printY, width, height, thickness, native_lineColor);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_int_int_int_int_int_IntPtr (this.SuperHandle, Selector.GetHandle ("printEllipse:withPrintY:withWidth:withHeight:withThickness:withLineColor:"), printX, printY, width, height, thickness, native_lineColor);
			} 
			NSString.ReleaseNative (native_lineColor);
			return ret;
		}
		
		/// <summary>
		/// Sends just a file path; the path text is copied into a native string for the duration of
		/// the call and freed once printFile: returns.
		/// </summary>
		[Export ("printFile:")]
		public virtual nint PrintFile (string filePath)
		{
			if (filePath == null)
				throw new ArgumentNullException ("filePath");
			IntPtr native_filePath = NSString.CreateNative (filePath);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("printFile:"), native_filePath);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("printFile:"), native_filePath);
			} 
			NSString.ReleaseNative (native_filePath);
			return ret;
		}
		
		/// <summary>
		/// Carries eleven arguments: rotation, X and Y, the fontName string, three integer style
		/// values, the data string, maxWidth, fontdotsize and reverse. The managed parameter
		/// fontdotsize fills the withFontSize: part; only fontName and data need conversion and
		/// release.
		/// </summary>
		[Export ("printIOSFont:withPrintX:withPrintY:withFontName:withBold:withItalic:withUnderline:withData:withMaxWidth:withFontSize:withReverse:")]
		public virtual nint PrintIOSFont (int rotation, int printX, int printY, string fontName, int bold, int italic, int underline, string data, int maxWidth, int fontdotsize, int reverse)
		{
			if (fontName == null)
				throw new ArgumentNullException ("fontName");
			if (data == null)
				throw new ArgumentNullException ("data");
			IntPtr native_fontName = NSString.CreateNative (fontName);
			IntPtr native_data = NSString.CreateNative (data);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_int_IntPtr_int_int_int_IntPtr_int_int_int (this.Handle, Selector.GetHandle ("printIOSFont:withPrintX:withPrintY:withFontName:withBold:withItalic:withUnderline:withData:withMaxWidth:withFontSize:withReverse:"), rotation, printX, printY, native_fontName, bold, italic, underline, native_data, maxWidth, fontdotsize, reverse);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_int_int_int_IntPtr_int_int_int_IntPtr_int_int_int (this.SuperHandle, Selector.GetHandle ("printIOSFont:withPrintX:withPrintY:withFontName:withBold:withItalic:withUnderline:withData:withMaxWidth:withFontSize:withReverse:"), rotation, printX, printY, native_fontName, bold, italic, underline, native_data, maxWidth, fontdotsize, reverse);
			} 
			NSString.ReleaseNative (native_fontName);
			NSString.ReleaseNative (native_data);
			return ret;
		}
		
		/// <summary>
		/// Same argument layout and message signature as PrintBitmap, differing only in the
		/// selector sent.
		/// </summary>
		[Export ("printImage:withPrintX:withPrintY:withBrightness:")]
		public virtual nint PrintImage (string filePath, int printX, int printY, int bright)
		{
			if (filePath == null)
				throw new ArgumentNullException ("filePath");
			IntPtr native_filePath = NSString.CreateNative (filePath);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_int_int_int (this.Handle, Selector.GetHandle ("printImage:withPrintX:withPrintY:withBrightness:"), native_filePath, printX, printY, bright);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int (this.SuperHandle, Selector.GetHandle ("printImage:withPrintX:withPrintY:withBrightness:"), native_filePath, printX, printY, bright);
			} 
			NSString.ReleaseNative (native_filePath);
			return ret;
		}
		
		/// <summary>
		/// Forwards one required string under the printNormalWeb: selector using the same create,
		/// send, release sequence as PrintString.
		/// </summary>
		[Export ("printNormalWeb:")]
		public virtual nint PrintNormalWeb (string normalData)
		{
			if (normalData == null)
				throw new ArgumentNullException ("normalData");
			IntPtr native_normalData = NSString.CreateNative (normalData);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("printNormalWeb:"), native_normalData);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("printNormalWeb:"), native_normalData);
			} 
			NSString.ReleaseNative (native_normalData);
			return ret;
		}
		
		/// <summary>
		/// Three strings (orientation, truncate, data) sit among five integers; the native argument
		/// order follows the selector exactly, so truncate comes after numOfRow and before data.
		/// </summary>
		[Export ("printPDF417:withPrintY:withOrientation:withCellWidth:withSecurity:withNumOfRow:withTruncate:withData:")]
		public virtual nint PrintPDF417 (int printX, int printY, string orientation, int cellWidth, int security, int numOfRow, string truncate, string data)
		{
			if (orientation == null)
				throw new ArgumentNullException ("orientation");
			if (truncate == null)
				throw new ArgumentNullException ("truncate");
			if (data == null)
				throw new ArgumentNullException ("data");
			IntPtr native_orientation = NSString.CreateNative (orientation);
			IntPtr native_truncate = NSString.CreateNative (truncate);
			IntPtr native_data = NSString.CreateNative (data);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_IntPtr_int_int_int_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("printPDF417:withPrintY:withOrientation:withCellWidth:withSecurity:withNumOfRow:withTruncate:withData:"), printX, printY, native_orientation, cellWidth, security, numOfRow, native_truncate, native_data);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_int_int_IntPtr_int_int_int_IntPtr_IntPtr (this.SuperHandle, Selector.GetHandle ("printPDF417:withPrintY:withOrientation:withCellWidth:withSecurity:withNumOfRow:withTruncate:withData:"), printX, printY, native_orientation, cellWidth, security, numOfRow, native_truncate, native_data);
			} 
			NSString.ReleaseNative (native_orientation);
			NSString.ReleaseNative (native_truncate);
			NSString.ReleaseNative (native_data);
			return ret;
		}
		
		/// <summary>
		/// Sends a path plus two integers; printPage fills the withPage: part and pSize the
		/// withPrintWidth: part.
		/// </summary>
		[Export ("printPdfFile:withPage:withPrintWidth:")]
		public virtual nint PrintPdfFile (string filePath, int printPage, int pSize)
		{
			if (filePath == null)
				throw new ArgumentNullException ("filePath");
			IntPtr native_filePath = NSString.CreateNative (filePath);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_int_int (this.Handle, Selector.GetHandle ("printPdfFile:withPage:withPrintWidth:"), native_filePath, printPage, pSize);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_int_int (this.SuperHandle, Selector.GetHandle ("printPdfFile:withPage:withPrintWidth:"), native_filePath, printPage, pSize);
			} 
			NSString.ReleaseNative (native_filePath);
			return ret;
		}
		
		/// <summary>
		/// Like PrintPdfFile but with a start and end page; both are forwarded as given, so an end
		/// before the start is left for the native method to handle.
		/// </summary>
		[Export ("printPdfFilePartial:withStartPage:withEndPage:withPrintWidth:")]
		public virtual nint PrintPdfFilePartial (string filePath, int startPage, int endPage, int pSize)
		{
			if (filePath == null)
				throw new ArgumentNullException ("filePath");
			IntPtr native_filePath = NSString.CreateNative (filePath);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_int_int_int (this.Handle, Selector.GetHandle ("printPdfFilePartial:withStartPage:withEndPage:withPrintWidth:"), native_filePath, startPage, endPage, pSize);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int (this.SuperHandle, Selector.GetHandle ("printPdfFilePartial:withStartPage:withEndPage:withPrintWidth:"), native_filePath, startPage, endPage, pSize);
			} 
			NSString.ReleaseNative (native_filePath);
			return ret;
		}
		
		/// <summary>
		/// Model and cellWidth are the two integers between orientation and data; orientation and
		/// data are the only converted arguments and are released in creation order.
		/// </summary>
		[Export ("printQRCODE:withPrintY:withOrientation:withModel:withCellWidth:withData:")]
		public virtual nint PrintQRCODE (int printX, int printY, string orientation, int model, int cellWidth, string data)
		{
			if (orientation == null)
				throw new ArgumentNullException ("orientation");
			if (data == null)
				throw new ArgumentNullException ("data");
			IntPtr native_orientation = NSString.CreateNative (orientation);
			IntPtr native_data = NSString.CreateNative (data);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_IntPtr_int_int_IntPtr (this.Handle, Selector.GetHandle ("printQRCODE:withPrintY:withOrientation:withModel:withCellWidth:withData:"), printX, printY, native_orientation, model, cellWidth, native_data);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_int_int_IntPtr_int_int_IntPtr (this.SuperHandle, Selector.GetHandle ("printQRCODE:withPrintY:withOrientation:withModel:withCellWidth:withData:"), printX, printY, native_orientation, model, cellWidth, native_data);
			} 
			NSString.ReleaseNative (native_orientation);
			NSString.ReleaseNative (native_data);
			return ret;
		}
		
		/// <summary>
		/// Five integers, then the lineColor string, then rounding as a trailing integer, which is
		/// why the message signature places the pointer between int groups.
		/// </summary>
		[Export ("printRectangle:withPrintY:withWidth:withHeight:withThickness:withLineColor:withRounding:")]
		public virtual nint PrintRectangle (int printX, int printY, int width, int height, int thickness, string lineColor, int rounding)
		{
			if (lineColor == null)
				throw new ArgumentNullException ("lineColor");
			IntPtr native_lineColor = NSString.CreateNative (lineColor);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_int_int_int_IntPtr_int (this.Handle, Selector.GetHandle ("printRectangle:withPrintY:withWidth:withHeight:withThickness:withLineColor:withRounding:"), printX, printY, width, height, thickness, native_lineColor, rounding);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_int_int_int_int_int_IntPtr_int (this.SuperHandle, Selector.GetHandle ("printRectangle:withPrintY:withWidth:withHeight:withThickness:withLineColor:withRounding:"), printX, printY, width, height, thickness, native_lineColor, rounding);
			} 
			NSString.ReleaseNative (native_lineColor);
			return ret;
		}
		
		/// <summary>
		/// Sends one required string; an empty string is not null and is still converted and sent,
		/// while null throws before anything native happens.
		/// </summary>
		[Export ("printString:")]
		public virtual nint PrintString (string data)
		{
			if (data == null)
				throw new ArgumentNullException ("data");
			IntPtr native_data = NSString.CreateNative (data);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("printString:"), native_data);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("printString:"), native_data);
			} 
			NSString.ReleaseNative (native_data);
			return ret;
		}
		
		/// <summary>
		/// Two strings lead (deviceFont, orientation), four integers follow, and data comes last;
		/// all three strings are required and are released after the send.
		/// </summary>
		[Export ("printText:withOrientation:withWidth:withHeight:withPrintX:withPrintY:withData:")]
		public virtual nint PrintText (string deviceFont, string orientation, int width, int height, int printX, int printY, string data)
		{
			if (deviceFont == null)
				throw new ArgumentNullException ("deviceFont");
			if (orientation == null)
				throw new ArgumentNullException ("orientation");
			if (data == null)
				throw new ArgumentNullException ("data");
			IntPtr native_deviceFont = NSString.CreateNative (deviceFont);
			IntPtr native_orientation = NSString.CreateNative (orientation);
			IntPtr native_data = NSString.CreateNative (data);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_IntPtr_int_int_int_int_IntPtr (this.Handle, Selector.GetHandle ("printText:withOrientation:withWidth:withHeight:withPrintX:withPrintY:withData:"), native_deviceFont, native_orientation, width, height, printX, printY, native_data);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_IntPtr_int_int_int_int_IntPtr (this.SuperHandle, Selector.GetHandle ("printText:withOrientation:withWidth:withHeight:withPrintX:withPrintY:withData:"), native_deviceFont, native_orientation, width, height, printX, printY, native_data);
			} 
			NSString.ReleaseNative (native_deviceFont);
			NSString.ReleaseNative (native_orientation);
			NSString.ReleaseNative (native_data);
			return ret;
		}
		
		/// <summary>
		/// Extends PrintText with format and increment strings, making five native strings in all;
		/// each is null-checked up front so none is allocated unless every one is present.
		/// </summary>
		[Export ("printTextFormat:withOrientation:withWidth:withHeight:withPrintX:withPrintY:withData:withFormat:withIncrement:")]
		public virtual nint PrintTextFormat (string deviceFont, string orientation, int width, int height, int printX, int printY, string data, string format, string increment)
		{
			if (deviceFont == null)
				throw new ArgumentNullException ("deviceFont");
			if (orientation == null)
				throw new ArgumentNullException ("orientation");
			if (data == null)
				throw new ArgumentNullException ("data");
			if (format == null)
				throw new ArgumentNullException ("format");
			if (increment == null)
				throw new ArgumentNullException ("increment");
			// The five strings are created in parameter order and released below in the same order
			// once the single native call has returned.
			IntPtr native_deviceFont = NSString.CreateNative (deviceFont);
			IntPtr native_orientation = NSString.CreateNative (orientation);
			IntPtr native_data = NSString.CreateNative (data);
			IntPtr native_format = NSString.CreateNative (format);
			IntPtr native_increment = NSString.CreateNative (increment);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_IntPtr_int_int_int_int_IntPtr_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("printTextFormat:withOrientation:withWidth:withHeight:withPrintX:withPrintY:withData:withFormat:withIncrement:"), native_deviceFont, native_orientation, width, height, printX, printY, native_data, native_format, native_increment);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_IntPtr_int_int_int_int_IntPtr_IntPtr_IntPtr (this.SuperHandle, Selector.GetHandle ("printTextFormat:withOrientation:withWidth:withHeight:withPrintX:withPrintY:withData:withFormat:withIncrement:"), native_deviceFont, native_orientation, width, height, printX, printY, native_data, native_format, native_increment);
			} 
			NSString.ReleaseNative (native_deviceFont);
			NSString.ReleaseNative (native_orientation);
			NSString.ReleaseNative (native_data);
			NSString.ReleaseNative (native_format);
			NSString.ReleaseNative (native_increment);
			return ret;
		}
		
		/// <summary>
		/// The image is already a native-backed object, so its Handle goes straight into the
		/// message; no temporary copy is made and nothing has to be released afterward.
		/// </summary>
		[Export ("printUIImage:withPrintX:withPrintY:withBrightness:")]
		public virtual nint PrintUIImage (UIImage imgApp, int printX, int printY, int bright)
		{
			// Without this check the else branch would dereference imgApp.Handle on a null
			// reference; throwing ArgumentNullException names the argument instead.
			if (imgApp == null)
				throw new ArgumentNullException ("imgApp");
			if (IsDirectBinding) {
					return Messaging.nint_objc_msgSend_IntPtr_int_int_int (this.Handle, Selector.GetHandle ("printUIImage:withPrintX:withPrintY:withBrightness:"), imgApp.Handle, printX, printY, bright);
			} else { 
					return Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int (this.SuperHandle, Selector.GetHandle ("printUIImage:withPrintX:withPrintY:withBrightness:"), imgApp.Handle, printX, printY, bright);
			} 
		}
		
		/// <summary>
		/// Sends printerCheck with no arguments and returns the native integer as is.
		/// </summary>
		[Export ("printerCheck")]
		public virtual nint PrinterCheck ()
		{
			if (IsDirectBinding) {
					return Messaging.nint_objc_msgSend (this.Handle, Selector.GetHandle ("printerCheck"));
			} else { 
					return Messaging.nint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("printerCheck"));
			} 
		}
		
		/// <summary>
		/// Argument-free message; like every method here the result is returned without being
		/// checked or mapped to an exception.
		/// </summary>
		[Export ("resetPrinter")]
		public virtual nint ResetPrinter ()
		{
			if (IsDirectBinding) {
					return Messaging.nint_objc_msgSend (this.Handle, Selector.GetHandle ("resetPrinter"));
			} else { 
					return Messaging.nint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("resetPrinter"));
			} 
		}
		
		/// <summary>
		/// Same argument layout and message signature as OpenPort, with
		/// searchPrinter:withPortParam: as the selector.
		/// </summary>
		[Export ("searchPrinter:withPortParam:")]
		public virtual nint SearchPrinter (string portName, int port)
		{
			if (portName == null)
				throw new ArgumentNullException ("portName");
			IntPtr native_portName = NSString.CreateNative (portName);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_int (this.Handle, Selector.GetHandle ("searchPrinter:withPortParam:"), native_portName, port);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_int (this.SuperHandle, Selector.GetHandle ("searchPrinter:withPortParam:"), native_portName, port);
			} 
			NSString.ReleaseNative (native_portName);
			return ret;
		}
		
		/// <summary>
		/// Only ratio is a string; moduleWidth and barHeight pass by value on either side of it, in
		/// the order the selector parts list them.
		/// </summary>
		[Export ("setBarcodeField:withRatio:withBarHeight:")]
		public virtual nint SetBarcodeField (int moduleWidth, string ratio, int barHeight)
		{
			if (ratio == null)
				throw new ArgumentNullException ("ratio");
			IntPtr native_ratio = NSString.CreateNative (ratio);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_IntPtr_int (this.Handle, Selector.GetHandle ("setBarcodeField:withRatio:withBarHeight:"), moduleWidth, native_ratio, barHeight);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_int_IntPtr_int (this.SuperHandle, Selector.GetHandle ("setBarcodeField:withRatio:withBarHeight:"), moduleWidth, native_ratio, barHeight);
			} 
			NSString.ReleaseNative (native_ratio);
			return ret;
		}
		
		/// <summary>
		/// Passes darkness as a 32-bit int with no range check; any value, including negatives,
		/// reaches the native setter.
		/// </summary>
		[Export ("setDarkness:")]
		public virtual nint SetDarkness (int darkness)
		{
			if (IsDirectBinding) {
					return Messaging.nint_objc_msgSend_int (this.Handle, Selector.GetHandle ("setDarkness:"), darkness);
			} else { 
					return Messaging.nint_objc_msgSendSuper_int (this.SuperHandle, Selector.GetHandle ("setDarkness:"), darkness);
			} 
		}
		
		/// <summary>
		/// Same single-int shape as SetDarkness, sent under setInternationalFont:.
		/// </summary>
		[Export ("setInternationalFont:")]
		public virtual nint SetInternationalFont (int internationalFont)
		{
			if (IsDirectBinding) {
					return Messaging.nint_objc_msgSend_int (this.Handle, Selector.GetHandle ("setInternationalFont:"), internationalFont);
			} else { 
					return Messaging.nint_objc_msgSendSuper_int (this.SuperHandle, Selector.GetHandle ("setInternationalFont:"), internationalFont);
			} 
		}
		
		/// <summary>
		/// The one-way counterpart of GetPrinterInfo: it sends the address of SendBuf and a count,
		/// with no receive buffer, so the caller keeps ownership of the bytes.
		/// </summary>
		[Export ("setPrinterInfo:charsToSend:")]
		public virtual nint SetPrinterInfo (ref byte SendBuf, int wLength)
		{
			if (IsDirectBinding) {
					return Messaging.nint_objc_msgSend_ref_Byte_int (this.Handle, Selector.GetHandle ("setPrinterInfo:charsToSend:"), ref SendBuf, wLength);
			} else { 
					return Messaging.nint_objc_msgSendSuper_ref_Byte_int (this.SuperHandle, Selector.GetHandle ("setPrinterInfo:charsToSend:"), ref SendBuf, wLength);
			} 
		}
		
		/// <summary>
		/// Forwards speed unchanged as the single int argument of setSpeed:.
		/// </summary>
		[Export ("setSpeed:")]
		public virtual nint SetSpeed (int speed)
		{
			if (IsDirectBinding) {
					return Messaging.nint_objc_msgSend_int (this.Handle, Selector.GetHandle ("setSpeed:"), speed);
			} else { 
					return Messaging.nint_objc_msgSendSuper_int (this.SuperHandle, Selector.GetHandle ("setSpeed:"), speed);
			} 
		}
		
		/// <summary>
		/// Orientation and mTrack are both required strings; width and height follow as integers,
		/// matching the setupPrinter:withmTrack:withWidth:withHeight: layout.
		/// </summary>
		[Export ("setupPrinter:withmTrack:withWidth:withHeight:")]
		public virtual nint SetupPrinter (string orientation, string mTrack, int width, int height)
		{
			if (orientation == null)
				throw new ArgumentNullException ("orientation");
			if (mTrack == null)
				throw new ArgumentNullException ("mTrack");
			IntPtr native_orientation = NSString.CreateNative (orientation);
			IntPtr native_mTrack = NSString.CreateNative (mTrack);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_IntPtr_int_int (this.Handle, Selector.GetHandle ("setupPrinter:withmTrack:withWidth:withHeight:"), native_orientation, native_mTrack, width, height);
			} else { 
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_IntPtr_int_int (this.SuperHandle, Selector.GetHandle ("setupPrinter:withmTrack:withWidth:withHeight:"), native_orientation, native_mTrack, width, height);
			} 
			NSString.ReleaseNative (native_orientation);
			NSString.ReleaseNative (native_mTrack);
			return ret;
		}
		
		/// <summary>
		/// Sends startPage with no arguments; the binding keeps no page state of its own, so
		/// pairing it with EndPage is left to the caller.
		/// </summary>
		[Export ("startPage")]
		public virtual nint StartPage ()
		{
			if (IsDirectBinding) {
					return Messaging.nint_objc_msgSend (this.Handle, Selector.GetHandle ("startPage"));
			} else { 
					return Messaging.nint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("startPage"));
			} 
		}
		
		/// <summary>
		/// The only exported method here that returns bool rather than nint, so it uses the
		/// bool-typed send helpers on both paths.
		/// </summary>
		[Export ("startXA")]
		public virtual bool StartXA ()
		{
			if (IsDirectBinding) {
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("startXA"));
			} else { 
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("startXA"));
			} 
		}
		
		/// <summary>
		/// Returns the native status value directly; each call sends a fresh message, and nothing
		/// is cached between calls.
		/// </summary>
		[Export ("status")]
		public virtual nint Status ()
		{
			if (IsDirectBinding) {
					return Messaging.nint_objc_msgSend (this.Handle, Selector.GetHandle ("status"));
			} else { 
					return Messaging.nint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("status"));
			} 
		}
		
		/// <summary>
		/// A read-write property backed by the native encoding and setEncoding: selectors; it holds
		/// no managed field, so each get asks the native object and each set writes through at
		/// once.
		/// </summary>
		public virtual nuint Encoding {
			// The getter's Export attribute sits on the accessor, which is how a native property's
			// getter is tied to its selector name.
			[Export ("encoding")]
			get {
				if (IsDirectBinding) {
					return Messaging.nuint_objc_msgSend (this.Handle, Selector.GetHandle ("encoding"));
				} else { 
					return Messaging.nuint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("encoding"));
				} 
			}
			// The setter is bound separately to setEncoding:, so assigning the property sends that
			// message with value as the single unsigned native-width argument.
			[Export ("setEncoding:")]
			set {
				if (IsDirectBinding) {
						// The setter returns nothing, so it uses the void send helper and ignores
						// any result.
						Messaging.void_objc_msgSend_nuint (this.Handle, Selector.GetHandle ("setEncoding:"), value);
				} else { 
						Messaging.void_objc_msgSendSuper_nuint (this.SuperHandle, Selector.GetHandle ("setEncoding:"), value);
				} 
			}
		}
	}
}
