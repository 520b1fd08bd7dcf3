/*
 * Exposes three native NSString notification-name constants, read from the app's own process image
 * by Dlfcn.GetStringConstant on Libraries.__Internal. Each property looks up its symbol on first
 * read, stores the result in a matching static field, and returns that stored object on later
 * reads.
 */
using Foundation;
using ObjCRuntime;

namespace Xamarin.Quadetix.iOSSDK
{
	public static class bluetoothConstants
	{
		/// <summary>
		/// These stay null until their property is first read.
		/// </summary>
		static NSString _EAAccessoryDidConnectNotification;
		static NSString _EAAccessoryDidDisconnectNotification;
		static NSString _EADSessionDataReceivedNotification;

		// extern NSString *const EAAccessoryDidConnectNotification;
		[Field ("EAAccessoryDidConnectNotification", "__Internal")]
		public static NSString EAAccessoryDidConnectNotification {
			get {
				// If the lookup yields null, the field stays null, so the next read repeats the
				// lookup.
				if (_EAAccessoryDidConnectNotification == null)
					_EAAccessoryDidConnectNotification = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "EAAccessoryDidConnectNotification");
				return _EAAccessoryDidConnectNotification;
			}
		}

		// extern NSString *const EAAccessoryDidDisconnectNotification;
		[Field ("EAAccessoryDidDisconnectNotification", "__Internal")]
		public static NSString EAAccessoryDidDisconnectNotification {
			get {
				// Same lazy lookup as above, keyed by the disconnect notification's symbol name.
				if (_EAAccessoryDidDisconnectNotification == null)
					_EAAccessoryDidDisconnectNotification = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "EAAccessoryDidDisconnectNotification");
				return _EAAccessoryDidDisconnectNotification;
			}
		}

		// extern NSString *const EADSessionDataReceivedNotification;
		[Field ("EADSessionDataReceivedNotification", "__Internal")]
		public static NSString EADSessionDataReceivedNotification {
			get {
				// The symbol name must match the native export exactly, or nothing is found.
				if (_EADSessionDataReceivedNotification == null)
					_EADSessionDataReceivedNotification = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "EADSessionDataReceivedNotification");
				return _EADSessionDataReceivedNotification;
			}
		}
	}
}
