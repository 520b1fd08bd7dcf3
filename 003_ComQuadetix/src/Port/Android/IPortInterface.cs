/*
 * Exposes a Java port object to C#: connect takes a Java String, disconnect ends the link, and
 * getters give the connection flag and the port's input and output streams. Calls reach Java
 * through the invoker type named in each Register attribute.
 */
using Android.Runtime;
using System.IO;

namespace Com.Quadetix.Port.Android
{
    [Register("com/quadetix/port/android/PortInterface", "", "Com.Quadetix.Port.Android.IPortInterfaceInvoker")]
    public interface IPortInterface : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The Java getter returns a java.io.InputStream, which the binding exposes as a
        /// System.IO.Stream.
        /// </summary>
        Stream InputStream { [Register("getInputStream", "()Ljava/io/InputStream;", "GetGetInputStreamHandler:Com.Quadetix.Port.Android.IPortInterfaceInvoker, Xamarin.Quadetix.AndroidSDK")] get; }

        bool IsConnected { [Register("isConnected", "()Z", "GetIsConnectedHandler:Com.Quadetix.Port.Android.IPortInterfaceInvoker, Xamarin.Quadetix.AndroidSDK")] get; }

        Stream OutputStream { [Register("getOutputStream", "()Ljava/io/OutputStream;", "GetGetOutputStreamHandler:Com.Quadetix.Port.Android.IPortInterfaceInvoker, Xamarin.Quadetix.AndroidSDK")] get; }

        [Register("connect", "(Ljava/lang/String;)V", "GetConnect_Ljava_lang_String_Handler:Com.Quadetix.Port.Android.IPortInterfaceInvoker, Xamarin.Quadetix.AndroidSDK")]
        void Connect(string p0);

        [Register("disconnect", "()V", "GetDisconnectHandler:Com.Quadetix.Port.Android.IPortInterfaceInvoker, Xamarin.Quadetix.AndroidSDK")]
        void Disconnect();

    }
}
