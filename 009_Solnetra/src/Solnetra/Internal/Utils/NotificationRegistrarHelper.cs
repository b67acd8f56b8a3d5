/*
 * Forwards notification registration events and incoming messages from managed code to static
 * methods of the Java class com/solnetra/internal/utils/NotificationRegistrarHelper. Bundle
 * arguments are lent by handle and kept alive until the call returns. String arguments are copied
 * into Java strings, which are deleted afterwards. The class has no public constructor, so managed
 * code uses it only through its static members, while the handle constructor lets the runtime wrap
 * an existing Java instance.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Internal.Utils
{
    [global::Android.Runtime.Register("com/solnetra/internal/utils/NotificationRegistrarHelper", DoNotGenerateAcw = true)]
    public sealed partial class NotificationRegistrarHelper : global::Java.Lang.Object
    {
        internal static readonly JniPeerMembers? _members = new XAPeerMembers("com/solnetra/internal/utils/NotificationRegistrarHelper",
            typeof(NotificationRegistrarHelper));

        internal static new global::System.IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers? JniPeerMembers => _members;

        protected override global::System.IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        // properties

        public static unsafe bool IsRegisteredForRemoteNotifications {
         	[global::Android.Runtime.Register ("isRegisteredForRemoteNotifications", "()Z", "GetIsRegisteredForRemoteNotificationsHandler")] get {
			// Calls Java on every read with no argument buffer; nothing is cached on the managed
			// side.
			var __rm = _members.StaticMethods.InvokeBooleanMethod ("isRegisteredForRemoteNotifications.()Z", null);
			return __rm;
         	}
        }

        // methods

        [global::Android.Runtime.Register("clearToken", "()V", "")]
        public static unsafe void ClearToken()
        {
            const global::System.String __id = "clearToken.()V";
            // The Java method takes no arguments, so null is passed instead of an argument buffer.
            _members.StaticMethods.InvokeVoidMethod(__id, null);
        }
        
        [global::Android.Runtime.Register("handleMessage", "(Landroid/os/Bundle;)V", "")]
        public static unsafe void HandleMessage(global::Android.OS.Bundle? p0)
        {
            const global::System.String __id = "handleMessage.(Landroid/os/Bundle;)V";
            var __args = stackalloc JniArgumentValue[1];
            // A null p0 reaches Java as a null Bundle reference instead of failing on the managed
            // side.
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.StaticMethods.InvokeVoidMethod(__id, __args);
            // Keeps the Bundle peer reachable until Java has returned, because only its raw handle
            // was passed.
            global::System.GC.KeepAlive(p0);
        }

        [global::Android.Runtime.Register("handleMessageBundle", "(Landroid/os/Bundle;)V", "")]
        public static unsafe void HandleMessageBundle(global::Android.OS.Bundle? p0)
        {
            // Marshalled the same way as HandleMessage; only the Java method named in __id
            // differs.
            const global::System.String __id = "handleMessageBundle.(Landroid/os/Bundle;)V";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.StaticMethods.InvokeVoidMethod(__id, __args);
            global::System.GC.KeepAlive(p0);
        }

        [global::Android.Runtime.Register("onFailedToRegisterForRemoteNotifications", "(Ljava/lang/String;)V", "")]
        public static unsafe void OnFailedToRegisterForRemoteNotifications(global::System.String? p0)
        {
            const global::System.String __id = "onFailedToRegisterForRemoteNotifications.(Ljava/lang/String;)V";
            // Copies p0 into a new Java string local reference. The finally block deletes it even
            // when the Java method throws, so repeated calls on one thread do not pile up local
            // references.
            IntPtr __p0 = JNIEnv.NewString (p0);
            try {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue ( __p0);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            } finally {
				JNIEnv.DeleteLocalRef (__p0);
            }
        }

        [global::Android.Runtime.Register("onFailedToUnregisterFromRemoteNotifications", "(Ljava/lang/String;)V", "")]
        public static unsafe void OnFailedToUnregisterFromRemoteNotifications(global::System.String? p0)
        {
            const global::System.String __id = "onFailedToUnregisterFromRemoteNotifications.(Ljava/lang/String;)V";
            // Uses the same string marshalling and cleanup as
            // OnFailedToRegisterForRemoteNotifications, but targets the unregister-failure method.
            IntPtr __p0 = JNIEnv.NewString (p0);
            try {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue ( __p0);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            } finally {
				JNIEnv.DeleteLocalRef (__p0);
            }
        }

        [global::Android.Runtime.Register("onRegisteredForRemoteNotifications", "(Ljava/lang/String;)V", "")]
        public static unsafe void OnRegisteredForRemoteNotifications(global::System.String? p0)
        {
            const global::System.String __id = "onRegisteredForRemoteNotifications.(Ljava/lang/String;)V";
            // Copies p0 into a Java string before the call, and the finally block releases it
            // afterwards.
            IntPtr __p0 = JNIEnv.NewString (p0);
            try {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue ( __p0);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            } finally {
				JNIEnv.DeleteLocalRef (__p0);
            }
        }

        [global::Android.Runtime.Register("onUnregisteredFromRemoteNotifications", "(Ljava/lang/String;)V", "")]
        public static unsafe void OnUnregisteredFromRemoteNotifications(global::System.String? p0)
        {
            const global::System.String __id = "onUnregisteredFromRemoteNotifications.(Ljava/lang/String;)V";
            // The local string reference created here is deleted in finally, whether or not the
            // Java method completes normally.
            IntPtr __p0 = JNIEnv.NewString (p0);
            try {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue ( __p0);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            } finally {
				JNIEnv.DeleteLocalRef (__p0);
            }
        }

        // constructors

        internal NotificationRegistrarHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
