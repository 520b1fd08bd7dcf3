/*
 * Exposes a native Objective-C printer class to C# by turning each managed call into an
 * Objective-C message on the wrapped native instance and handing back the native result unchanged.
 * Every method follows one path: check reference arguments for null, turn strings into temporary
 * native NSString objects, send the message through Messaging, release those strings, and return
 * the nint or nuint result. The only state is the native handle and the IsDirectBinding flag set
 * in each constructor, which picks between sending to the object itself or to its superclass. No
 * call order is checked here, so opening a port before printing and closing it afterwards is left
 * to the caller and the native side.
 */
using System;
using System.ComponentModel;
using ObjCRuntime;
using Foundation;
using UIKit;
using ApiDefinition;
namespace Xamarin.Quadetix.iOSSDK
{
	/// <summary>
	/// The true argument registers this type as a wrapper for the existing native class named
	/// EPLPrinter rather than a new Objective-C class, so the runtime maps instances of that native
	/// class onto this type.
	/// </summary>
	[Register ("EPLPrinter", true)]
	public class EPLPrinter : NSObject
	{
		/// <summary>
		/// Returns the native class pointer looked up once in class_ptr, which the runtime uses
		/// when it needs the Objective-C class for this type.
		/// </summary>
		public override IntPtr ClassHandle => class_ptr;
		
		/// <summary>
		/// Creates and initialises a new native instance; the base call with NSObjectFlag.Empty
		/// leaves init undone so this constructor can send it itself and take over whichever handle
		/// init returns.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public EPLPrinter () : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type comes from the same assembly as Messaging, that is
			// when the object is this class itself and not a subclass defined elsewhere; every
			// method below reads this flag.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			// For an exact instance the message goes to the object; for a subclass it goes to the
			// superclass, so a managed override that calls this base method does not get
			// dispatched back into itself and recurse.
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}
		
		/// <summary>
		/// Lets a subclass skip the init sent by the public constructor and initialise the native
		/// side in its own way; only the dispatch flag is set here.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected EPLPrinter (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}
		
		/// <summary>
		/// Wraps a native instance that already exists, such as one handed back from Objective-C,
		/// without sending init again.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal EPLPrinter (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}
		
