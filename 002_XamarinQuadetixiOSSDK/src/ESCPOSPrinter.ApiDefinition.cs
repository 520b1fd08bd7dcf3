using System;
using ObjCRuntime;
using Foundation;
using CoreGraphics;
using UIKit;

namespace Xamarin.Quadetix.iOSSDK {
	// @interface ESCPOSPrinter : NSObject
	[BaseType (typeof (NSObject))]
	interface ESCPOSPrinter {
		// -(NSArray *)getConnectedPrinter;
		[Export ("getConnectedPrinter")]
		NSObject[] getConnectedPrinter ();

		// -(NSInteger)asbOff;
		[Export ("asbOff")]
		nint AsbOff ();

		// -(NSInteger)asbOn;
		[Export ("asbOn")]
		nint AsbOn ();

		// -(BOOL)asbMode;
		// -(void)setAsbMode:(BOOL);
		[Export ("asbMode", ArgumentSemantic.Assign)]
		bool AsbMode { get; set; }

		// -(NSInteger)cancelMSR;
		[Export ("cancelMSR")]
		nint CancelMSR ();

		// -(NSInteger)closePort;
		[Export ("closePort")]
		nint ClosePort ();

		// -(NSInteger)closePortReset;
		[Export ("closePortReset")]
		nint ClosePortReset ();

		// -(NSInteger)cutPaper;
		[Export ("cutPaper")]
		nint CutPaper ();

		// -(NSInteger)drawerSts;
		[Export ("drawerSts")]
		nint DrawerSts ();

		// -(NSInteger)getPrinterInfo:(unsigned char * _Nullable)SendBuf charsToSend:(int)wLength withRecvBuf:(unsigned char * _Nullable)RecvBuf;
		[Export ("getPrinterInfo:charsToSend:withRecvBuf:")]
		nint GetPrinterInfo (ref byte SendBuf, int wLength, ref byte RecvBuf);

		// -(NSInteger)lineFeed:(int)lfConunt;
		[Export ("lineFeed:")]
		nint LineFeed (int lfConunt);

		// -(NSInteger)openDrawer:(int)pinNum withPulseOnTime:(int)onTime withPulseOffTime:(int)offTime;
		[Export ("openDrawer:withPulseOnTime:withPulseOffTime:")]
		nint OpenDrawer (int pinNum, int onTime, int offTime);

		// -(NSInteger)openPort:(NSString *)portName withPortParam:(int)port;
		[Export ("openPort:withPortParam:")]
		nint OpenPort (string portName, int port);

		// -(NSInteger)portCloseReset;
		[Export ("portCloseReset")]
		nint PortCloseReset ();

		// -(NSInteger)printBarCode:(NSString *)data withSymbology:(int)symbol withHeight:(int)height withWidth:(int)width withAlignment:(int)align withHRI:(int)textPos;
		[Export ("printBarCode:withSymbology:withHeight:withWidth:withAlignment:withHRI:")]
		nint PrintBarCode (string data, int symbol, int height, int width, int align, int textPos);

		// -(NSInteger)printBitmap:(NSString *)filePath withAlignment:(int)align withSize:(int)size withBrightness:(int)bright;
		[Export ("printBitmap:withAlignment:withSize:withBrightness:")]
		nint PrintBitmap (string filePath, int align, int size, int bright);

		// -(NSInteger)printData:(unsigned char * _Nullable)data withLength:(int)length;
		[Export ("printData:withLength:")]
		nint PrintData (ref byte data, int length);

		// -(NSInteger)printFile:(NSString *)filePath;
		[Export ("printFile:")]
		nint PrintFile (string filePath);

		// -(NSInteger)printIOSFont:(NSString *)fontName withBold:(int)bold withItalic:(int)italic withUnderline:(int)underline withData:(NSString *)data withMaxWidth:(int)maxWidth withFontSize:(int)fontdotsize withAlgin:(int)alignment withReverse:(int)reverse;
		[Export ("printIOSFont:withBold:withItalic:withUnderline:withData:withMaxWidth:withFontSize:withAlgin:withReverse:")]
		nint PrintIOSFont (string fontName, int bold, int italic, int underline, string data, int maxWidth, int fontdotsize, int alignment, int reverse);

		// -(NSInteger)printIcrData:(unsigned char * _Nullable)data withLength:(int)length;
		[Export ("printIcrData:withLength:")]
		nint PrintIcrData (ref byte data, int length);

		// -(NSInteger)printImage:(UIImage * _Nonnull)imgApp withAlignment:(int)align withSize:(int)size withBrightness:(int)bright;
		[Export ("printImage:withAlignment:withSize:withBrightness:")]
		nint PrintImage (UIImage imgApp, int align, int size, int bright);

		// -(NSInteger)printNVBitmap:(int)imageNumber withAlignment:(int)align withSize:(int)size;
		[Export ("printNVBitmap:withAlignment:withSize:")]
		nint PrintNVBitmap (int imageNumber, int align, int size);

		// -(NSInteger)printNormalWeb:(NSString *)normalData;
		[Export ("printNormalWeb:")]
		nint PrintNormalWeb (string normalData);

