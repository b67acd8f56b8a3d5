/*
 * Exposes a Java broadcast receiver class to managed code. Every call crosses JNI through the
 * shared _members table, which is keyed to the Java class name. The static helpers schedule a
 * notification, cancel one, or cancel all by invoking Java static methods. OnReceive also works in
 * the other direction: its Register connector lets Java reach n_OnReceive, which finds the managed
 * peer and calls its OnReceive, so a managed subclass that overrides it receives the broadcasts.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Notification {
	/// <summary>
	/// <para>Receiver responsible for local notification, used for background local notification processing. </para>
	/// </summary>
	/// <java-name>
	/// com/solnetra/notification/LocalNotificationReceiver
	/// </java-name>
	[global::Android.Runtime.Register ("com/solnetra/notification/LocalNotificationReceiver", DoNotGenerateAcw=true)]
	public class LocalNotificationReceiver : global::Android.Content.BroadcastReceiver {
		/// <summary>
		/// As a const, the string is copied into calling assemblies at build time. It is never read
		/// from Java at run time, so it can drift from any Java-side field only if one side is
		/// changed alone.
		/// </summary>
		[global::Android.Runtime.Register ("EXTRA_NOTIFICATION_ID")]
		public const string ExtraNotificationId = (string) "local_push_id";

		/// <java-name>
		/// TAG
		/// </java-name>
		[global::Android.Runtime.Register ("TAG")]
		public static string Tag {
			get {
				// Each read looks up the Java static String field TAG and copies it into a new
				// managed string. TransferLocalRef frees the JNI local reference after the copy,
				// so repeated reads do not pile up references.
				return global::Android.Runtime.JNIEnv.GetString (_members.StaticFields.GetObjectValue ("TAG.Ljava/lang/String;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// 7 × 24 × 60 × 60 × 1000 = 604,800,000, so the value matches one week counted in
		/// milliseconds. It is a const, so callers embed it at build time.
		/// </summary>
		[global::Android.Runtime.Register ("WEEK")]
		public const int Week = (int) 604800000;

		/// <summary>
		/// One table per Java class holds the class reference and caches the method and field IDs
		/// named by the signature strings below. Every member in this type routes through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solnetra/notification/LocalNotificationReceiver", typeof (LocalNotificationReceiver));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base Java.Lang.Object compares the runtime type against ThresholdType. When this
		/// object is a managed subclass, virtual invokes become nonvirtual calls to the Java
		/// method, so an override that calls base does not loop back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value decides whether this peer takes over
		/// the given JNI reference.
		/// </summary>
		protected LocalNotificationReceiver (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotificationReceiver']/constructor[@name='LocalNotificationReceiver' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe LocalNotificationReceiver () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, as when Java created it
			// first and the runtime is activating this peer. Creating a second Java instance would
			// orphan one of them.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() makes a managed subclass create an instance of its own Java class
			// instead of this base class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set before FinishCreateInstance runs the Java constructor. Any
			// callback made during construction can then map back to this peer.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotificationReceiver']/method[@name='cancelAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("cancelAll", "()V", "")]
		public static unsafe void CancelAll ()
		{
			// The method takes no arguments, so null stands in for the argument array.
			_members.StaticMethods.InvokeVoidMethod ("cancelAll.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotificationReceiver']/method[@name='cancelNotification' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("cancelNotification", "(I)V", "")]
		public static unsafe void CancelNotification (int p0)
		{
			var __args = stackalloc JniArgumentValue [1];
			// An int goes by value, so this slot needs no local reference and no cleanup.
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("cancelNotification.(I)V", __args);
		}

		/// <summary>
		/// The callback delegate is built lazily by the handler below and cached in this static
		/// field, so binding creates it once.
		/// </summary>
		static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		[global::Android.Runtime.Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public override unsafe void OnReceive (global::Android.Content.Context? p0, global::Android.Content.Intent? p1)
		{
			const string __id = "onReceive.(Landroid/content/Context;Landroid/content/Intent;)V";
			var __args = stackalloc JniArgumentValue [2];
			// A null argument becomes a JNI null reference instead of throwing here.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// This dispatches virtually, so a Java subclass override runs. Through the threshold
			// check it becomes nonvirtual when called on a managed subclass.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps both wrappers reachable until the Java call returns, so their handles cannot
			// be released by collection in the middle of the call.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotificationReceiver']/method[@name='scheduleNotification' and count(parameter)=2 and parameter[1][@type='android.os.Bundle'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("scheduleNotification", "(Landroid/os/Bundle;I)I", "")]
		public static unsafe int ScheduleNotification (global::Android.OS.Bundle? p0, int p1)
		{
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// The Java int result is returned unchanged. Only the Bundle needs KeepAlive, because
			// p1 is a plain value.
			var __rm = _members.StaticMethods.InvokeInt32Method ("scheduleNotification.(Landroid/os/Bundle;I)I", __args);
			var __result = __rm;
			global::System.GC.KeepAlive (p0);
			return __result;
		}

		/// <summary>
		/// The runtime finds this handler by the name given in the Register attribute when it binds
		/// the Java onReceive to managed code.
		/// </summary>
		private static  Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
		{
			if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
				cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
			return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		}

		private static  void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves all three references owned by Java. The ! only silences
			// nullable warnings and performs no null check.
			var __this = global::Java.Lang.Object.GetObject<Solnetra.Notification.LocalNotificationReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// This is a virtual call, so a managed override runs. The base implementation in turn
			// calls the Java method.
			__this.OnReceive (p0, p1);
		}
	}
}