		/// <summary>
		/// Sends closePort with no arguments and returns the native result as is; no managed state
		/// changes, so the object can still be used after this call.
		/// </summary>
		[Export ("closePort")]
		public virtual nint ClosePort ()
		{
			if (IsDirectBinding) {
				return Messaging.nint_objc_msgSend (this.Handle, Selector.GetHandle ("closePort"));
			} else {
				return Messaging.nint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("closePort"));
			}
		}
		
		/// <summary>
		/// The single colon in endPage: matches the single argument; nCopy is passed unchanged as a
		/// 32-bit int.
		/// </summary>
		[Export ("endPage:")]
		public virtual nint EndPage (int nCopy)
		{
			if (IsDirectBinding) {
				return Messaging.nint_objc_msgSend_int (this.Handle, Selector.GetHandle ("endPage:"), nCopy);
			} else {
				return Messaging.nint_objc_msgSendSuper_int (this.SuperHandle, Selector.GetHandle ("endPage:"), nCopy);
			}
		}
		
		/// <summary>
		/// The two selector parts, openPort: and withPortParam:, line up with portName and port in
		/// that order, which is why the Messaging function is the IntPtr_int variant.
		/// </summary>
		[Export ("openPort:withPortParam:")]
		public virtual nint OpenPort (string portName, int port)
		{
			// The null check comes before any native string is made, so rejecting a null name
			// leaves nothing to release.
			if (portName == null)
				throw new ArgumentNullException ("portName");
			// Builds a native NSString copy of the managed text; the pointer is only valid until
			// ReleaseNative below, so the native method must retain it if it keeps it past the
			// call.
			var nsportName = NSString.CreateNative (portName);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_int (this.Handle, Selector.GetHandle ("openPort:withPortParam:"), nsportName, port);
			} else {
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_int (this.SuperHandle, Selector.GetHandle ("openPort:withPortParam:"), nsportName, port);
			}
			// Released only after the message returns, because the native method reads the string
			// during the call; releasing earlier would hand it a freed object.
			NSString.ReleaseNative (nsportName);
			return ret;
		}
		
		/// <summary>
		/// Nine selector parts carry nine arguments; the suffix
		/// int_int_int_IntPtr_int_int_int_int_IntPtr must match their order, with symbology in the
		/// fourth slot and data in the last as native strings.
		/// </summary>
		[Export ("printBarCode:withY:withRotation:withSymbology:withNarrowWidth:withWideWidth:withBarHeight:withReadable:withData:")]
		public virtual nint PrintBarCode (int x, int y, int rotation, string symbology, int NarrowWidth, int WideWidth, int BarHeight, int Readable, string data)
		{
			if (symbology == null)
				throw new ArgumentNullException ("symbology");
			if (data == null)
				throw new ArgumentNullException ("data");
			// Both strings are created only after both null checks pass, so an
			// ArgumentNullException for data never leaves symbology allocated.
			var nssymbology = NSString.CreateNative (symbology);
			var nsdata = NSString.CreateNative (data);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_int_IntPtr_int_int_int_int_IntPtr (this.Handle, Selector.GetHandle ("printBarCode:withY:withRotation:withSymbology:withNarrowWidth:withWideWidth:withBarHeight:withReadable:withData:"), x, y, rotation, nssymbology, NarrowWidth, WideWidth, BarHeight, Readable, nsdata);
			} else {
				ret = Messaging.nint_objc_msgSendSuper_int_int_int_IntPtr_int_int_int_int_IntPtr (this.SuperHandle, Selector.GetHandle ("printBarCode:withY:withRotation:withSymbology:withNarrowWidth:withWideWidth:withBarHeight:withReadable:withData:"), x, y, rotation, nssymbology, NarrowWidth, WideWidth, BarHeight, Readable, nsdata);
			}
			// Each native string made above gets exactly one release, in the same order they were
			// created.
			NSString.ReleaseNative (nssymbology);
			NSString.ReleaseNative (nsdata);
			return ret;
		}
		
		/// <summary>
		/// Sends the file path as a native string followed by three ints; PrintImage below has the
		/// same argument shape but sends a different selector.
		/// </summary>
		[Export ("printBitmap:withPrintX:withPrintY:withBrightness:")]
		public virtual nint PrintBitmap (string filePath, int printX, int printY, int bright)
		{
			if (filePath == null)
				throw new ArgumentNullException ("filePath");
			var nsfilePath = NSString.CreateNative (filePath);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_int_int_int (this.Handle, Selector.GetHandle ("printBitmap:withPrintX:withPrintY:withBrightness:"), nsfilePath, printX, printY, bright);
			} else {
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int (this.SuperHandle, Selector.GetHandle ("printBitmap:withPrintX:withPrintY:withBrightness:"), nsfilePath, printX, printY, bright);
			}
			NSString.ReleaseNative (nsfilePath);
			return ret;
		}
		
		/// <summary>
		/// With only int arguments no native objects are made, so the result is returned straight
		/// from the message with nothing to release.
		/// </summary>
		[Export ("printBox:withY:withEX:withEY:withThick:")]
		public virtual nint PrintBox (int x, int y, int ex, int ey, int thick)
		{
			if (IsDirectBinding) {
				return Messaging.nint_objc_msgSend_int_int_int_int_int (this.Handle, Selector.GetHandle ("printBox:withY:withEX:withEY:withThick:"), x, y, ex, ey, thick);
			} else {
				return Messaging.nint_objc_msgSendSuper_int_int_int_int_int (this.SuperHandle, Selector.GetHandle ("printBox:withY:withEX:withEY:withThick:"), x, y, ex, ey, thick);
			}
		}
		
		/// <summary>
		/// The cell size and rotation are passed through unchecked; only data is converted, and it
		/// is released once the message returns.
		/// </summary>
		[Export ("printDataMatrix:withY:withRotation:withCellSize:withData:")]
		public virtual nint PrintDataMatrix (int x, int y, int rotation, int cellSize, string data)
		{
			if (data == null)
				throw new ArgumentNullException ("data");
			var nsdata = NSString.CreateNative (data);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_int_int_IntPtr (this.Handle, Selector.GetHandle ("printDataMatrix:withY:withRotation:withCellSize:withData:"), x, y, rotation, cellSize, nsdata);
			} else {
				ret = Messaging.nint_objc_msgSendSuper_int_int_int_int_IntPtr (this.SuperHandle, Selector.GetHandle ("printDataMatrix:withY:withRotation:withCellSize:withData:"), x, y, rotation, cellSize, nsdata);
			}
			NSString.ReleaseNative (nsdata);
			return ret;
		}
		
		/// <summary>
		/// The parameter veriExpand fills the withVertExpand: part; positions, not parameter names,
		/// decide which native argument each value becomes.
		/// </summary>
		[Export ("printDeviceFont:withY:withRotation:withFontNumber:withHoriExpand:withVertExpand:withReverse:withData:")]
		public virtual nint PrintDeviceFont (int x, int y, int rotation, int fontNumber, int horiExpand, int veriExpand, int reverse, string data)
		{
			if (data == null)
				throw new ArgumentNullException ("data");
			var nsdata = NSString.CreateNative (data);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_int_int_int_int_int_IntPtr (this.Handle, Selector.GetHandle ("printDeviceFont:withY:withRotation:withFontNumber:withHoriExpand:withVertExpand:withReverse:withData:"), x, y, rotation, fontNumber, horiExpand, veriExpand, reverse, nsdata);
			} else {
				ret = Messaging.nint_objc_msgSendSuper_int_int_int_int_int_int_int_IntPtr (this.SuperHandle, Selector.GetHandle ("printDeviceFont:withY:withRotation:withFontNumber:withHoriExpand:withVertExpand:withReverse:withData:"), x, y, rotation, fontNumber, horiExpand, veriExpand, reverse, nsdata);
			}
			NSString.ReleaseNative (nsdata);
			return ret;
		}
		
		/// <summary>
		/// Uses the same five-int Messaging function as PrintBox because both selectors take the
		/// same argument types, differing only in the selector name sent.
		/// </summary>
		[Export ("printDiagonalLine:withY:withEX:withEY:withThick:")]
		public virtual nint PrintDiagonalLine (int x, int y, int ex, int ey, int thick)
		{
			if (IsDirectBinding) {
				return Messaging.nint_objc_msgSend_int_int_int_int_int (this.Handle, Selector.GetHandle ("printDiagonalLine:withY:withEX:withEY:withThick:"), x, y, ex, ey, thick);
			} else {
				return Messaging.nint_objc_msgSendSuper_int_int_int_int_int (this.SuperHandle, Selector.GetHandle ("printDiagonalLine:withY:withEX:withEY:withThick:"), x, y, ex, ey, thick);
			}
		}
		
		/// <summary>
		/// Passes only the path string; the file is not opened or checked in managed code, so a
		/// missing file is reported only through the native result.
		/// </summary>
		[Export ("printFile:")]
		public virtual nint PrintFile (string filePath)
		{
			if (filePath == null)
				throw new ArgumentNullException ("filePath");
			var nsfilePath = NSString.CreateNative (filePath);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("printFile:"), nsfilePath);
			} else {
				ret = Messaging.nint_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("printFile:"), nsfilePath);
			}
			NSString.ReleaseNative (nsfilePath);
			return ret;
		}
		
		/// <summary>
		/// Here symbology is an int, unlike PrintBarCode where it is a string, so this call uses an
		/// all-int Messaging function with data as the single native string at the end.
		/// </summary>
		[Export ("printGS1:withY:withSymbology:withMagnification:withSepHeight:withBarHeight:withSegment:withLevel:withData:")]
		public virtual nint PrintGS1 (int x, int y, int symbology, int magnification, int sepHeight, int barHeight, int segment, int level, string data)
		{
			if (data == null)
				throw new ArgumentNullException ("data");
			var nsdata = NSString.CreateNative (data);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_int_int_int_int_int_int_IntPtr (this.Handle, Selector.GetHandle ("printGS1:withY:withSymbology:withMagnification:withSepHeight:withBarHeight:withSegment:withLevel:withData:"), x, y, symbology, magnification, sepHeight, barHeight, segment, level, nsdata);
			} else {
				ret = Messaging.nint_objc_msgSendSuper_int_int_int_int_int_int_int_int_IntPtr (this.SuperHandle, Selector.GetHandle ("printGS1:withY:withSymbology:withMagnification:withSepHeight:withBarHeight:withSegment:withLevel:withData:"), x, y, symbology, magnification, sepHeight, barHeight, segment, level, nsdata);
			}
			NSString.ReleaseNative (nsdata);
			return ret;
		}
		
		/// <summary>
		/// Eleven selector parts map to eleven arguments in the order rotation, printX, printY,
		/// fontName, bold, italic, underline, data, maxWidth, fontdotsize, reverse; fontdotsize
		/// fills the withFontSize: part, and both strings are converted.
		/// </summary>
		[Export ("printIOSFont:withPrintX:withPrintY:withFontName:withBold:withItalic:withUnderline:withData:withMaxWidth:withFontSize:withReverse:")]
		public virtual nint PrintIOSFont (int rotation, int printX, int printY, string fontName, int bold, int italic, int underline, string data, int maxWidth, int fontdotsize, int reverse)
		{
			if (fontName == null)
				throw new ArgumentNullException ("fontName");
			if (data == null)
				throw new ArgumentNullException ("data");
			var nsfontName = NSString.CreateNative (fontName);
			var nsdata = NSString.CreateNative (data);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_int_IntPtr_int_int_int_IntPtr_int_int_int (this.Handle, Selector.GetHandle ("printIOSFont:withPrintX:withPrintY:withFontName:withBold:withItalic:withUnderline:withData:withMaxWidth:withFontSize:withReverse:"), rotation, printX, printY, nsfontName, bold, italic, underline, nsdata, maxWidth, fontdotsize, reverse);
			} else {
				ret = Messaging.nint_objc_msgSendSuper_int_int_int_IntPtr_int_int_int_IntPtr_int_int_int (this.SuperHandle, Selector.GetHandle ("printIOSFont:withPrintX:withPrintY:withFontName:withBold:withItalic:withUnderline:withData:withMaxWidth:withFontSize:withReverse:"), rotation, printX, printY, nsfontName, bold, italic, underline, nsdata, maxWidth, fontdotsize, reverse);
			}
			// Both native strings are released after the call whatever the returned value is,
			// since a failure code from the native side does not change ownership.
			NSString.ReleaseNative (nsfontName);
			NSString.ReleaseNative (nsdata);
			return ret;
		}
		
		/// <summary>
		/// Same argument handling as PrintBitmap: the path becomes a native string for the call and
		/// is released right after.
		/// </summary>
		[Export ("printImage:withPrintX:withPrintY:withBrightness:")]
		public virtual nint PrintImage (string filePath, int printX, int printY, int bright)
		{
			if (filePath == null)
				throw new ArgumentNullException ("filePath");
			var nsfilePath = NSString.CreateNative (filePath);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_int_int_int (this.Handle, Selector.GetHandle ("printImage:withPrintX:withPrintY:withBrightness:"), nsfilePath, printX, printY, bright);
			} else {
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int (this.SuperHandle, Selector.GetHandle ("printImage:withPrintX:withPrintY:withBrightness:"), nsfilePath, printX, printY, bright);
			}
			NSString.ReleaseNative (nsfilePath);
			return ret;
		}
		
		/// <summary>
		/// Four ints and no objects, so there is nothing to convert or release.
		/// </summary>
		[Export ("printLine:withY:withHoriSize:withVertSize:")]
		public virtual nint PrintLine (int x, int y, int horiSize, int vertSize)
		{
			if (IsDirectBinding) {
				return Messaging.nint_objc_msgSend_int_int_int_int (this.Handle, Selector.GetHandle ("printLine:withY:withHoriSize:withVertSize:"), x, y, horiSize, vertSize);
			} else {
				return Messaging.nint_objc_msgSendSuper_int_int_int_int (this.SuperHandle, Selector.GetHandle ("printLine:withY:withHoriSize:withVertSize:"), x, y, horiSize, vertSize);
			}
		}
		
		/// <summary>
		/// The text is passed as one native string with no changes made in managed code.
		/// </summary>
		[Export ("printNormalWeb:")]
		public virtual nint PrintNormalWeb (string normalData)
		{
			if (normalData == null)
				throw new ArgumentNullException ("normalData");
			var nsnormalData = NSString.CreateNative (normalData);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("printNormalWeb:"), nsnormalData);
			} else {
				ret = Messaging.nint_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("printNormalWeb:"), nsnormalData);
			}
			NSString.ReleaseNative (nsnormalData);
			return ret;
		}
		
		/// <summary>
		/// Seven selector parts carry six ints and the data string, which is last in both the
		/// selector and the Messaging suffix.
		/// </summary>
		[Export ("printPDF417:withY:withXTotal:withYTotal:withXDots:withYDots:withData:")]
		public virtual nint PrintPDF417 (int x, int y, int xtotal, int ytotal, int xdots, int ydots, string data)
		{
			if (data == null)
				throw new ArgumentNullException ("data");
			var nsdata = NSString.CreateNative (data);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_int_int_int_int_IntPtr (this.Handle, Selector.GetHandle ("printPDF417:withY:withXTotal:withYTotal:withXDots:withYDots:withData:"), x, y, xtotal, ytotal, xdots, ydots, nsdata);
			} else {
				ret = Messaging.nint_objc_msgSendSuper_int_int_int_int_int_int_IntPtr (this.SuperHandle, Selector.GetHandle ("printPDF417:withY:withXTotal:withYTotal:withXDots:withYDots:withData:"), x, y, xtotal, ytotal, xdots, ydots, nsdata);
			}
			NSString.ReleaseNative (nsdata);
			return ret;
		}
		
		/// <summary>
		/// The page number and width are passed as given; the path is converted and released like
		/// the other file-based methods.
		/// </summary>
		[Export ("printPDFFile:withPage:withPrintWidth:")]
		public virtual nint PrintPDFFile (string filePath, int printPage, int pSize)
		{
			if (filePath == null)
				throw new ArgumentNullException ("filePath");
			var nsfilePath = NSString.CreateNative (filePath);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_int_int (this.Handle, Selector.GetHandle ("printPDFFile:withPage:withPrintWidth:"), nsfilePath, printPage, pSize);
			} else {
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_int_int (this.SuperHandle, Selector.GetHandle ("printPDFFile:withPage:withPrintWidth:"), nsfilePath, printPage, pSize);
			}
			NSString.ReleaseNative (nsfilePath);
			return ret;
		}
		
		/// <summary>
		/// The model, cell size and correction level are handed to the native side unchecked; only
		/// data is converted.
		/// </summary>
		[Export ("printQRCode:withY:withModel:withCellSize:withCorrectLevel:withData:")]
		public virtual nint PrintQRCode (int x, int y, int model, int cellSize, int correctLevel, string data)
		{
			if (data == null)
				throw new ArgumentNullException ("data");
			var nsdata = NSString.CreateNative (data);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_int_int_int_int_int_IntPtr (this.Handle, Selector.GetHandle ("printQRCode:withY:withModel:withCellSize:withCorrectLevel:withData:"), x, y, model, cellSize, correctLevel, nsdata);
			} else {
				ret = Messaging.nint_objc_msgSendSuper_int_int_int_int_int_IntPtr (this.SuperHandle, Selector.GetHandle ("printQRCode:withY:withModel:withCellSize:withCorrectLevel:withData:"), x, y, model, cellSize, correctLevel, nsdata);
			}
			NSString.ReleaseNative (nsdata);
			return ret;
		}
		
		/// <summary>
		/// The image is already a native object, so its existing Handle is passed directly; no
		/// NSString is made and nothing is released here, as the UIImage still owns that handle.
		/// </summary>
		[Export ("printUIImage:withPrintX:withPrintY:withBrightness:")]
		public virtual nint PrintUIImage (UIImage imgApp, int printX, int printY, int bright)
		{
			if (imgApp == null)
				throw new ArgumentNullException ("imgApp");
			if (IsDirectBinding) {
				return Messaging.nint_objc_msgSend_IntPtr_int_int_int (this.Handle, Selector.GetHandle ("printUIImage:withPrintX:withPrintY:withBrightness:"), imgApp.Handle, printX, printY, bright);
			} else {
				return Messaging.nint_objc_msgSendSuper_IntPtr_int_int_int (this.SuperHandle, Selector.GetHandle ("printUIImage:withPrintX:withPrintY:withBrightness:"), imgApp.Handle, printX, printY, bright);
			}
		}
		
		/// <summary>
		/// Width, height, gap height and offset arrive as strings while media type, density, speed
		/// and Rotate180 are ints; the Messaging suffix IntPtr_IntPtr_int_IntPtr_IntPtr_int_int_int
		/// follows that mix in selector order.
		/// </summary>
		[Export ("setupPrinter:withHeight:withMedia:withGapHeight:withOffset:withDensity:withSpeed:withRotate180:")]
		public virtual nint SetupPrinter (string LabelWidth, string LabelHeight, int MediaType, string GapHeight, string Offset, int Density, int Speed, int Rotate180)
		{
			if (LabelWidth == null)
				throw new ArgumentNullException ("LabelWidth");
			if (LabelHeight == null)
				throw new ArgumentNullException ("LabelHeight");
			if (GapHeight == null)
				throw new ArgumentNullException ("GapHeight");
			if (Offset == null)
				throw new ArgumentNullException ("Offset");
			// All four strings are created only after all four null checks, so a null in any of
			// them throws before any native memory is taken.
			var nsLabelWidth = NSString.CreateNative (LabelWidth);
			var nsLabelHeight = NSString.CreateNative (LabelHeight);
			var nsGapHeight = NSString.CreateNative (GapHeight);
			var nsOffset = NSString.CreateNative (Offset);
			nint ret;
			if (IsDirectBinding) {
				ret = Messaging.nint_objc_msgSend_IntPtr_IntPtr_int_IntPtr_IntPtr_int_int_int (this.Handle, Selector.GetHandle ("setupPrinter:withHeight:withMedia:withGapHeight:withOffset:withDensity:withSpeed:withRotate180:"), nsLabelWidth, nsLabelHeight, MediaType, nsGapHeight, nsOffset, Density, Speed, Rotate180);
			} else {
				ret = Messaging.nint_objc_msgSendSuper_IntPtr_IntPtr_int_IntPtr_IntPtr_int_int_int (this.SuperHandle, Selector.GetHandle ("setupPrinter:withHeight:withMedia:withGapHeight:withOffset:withDensity:withSpeed:withRotate180:"), nsLabelWidth, nsLabelHeight, MediaType, nsGapHeight, nsOffset, Density, Speed, Rotate180);
			}
			// Four creations above are matched by four releases here, one per string.
			NSString.ReleaseNative (nsLabelWidth);
			NSString.ReleaseNative (nsLabelHeight);
			NSString.ReleaseNative (nsGapHeight);
			NSString.ReleaseNative (nsOffset);
			return ret;
		}
		
		/// <summary>
		/// Reads and writes the native encoding property through its getter and setter selectors;
		/// the nuint value is passed both ways unchanged and is not checked or cached in managed
		/// code.
		/// </summary>
		public virtual nuint Encoding {
			[Export ("encoding")]
			get {
				if (IsDirectBinding) {
					return Messaging.nuint_objc_msgSend (this.Handle, Selector.GetHandle ("encoding"));
				} else {
					return Messaging.nuint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("encoding"));
				}
			}
			// The setter sends setEncoding: with the value and returns nothing, so any effect is
			// visible only through the getter or later native calls.
			[Export ("setEncoding:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_nuint (this.Handle, Selector.GetHandle ("setEncoding:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_nuint (this.SuperHandle, Selector.GetHandle ("setEncoding:"), value);
				}
			}
		}
		/// <summary>
		/// Looked up once when the type is first used and shared by all instances; ClassHandle
		/// returns it so the runtime can find the native class.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("EPLPrinter");

	}
}
