/*
 * Binds the Java broadcast receiver com/solnetra/internal/utils/LockScreenReceiver so that managed
 * code can create it, subclass it and take part in onReceive in both directions. Java reaches a
 * managed override through n_OnReceive, a delegate that
 * GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler supplies. Managed calls to
 * OnReceive go out to the Java implementation through _members.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Internal.Utils
{
    [global::Android.Runtime.Register("com/solnetra/internal/utils/LockScreenReceiver", DoNotGenerateAcw = true)]
    public partial class LockScreenReceiver : global::Android.Content.BroadcastReceiver
    {
        internal static readonly JniPeerMembers? _members = new XAPeerMembers("com/solnetra/internal/utils/LockScreenReceiver",
            typeof(LockScreenReceiver));

        internal static new global::System.IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers? JniPeerMembers => _members;

        protected override global::System.IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        // constructors

        protected LockScreenReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe LockScreenReceiver() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the Java object already exists and this peer is only being
            // attached to it, so no second Java instance is created.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance creates the Java object for GetType(), so a managed subclass
            // gets an object of its own Java type. SetHandle then takes over the local reference,
            // and FinishCreateInstance runs the Java ()V constructor; these steps must happen in
            // that order.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        // methods
        private static Delegate? cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;


        /// <summary>
        /// Creates the delegate once and stores it in
        /// cb_onReceive_Landroid_content_Context_Landroid_content_Intent_, so it stays referenced
        /// while native code may still call it.
        /// </summary>
        static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler()
        {
            return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ ??=
                JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
        }

        static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_(IntPtr jnienv, IntPtr native__this,
            IntPtr native_p0, IntPtr native_p1)
        {
            // Turns the raw handles into managed objects without taking ownership, because JNI
            // owns those references for the length of the callback. A null Java argument becomes
            // null.
            var __this = global::Java.Lang.Object.GetObject<LockScreenReceiver>(jnienv, native__this,
                JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0,
                JniHandleOwnership.DoNotTransfer)!;
            var p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(native_p1,
                JniHandleOwnership.DoNotTransfer)!;
            // A virtual dispatch, so a managed subclass's OnReceive override is the method that
            // runs.
            __this.OnReceive(p0, p1);
        }

        [global::Android.Runtime.Register("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
        public override unsafe void OnReceive(global::Android.Content.Context? p0, global::Android.Content.Intent? p1)
        {
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            // InvokeVirtualVoidMethod makes a virtual Java call only when this object's type is
            // LockScreenReceiver itself. For a subclass it calls the Java onReceive non-virtually,
            // so an override that calls base.OnReceive does not loop back into n_OnReceive.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onReceive.(Landroid/content/Context;Landroid/content/Intent;)V", this, __args);
            global::System.GC.KeepAlive(p0);
            global::System.GC.KeepAlive(p1);
        }
    }
}
