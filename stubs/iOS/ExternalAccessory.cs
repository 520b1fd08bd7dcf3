// Stands in for Xamarin.iOS's ExternalAccessory members that the binding (002) and the plug-in
// (006) call: EAAccessory, IEAAccessoryDelegate and EAAccessoryManager's local notifications,
// whose messages go to the native-side stand-in (ObjCRuntime.NativeSide).
using System;
using Foundation;
using ObjCRuntime;

namespace ExternalAccessory
{
	public interface IEAAccessoryDelegate
	{
	}

	public class EAAccessory : NSObject
	{
	}

	public class EAAccessoryManager : NSObject
	{
		static EAAccessoryManager shared;

		protected internal EAAccessoryManager (IntPtr handle) : base (handle)
		{
		}

		public static EAAccessoryManager SharedAccessoryManager =>
			shared ??= Runtime.GetNSObject<EAAccessoryManager> (NativeSide.Send (Class.GetHandle ("EAAccessoryManager"), "sharedAccessoryManager"));

		public void RegisterForLocalNotifications ()
		{
			NativeSide.Send (Handle, "registerForLocalNotifications");
		}

		public void UnregisterForLocalNotifications ()
		{
			NativeSide.Send (Handle, "unregisterForLocalNotifications");
		}
	}
}
