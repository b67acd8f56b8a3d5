/*
 * Gives managed code a type for a Java activity class. Construction goes through the shared
 * _members table, and the type adds nothing beyond its constructors.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Notification {
	/// <summary>
	/// <para>Activity that fires when user taps on notification.</para>
	/// </summary>
	/// <java-name>
	/// com/solnetra/notification/NotificationOpenActivity
	/// </java-name>
	[global::Android.Runtime.Register ("com/solnetra/notification/NotificationOpenActivity", DoNotGenerateAcw=true)]
	public class NotificationOpenActivity : global::Android.App.Activity {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solnetra/notification/NotificationOpenActivity", typeof (NotificationOpenActivity));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Wraps an existing Java activity object. The transfer value decides whether this peer
		/// owns the JNI reference.
		/// </summary>
		protected NotificationOpenActivity (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.notification']/class[@name='NotificationOpenActivity']/constructor[@name='NotificationOpenActivity' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe NotificationOpenActivity () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// When Android creates the activity, the Java object already exists and this peer is
			// only attached to it, so no new instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() makes a managed subclass create its own Java class. SetHandle runs before
			// FinishCreateInstance so that Java callbacks during construction can find this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