		// -(NSInteger)printPDF417:(NSString *)data withLength:(int)dataLength withColumns:(int)columns withCellWidth:(int)cWidth withAlignment:(int)align;
		[Export ("printPDF417:withLength:withColumns:withCellWidth:withAlignment:")]
		nint PrintPDF417 (string data, int dataLength, int columns, int cWidth, int align);

		// -(NSInteger)printPdfFile:(NSString *)filePath withPage:(int)printPage withPrintWidth:(int)pSize withAlignment:(int)align;
		[Export ("printPdfFile:withPage:withPrintWidth:withAlignment:")]
		nint PrintPdfFile (string filePath, int printPage, int pSize, int align);

		// -(NSInteger)printPdfFilePartial:(NSString *)filePath withStartPage:(int)startPage withEndPage:(int)endPage withPrintWidth:(int)pSize withAlignment:(int)align;
		[Export ("printPdfFilePartial:withStartPage:withEndPage:withPrintWidth:withAlignment:")]
		nint PrintPdfFilePartial (string filePath, int startPage, int endPage, int pSize, int align);

		// -(NSInteger)printQRCode:(NSString *)data withLength:(int)dataLength withModuleSize:(int)moduleSize withECLevel:(int)ECLevel withAlignment:(int)align;
		[Export ("printQRCode:withLength:withModuleSize:withECLevel:withAlignment:")]
		nint PrintQRCode (string data, int dataLength, int moduleSize, int ECLevel, int align);

		// -(NSInteger)printString:(NSString * _Nonnull)data;
		[Export ("printString:")]
		nint PrintString (string data);

		// -(NSInteger)printText:(NSString *)data withAlignment:(int)align withOption:(int)option withSize:(int)size;
		[Export ("printText:withAlignment:withOption:withSize:")]
		nint PrintText (string data, int align, int option, int size);

		// -(NSInteger)printerCheck;
		[Export ("printerCheck")]
		nint PrinterCheck ();

		// -(NSInteger)printerSts;
		[Export ("printerSts")]
		nint PrinterSts ();

		// -(NSInteger)readMSR:(int)mode;
		[Export ("readMSR:")]
		nint ReadMSR (int mode);

		// -(NSInteger)recvChars:(unsigned char * _Nullable)a charsToRecv:(int)length;
		[Export ("recvChars:charsToRecv:")]
		nint RecvChars (ref byte a, int length);

		// -(void)registerCallback:(NSObject * _Nonnull)object withSelctor:(SEL _Nonnull)selector;
		[Export ("registerCallback:withSelctor:")]
		void RegisterCallback (NSObject @object, Selector selector);

		// -(NSInteger)searchPrinter:(NSString *)portName withPortParam:(int)port;
		[Export ("searchPrinter:withPortParam:")]
		nint SearchPrinter (string portName, int port);

		// -(NSInteger)setAbsoluteHorizontal:(int)absolutePosition;
		[Export ("setAbsoluteHorizontal:")]
		nint SetAbsoluteHorizontal (int absolutePosition);

		// -(NSInteger)setAbsoluteVertical:(int)absolutePosition;
		[Export ("setAbsoluteVertical:")]
		nint SetAbsoluteVertical (int absolutePosition);

		// -(NSInteger)setBypass:(BOOL)bBypassMode;
		[Export ("setBypass:")]
		nint SetBypass (bool bBypassMode);

		// -(NSInteger)setDithering:(int)iDither;
		[Export ("setDithering:")]
		nint SetDithering (int iDither);

		// -(NSInteger)setMotionUnit:(int)hUnit withVUnit:(int)vUnit;
		[Export ("setMotionUnit:withVUnit:")]
		nint SetMotionUnit (int hUnit, int vUnit);

		// -(NSInteger)setPageMode:(BOOL)pagemode;
		[Export ("setPageMode:")]
		nint SetPageMode (bool pagemode);

		// -(NSInteger)setPrintDirection:(int)direction;
		[Export ("setPrintDirection:")]
		nint SetPrintDirection (int direction);

		// -(NSInteger)setPrinterInfo:(unsigned char * _Nullable)SendBuf charsToSend:(int)wLength;
		[Export ("setPrinterInfo:charsToSend:")]
		nint SetPrinterInfo (ref byte SendBuf, int wLength);

		// -(NSInteger)setPrintingArea:(int)startX withStartY:(int)startY withWidth:(int)width withHeight:(int)height;
		[Export ("setPrintingArea:withStartY:withWidth:withHeight:")]
		nint SetPrintingArea (int startX, int startY, int width, int height);

		// -(NSInteger)setRelativeVertical:(int)relativePosition;
		[Export ("setRelativeVertical:")]
		nint SetRelativeVertical (int relativePosition);

		// -(void)unregisterCallback;
		[Export ("unregisterCallback")]
		void UnregisterCallback ();

		// -(NSUInteger)encoding;
		// -(void)setEncoding:(NSUInteger)setEncoding;
		[Export ("encoding")]
		nuint Encoding { get; set; }

		// -(BOOL)msrDataMode;
		// -(void)setMsrDataMode:(BOOL)setMsrDataMode;
		[Export ("msrDataMode")]
		bool MsrDataMode { get; set; }

		// -(NSInteger)printPageModeData;
		[Export ("printPageModeData")]
		nint PrintPageModeData { get; }

		// -(NSInteger)clearPageModeData;
		[Export ("clearPageModeData")]
		nint ClearPageModeData { get; }
	}
}
