/*
 * Wraps a Java object for one notification request, identified by the int passed at construction.
 * The constructor creates the Java instance, and RequestId, Cancel and Unschedule each forward to
 * Java through _members. All three are registered with connectors. When Java calls getRequestId,
 * cancel or unschedule on an object whose managed peer overrides them, the n_ callbacks locate
 * that peer and run the managed code instead. The type also carries the Java Serializable marker
 * interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Notification {
	/// <summary>
	/// <para>Request to show a local notification </para>
	/// </summary>
	/// <java-name>
	/// com/solnetra/notification/LocalNotificationRequest
	/// </java-name>
	[global::Android.Runtime.Register ("com/solnetra/notification/LocalNotificationRequest", DoNotGenerateAcw=true)]
	public class LocalNotificationRequest : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Shared per-class table that caches the Java class reference and method IDs for every
		/// member below.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solnetra/notification/LocalNotificationRequest", typeof (LocalNotificationRequest));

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

		protected LocalNotificationRequest (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotificationRequest']/constructor[@name='LocalNotificationRequest' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(I)V", "")]
		public unsafe LocalNotificationRequest (int p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and this peer is being
			// attached to it, so no second instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// The single int argument goes into a one-slot array. Both StartCreateInstance and
			// FinishCreateInstance receive it, because the (I)V constructor needs it.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// GetType() lets a managed subclass create its own Java class rather than this one.
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		/// <summary>
		/// Virtual so a subclass can supply its own id. Java reads an override through
		/// n_GetRequestId.
		/// </summary>
		public virtual unsafe int RequestId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotificationRequest']/method[@name='getRequestId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRequestId", "()I", "GetGetRequestIdHandler")]
			get {
				const string __id = "getRequestId.()I";
				try {
					// The value is fetched from Java on every read and never cached on the managed
					// side.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// The cached delegate for Java's cancel callback, built on first request.
		/// </summary>
		static Delegate cb_cancel;
#pragma warning disable 0169
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
			return cb_cancel;
		}

		/// <summary>
		/// Java's entry for cancel. It resolves the managed peer without taking over the reference,
		/// then calls the virtual Cancel so that an override runs.
		/// </summary>
		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Solnetra.Notification.LocalNotificationRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Cancel ();
		}
#pragma warning restore 0169

		static Delegate cb_unschedule;
#pragma warning disable 0169
		static Delegate GetUnscheduleHandler ()
		{
			if (cb_unschedule == null)
				cb_unschedule = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Unschedule);
			return cb_unschedule;
		}

		/// <summary>
		/// Java's entry for unschedule. It works like n_Cancel but calls the virtual Unschedule.
		/// </summary>
		static void n_Unschedule (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Solnetra.Notification.LocalNotificationRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Unschedule ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotificationRequest']/method[@name='cancel' and count(parameter)=0]"
		[global::Android.Runtime.Register ("cancel", "()V", "GetCancelHandler")]
		public virtual unsafe void Cancel ()
		{
			const string __id = "cancel.()V";
			try {
				// Without an overriding managed subclass this runs the Java cancel. For a managed
				// subclass the threshold check makes the call nonvirtual, so base.Cancel does not
				// re-enter the override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotificationRequest']/method[@name='unschedule' and count(parameter)=0]"
		[global::Android.Runtime.Register ("unschedule", "()V", "GetUnscheduleHandler")]
		public virtual unsafe void Unschedule ()
		{
			const string __id = "unschedule.()V";
			try {
				// Same dispatch rule as Cancel, applied to the Java unschedule method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_getRequestId;
#pragma warning disable 0169
		static Delegate GetGetRequestIdHandler ()
		{
			if (cb_getRequestId == null)
				cb_getRequestId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRequestId);
			return cb_getRequestId;
		}

		/// <summary>
		/// Hands the managed RequestId back to Java as a plain int, so no reference handling is
		/// needed.
		/// </summary>
		static int n_GetRequestId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Solnetra.Notification.LocalNotificationRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.RequestId;
		}
#pragma warning restore 0169
	}
}
