/*
 * Binds the Java class com/solnetra/notification/PushMessage to a managed peer type. The shared
 * member table ties this type to that class, and the threshold properties return its class handle
 * and managed type for calls into Java.
 */
using System;
using Android.Runtime;

namespace Solnetra.Notification {
	/// <summary>
	/// <para>A push message as the SDK received it; NotificationFactory builds its notification from it.</para>
	/// </summary>
	/// <java-name>
	/// com/solnetra/notification/PushMessage
	/// </java-name>
	[global::Android.Runtime.Register ("com/solnetra/notification/PushMessage", DoNotGenerateAcw=true)]
	public class PushMessage : global::Java.Lang.Object {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solnetra/notification/PushMessage", typeof (PushMessage));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer tells whether this peer takes ownership of the
		/// JNI reference.
		/// </summary>
		protected PushMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
