/*
 * Declares the C# side of a Java device connection so managed code can reach its request queue and
 * its close, read and timeout methods through JNI. Each Register attribute pairs a member with its
 * Java name and JNI signature, and names the invoker handler that makes the call.
 */
using Android.Runtime;

namespace Com.Quadetix.Port.Android
{
    [Register("com/quadetix/port/android/DeviceConnection", "", "Com.Quadetix.Port.Android.IDeviceConnectionInvoker")]
    public interface IDeviceConnection : global::Android.Runtime.IJavaObject
    {
        global::Com.Quadetix.Jpos.Request.RequestQueue Queue { [Register("getQueue", "()Lcom/quadetix/jpos/request/RequestQueue;", "GetGetQueueHandler:Com.Quadetix.Port.Android.IDeviceConnectionInvoker, Xamarin.Quadetix.AndroidSDK")] get; }

        [Register("close", "()V", "GetCloseHandler:Com.Quadetix.Port.Android.IDeviceConnectionInvoker, Xamarin.Quadetix.AndroidSDK")]
        void Close();

        [Register("read", "([B)I", "GetRead_arrayBHandler:Com.Quadetix.Port.Android.IDeviceConnectionInvoker, Xamarin.Quadetix.AndroidSDK")]
        int Read(byte[] p0);

        [Register("readData", "([B)I", "GetReadData_arrayBHandler:Com.Quadetix.Port.Android.IDeviceConnectionInvoker, Xamarin.Quadetix.AndroidSDK")]
        int ReadData(byte[] p0);

        /// <summary>
        /// (I)V marks a Java method that takes one int and returns nothing.
        /// </summary>
        [Register("setDevTimeout", "(I)V", "GetSetDevTimeout_IHandler:Com.Quadetix.Port.Android.IDeviceConnectionInvoker, Xamarin.Quadetix.AndroidSDK")]
        void SetDevTimeout(int p0);

    }
}
