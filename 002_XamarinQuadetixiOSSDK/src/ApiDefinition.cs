using System;
using Foundation;
using Xamarin.Quadetix.iOSSDK;
using ObjCRuntime;
using UIKit;

namespace Xamarin.Quadetix.iOSSDK
{
	// @interface PortDirect : NSObject
	[BaseType (typeof (NSObject))]
	interface PortDirect
	{
		// -(void)dealloc;
		[Export ("dealloc")]
		void Dealloc ();

		// -(NSInteger)connect:(NSString *)portName withPortParam:(int)port;
		[Export ("connect:withPortParam:")]
		nint Connect (string portName, int port);

		// -(NSInteger)disconnect;
		[Export ("disconnect")]
		nint Disconnect ();

		// -(NSInteger)recvChars:(Byte&)a charsToRecv:(int)length;
		[Export ("recvChars:charsToRecv:")]
		nint RecvChars (ref byte a, int length);

		// -(NSInteger)sendChars:(Byte&)a charsToSend:(int)length;
		[Export ("sendChars:charsToSend:")]
		nint SendChars (ref byte a, int length);

		// -(NSInteger)sendString:(NSString *)stringToSend withEncoding:(NSUInteger)encoding;
		[Export ("sendString:withEncoding:")]
		nint SendString (string stringToSend, nuint encoding);

		// -(NSArray *)getConnectedPrinter;
		[Export ("getConnectedPrinter")]
		NSObject[] ConnectedPrinter { get; }

		// -(NSInteger)getModel;
		[Export ("getModel")]
		nint Model ();
	}

	// @interface POSPrinterFinder : NSObject
	[BaseType (typeof (NSObject))]
	interface POSPrinterFinder
	{
		// -(NSArray *)findWiFiHostList;
		[Export ("findWiFiHostList")]
		NSObject[] FindWiFiHostList { get; }
	}
}
