/*
 * Binds a Java connector that offers connect and disconnect, one input stream, and a request queue
 * of the same RequestQueue type as IDeviceConnection.Queue. Registration sits on the getters, not
 * the properties, because Java exposes these as the getInputStream and getQueue methods.
 */
using Android.Runtime;
using System;
using System.IO;

namespace Com.Quadetix.Request.Android
{
    [Register("com/quadetix/request/android/MultiConnector", "", "Com.Quadetix.Request.Android.IMultiConnectorInvoker")]
    public interface IMultiConnector : global::Android.Runtime.IJavaObject
    {
        System.IO.Stream InputStream { [Register("getInputStream", "()Ljava/io/InputStream;", "GetGetInputStreamHandler:Com.Quadetix.Request.Android.IMultiConnectorInvoker, Xamarin.Quadetix.AndroidSDK")] get; }

        global::Com.Quadetix.Jpos.Request.RequestQueue Queue { [Register("getQueue", "()Lcom/quadetix/jpos/request/RequestQueue;", "GetGetQueueHandler:Com.Quadetix.Request.Android.IMultiConnectorInvoker, Xamarin.Quadetix.AndroidSDK")] get; }

        /// <summary>
        /// The (Ljava/lang/String;)V signature means the Java method takes one string and returns
        /// void.
        /// </summary>
        [Register("connect", "(Ljava/lang/String;)V", "GetConnect_Ljava_lang_String_Handler:Com.Quadetix.Request.Android.IMultiConnectorInvoker, Xamarin.Quadetix.AndroidSDK")]
        void Connect(string p0);

        [Register("disconnect", "()V", "GetDisconnectHandler:Com.Quadetix.Request.Android.IMultiConnectorInvoker, Xamarin.Quadetix.AndroidSDK")]
        void Disconnect();

    }
}
