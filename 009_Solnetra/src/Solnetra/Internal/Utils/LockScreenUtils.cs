/*
 * Binds the Java class com/solnetra/internal/utils/LockScreenUtils, mainly for its static
 * isScreenLocked query. An instance can also be created with the parameterless constructor, which
 * makes the Java object when no handle exists yet.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Internal.Utils
{
    [global::Android.Runtime.Register("com/solnetra/internal/utils/LockScreenUtils", DoNotGenerateAcw = true)]
    public partial class LockScreenUtils : global::Java.Lang.Object
    {
        internal static readonly JniPeerMembers? _members = new XAPeerMembers("com/solnetra/internal/utils/LockScreenUtils",
            typeof(LockScreenUtils));

        internal static new global::System.IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers? JniPeerMembers => _members;

        protected override global::System.IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        // constructors

        protected LockScreenUtils(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe LockScreenUtils() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the Java object already exists and this peer is only being
            // attached to it.
            if (Handle != IntPtr.Zero)
                return;

            // Creates the Java object for the runtime type, takes ownership of its local
            // reference, and then runs the Java ()V constructor.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        // properties

        public static unsafe bool IsScreenLocked {
         	[global::Android.Runtime.Register ("isScreenLocked", "()Z", "GetIsScreenLockedHandler")] get {
			// Calls the Java isScreenLocked method on every read without caching the result, so
			// two reads can return different values.
			var __rm = _members.StaticMethods.InvokeBooleanMethod ("isScreenLocked.()Z", null);
			return __rm;
         	}
        }
    }
}
