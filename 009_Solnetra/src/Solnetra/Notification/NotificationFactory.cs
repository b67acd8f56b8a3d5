/*
 * Binds an abstract Java class whose subclasses build Android notifications from push messages. A
 * managed subclass must implement OnGenerateNotification and may override AddChannel, ChannelName,
 * ChannelDescription and GetNotificationIntent. Each of these has a connector, so when Java calls
 * one, its n_ callback finds the managed peer, runs the override and returns the result to Java as
 * a new JNI local reference. The protected helpers AddCancel, AddLED, AddSound, AddVibration,
 * ApplicationContext and the HTML content methods have no connector and call the Java code
 * nonvirtually. NotificationFactoryInvoker stands in when a Java instance of unknown concrete type
 * must be wrapped, and forwards OnGenerateNotification to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Notification {
	/// <summary>
	/// <para>Class- template for creating notification for push in application.</para>
	/// </summary>
	/// <java-name>
	/// com/solnetra/notification/NotificationFactory
	/// </java-name>
	[global::Android.Runtime.Register ("com/solnetra/notification/NotificationFactory", DoNotGenerateAcw=true)]
	public abstract class NotificationFactory : global::Java.Lang.Object {
		/// <summary>
		/// Per-class table shared by every member here. The invoker below hides it with a table of
		/// its own.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solnetra/notification/NotificationFactory", typeof (NotificationFactory));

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
		/// Wraps an existing Java object. It is used by the runtime and by
		/// NotificationFactoryInvoker.
		/// </summary>
		protected NotificationFactory (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.notification']/class[@name='NotificationFactory']/constructor[@name='NotificationFactory' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe NotificationFactory () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached, such as during activation
			// from Java.
			if (Handle != IntPtr.Zero)
				return;

			// The class is abstract, so GetType() is always a concrete managed subclass, and the
			// Java object created is of that subclass's Java type.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Protected, so only subclasses can read it, for example while building a notification.
		/// Each read asks Java and wraps the returned Context, taking over its local reference.
		/// </summary>
		protected unsafe global::Android.Content.Context? ApplicationContext {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='NotificationFactory']/method[@name='getApplicationContext' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getApplicationContext", "()Landroid/content/Context;", "GetGetApplicationContextHandler")]
			get {
				const string __id = "getApplicationContext.()Landroid/content/Context;";
				try {
					// Called nonvirtually. There is no connector, so Java never routes this call
					// to managed code and a managed override could not take effect anyway.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='NotificationFactory']/method[@name='addCancel' and count(parameter)=1 and parameter[1][@type='android.app.Notification']]"
		[global::Android.Runtime.Register ("addCancel", "(Landroid/app/Notification;)V", "")]
		protected unsafe void AddCancel (global::Android.App.Notification? p0)
		{
			const string __id = "addCancel.(Landroid/app/Notification;)V";
			var __args = stackalloc JniArgumentValue [1];
			// A null notification is sent to Java as a null reference instead of failing on the
			// managed side.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				// Nonvirtual, like the other protected helpers that lack a connector.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java's addChannel callback, created once by the handler below.
		/// </summary>
		static Delegate cb_addChannel_Lcom_solnetra_notification_PushMessage_;
#pragma warning disable 0169
		static Delegate GetAddChannel_Lcom_solnetra_notification_PushMessage_Handler ()
		{
			if (cb_addChannel_Lcom_solnetra_notification_PushMessage_ == null)
				cb_addChannel_Lcom_solnetra_notification_PushMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddChannel_Lcom_solnetra_notification_PushMessage_);
			return cb_addChannel_Lcom_solnetra_notification_PushMessage_;
		}

		/// <summary>
		/// Java's entry for addChannel. It resolves the factory and the message without taking over
		/// their references, then calls the virtual AddChannel.
		/// </summary>
		static IntPtr n_AddChannel_Lcom_solnetra_notification_PushMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Solnetra.Notification.NotificationFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Solnetra.Notification.PushMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The returned string becomes a new Java string local reference. Java receives it as
			// the method's return value and manages it from then on.
			IntPtr __ret = JNIEnv.NewString (__this.AddChannel (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='NotificationFactory']/method[@name='addChannel' and count(parameter)=1 and parameter[1][@type='com.solnetra.notification.PushMessage']]"
		[global::Android.Runtime.Register ("addChannel", "(Lcom/solnetra/notification/PushMessage;)Ljava/lang/String;", "GetAddChannel_Lcom_solnetra_notification_PushMessage_Handler")]
		protected virtual unsafe string AddChannel (global::Solnetra.Notification.PushMessage? p0)
		{
			const string __id = "addChannel.(Lcom/solnetra/notification/PushMessage;)Ljava/lang/String;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			try {
				// This dispatches virtually, so a Java override of addChannel runs. When a managed
				// subclass calls base, the threshold check makes the call nonvirtual and avoids
				// recursion.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef frees the local reference to the returned string once it has
				// been copied into managed memory.
				return JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='NotificationFactory']/method[@name='addLED' and count(parameter)=4 and parameter[1][@type='android.app.Notification'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("addLED", "(Landroid/app/Notification;Ljava/lang/Integer;II)V", "")]
		protected unsafe void AddLED (global::Android.App.Notification? p0, global::Java.Lang.Integer? p1, int p2, int p3)
		{
			const string __id = "addLED.(Landroid/app/Notification;Ljava/lang/Integer;II)V";
			// Four slots: the notification, a boxed Integer that may be null, and two ints passed
			// by value.
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// java.lang.Integer is an object type, so a null p1 reaches Java as null rather than
			// as zero.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='NotificationFactory']/method[@name='addSound' and count(parameter)=2 and parameter[1][@type='android.app.Notification'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("addSound", "(Landroid/app/Notification;Ljava/lang/String;)V", "")]
		protected unsafe void AddSound (global::Android.App.Notification? p0, string? p1)
		{
			const string __id = "addSound.(Landroid/app/Notification;Ljava/lang/String;)V";

			// The managed string becomes a Java string local reference that must be released. The
			// finally block below does that even if the Java call throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (native_p1);
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the reference only after the call keeps the string valid for the whole
				// time Java reads it.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='NotificationFactory']/method[@name='addVibration' and count(parameter)=2 and parameter[1][@type='android.app.Notification'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("addVibration", "(Landroid/app/Notification;Z)V", "")]
		protected unsafe void AddVibration (global::Android.App.Notification? p0, bool p1)
		{
			const string __id = "addVibration.(Landroid/app/Notification;Z)V";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// A bool maps directly to a JNI boolean and needs no cleanup.
			__args [1] = new JniArgumentValue (p1);
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java's channelDescription callback.
		/// </summary>
		static Delegate cb_channelDescription_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetChannelDescription_Ljava_lang_String_Handler ()
		{
			if (cb_channelDescription_Ljava_lang_String_ == null)
				cb_channelDescription_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ChannelDescription_Ljava_lang_String_);
			return cb_channelDescription_Ljava_lang_String_;
		}

		static IntPtr n_ChannelDescription_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Solnetra.Notification.NotificationFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The Java string argument is copied into a managed string without taking over its
			// reference, which stays Java's to free.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The override's result is turned into a new Java string and returned to Java.
			IntPtr __ret = JNIEnv.NewString (__this.ChannelDescription (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='NotificationFactory']/method[@name='channelDescription' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("channelDescription", "(Ljava/lang/String;)Ljava/lang/String;", "GetChannelDescription_Ljava_lang_String_Handler")]
		public virtual unsafe string? ChannelDescription (string? p0)
		{
			const string __id = "channelDescription.(Ljava/lang/String;)Ljava/lang/String;";

			// The argument is converted to a Java string and released in the finally block, so a
			// Java exception does not leak the reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				// Virtual, so a Java override runs. When Java calls channelDescription on a
				// managed subclass, the connector routes it to the managed override instead.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the result has been copied, so freeing the argument cannot affect the
				// returned value.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java's channelName callback.
		/// </summary>
		static Delegate cb_channelName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetChannelName_Ljava_lang_String_Handler ()
		{
			if (cb_channelName_Ljava_lang_String_ == null)
				cb_channelName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ChannelName_Ljava_lang_String_);
			return cb_channelName_Ljava_lang_String_;
		}

		static IntPtr n_ChannelName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Solnetra.Notification.NotificationFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Same argument handling as the channelDescription callback: the string is copied and
			// its reference is left with Java.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// A new Java string holding the override's result becomes the return value.
			IntPtr __ret = JNIEnv.NewString (__this.ChannelName (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='NotificationFactory']/method[@name='channelName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("channelName", "(Ljava/lang/String;)Ljava/lang/String;", "GetChannelName_Ljava_lang_String_Handler")]
		public virtual unsafe string? ChannelName (string? p0)
		{
			const string __id = "channelName.(Ljava/lang/String;)Ljava/lang/String;";

			// Created before the call and deleted in the finally block, matching
			// ChannelDescription.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				// Virtual dispatch, with the same threshold rule as the other overridable members.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='NotificationFactory']/method[@name='getContentFromHtml' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getContentFromHtml", "(Ljava/lang/String;)Ljava/lang/CharSequence;", "")]
		protected unsafe global::Java.Lang.ICharSequence? GetContentFromHtmlFormatted (string? p0)
		{
			// Binds the Java method getContentFromHtml under a different managed name, which
			// leaves GetContentFromHtml free for the plain-string wrapper below.
			const string __id = "getContentFromHtml.(Ljava/lang/String;)Ljava/lang/CharSequence;";

			IntPtr native_p0 = JNIEnv.NewString (p0);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The CharSequence result is wrapped through its interface, and the wrapper takes
				// over the local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed whether the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		protected string GetContentFromHtml (string? p0)
		{
			// ToString flattens the Java CharSequence into a managed string. If Java returns null,
			// the ?. yields null.
			return GetContentFromHtmlFormatted (p0)?.ToString ();
		}

		/// <summary>
		/// Cached delegate for Java's getNotificationIntent callback.
		/// </summary>
		static Delegate cb_getNotificationIntent_Lcom_solnetra_notification_PushMessage_;
#pragma warning disable 0169
		static Delegate GetGetNotificationIntent_Lcom_solnetra_notification_PushMessage_Handler ()
		{
			if (cb_getNotificationIntent_Lcom_solnetra_notification_PushMessage_ == null)
				cb_getNotificationIntent_Lcom_solnetra_notification_PushMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetNotificationIntent_Lcom_solnetra_notification_PushMessage_);
			return cb_getNotificationIntent_Lcom_solnetra_notification_PushMessage_;
		}

		static IntPtr n_GetNotificationIntent_Lcom_solnetra_notification_PushMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Solnetra.Notification.NotificationFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The PushMessage peer is looked up without taking over Java's reference to it.
			var p0 = global::Java.Lang.Object.GetObject<Solnetra.Notification.PushMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the Intent from the override,
			// or a null reference when the override returns null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetNotificationIntent (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='NotificationFactory']/method[@name='getNotificationIntent' and count(parameter)=1 and parameter[1][@type='com.solnetra.notification.PushMessage']]"
		[global::Android.Runtime.Register ("getNotificationIntent", "(Lcom/solnetra/notification/PushMessage;)Landroid/content/Intent;", "GetGetNotificationIntent_Lcom_solnetra_notification_PushMessage_Handler")]
		public virtual unsafe global::Android.Content.Intent? GetNotificationIntent (global::Solnetra.Notification.PushMessage? p0)
		{
			const string __id = "getNotificationIntent.(Lcom/solnetra/notification/PushMessage;)Landroid/content/Intent;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			try {
				// Virtual dispatch, so a Java override supplies the Intent. The returned local
				// reference is taken over by the managed wrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java's onGenerateNotification callback, the one member every managed
		/// subclass must supply.
		/// </summary>
		static Delegate cb_onGenerateNotification_Lcom_solnetra_notification_PushMessage_;
#pragma warning disable 0169
		static Delegate GetOnGenerateNotification_Lcom_solnetra_notification_PushMessage_Handler ()
		{
			if (cb_onGenerateNotification_Lcom_solnetra_notification_PushMessage_ == null)
				cb_onGenerateNotification_Lcom_solnetra_notification_PushMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnGenerateNotification_Lcom_solnetra_notification_PushMessage_);
			return cb_onGenerateNotification_Lcom_solnetra_notification_PushMessage_;
		}

		static IntPtr n_OnGenerateNotification_Lcom_solnetra_notification_PushMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Solnetra.Notification.NotificationFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Solnetra.Notification.PushMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The Notification built by the managed implementation is returned to Java as a fresh
			// local reference, or as null if the implementation returns null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnGenerateNotification (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='NotificationFactory']/method[@name='onGenerateNotification' and count(parameter)=1 and parameter[1][@type='com.solnetra.notification.PushMessage']]"
		[global::Android.Runtime.Register ("onGenerateNotification", "(Lcom/solnetra/notification/PushMessage;)Landroid/app/Notification;", "GetOnGenerateNotification_Lcom_solnetra_notification_PushMessage_Handler")]
		public abstract global::Android.App.Notification? OnGenerateNotification (global::Solnetra.Notification.PushMessage? p0);
	}

	/// <summary>
	/// <para>Class- template for creating notification for push in application.</para>
	/// </summary>
	/// <java-name>
	/// com/solnetra/notification/NotificationFactory
	/// </java-name>
	[global::Android.Runtime.Register ("com/solnetra/notification/NotificationFactory", DoNotGenerateAcw=true)]
	internal class NotificationFactoryInvoker : NotificationFactory {
		/// <summary>
		/// A plain JniPeerMembers keyed to the invoker type, hiding the base table.
		/// </summary>
		internal static readonly new global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/solnetra/notification/NotificationFactory", typeof (NotificationFactoryInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This returns the invoker type, which equals the runtime type. Inherited virtual calls
		/// therefore stay virtual and reach the wrapped Java object's real overrides instead of
		/// becoming nonvirtual.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Public so the runtime can wrap a Java handle as the abstract type when no managed
		/// subclass owns the object.
		/// </summary>
		public NotificationFactoryInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='NotificationFactory']/method[@name='onGenerateNotification' and count(parameter)=1 and parameter[1][@type='com.solnetra.notification.PushMessage']]"
		[global::Android.Runtime.Register ("onGenerateNotification", "(Lcom/solnetra/notification/PushMessage;)Landroid/app/Notification;", "GetOnGenerateNotification_Lcom_solnetra_notification_PushMessage_Handler")]
		public override unsafe global::Android.App.Notification? OnGenerateNotification (global::Solnetra.Notification.PushMessage? p0)
		{
			const string __id = "onGenerateNotification.(Lcom/solnetra/notification/PushMessage;)Landroid/app/Notification;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			// The Java abstract class has no body here to call nonvirtually, so the call always
			// dispatches to the Java object's implementation.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// The wrapper takes over the returned local reference.
			var __result = global::Java.Lang.Object.GetObject<global::Android.App.Notification> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Keeps the message wrapper alive until Java has finished using its handle.
			global::System.GC.KeepAlive (p0);
			return __result;
		}
	}
}
