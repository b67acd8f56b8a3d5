/*
 * Exposes the static methods of the Java class com/solnetra/internal/utils/JsonUtils to managed
 * code, passing JSON objects, JSON arrays, bundles, collections, maps and strings across JNI. Each
 * method puts its arguments into a JniArgumentValue buffer on the stack. It then calls the Java
 * method through the shared _members table, using a key made of the method name and its JNI
 * signature. Any returned handle is wrapped as a managed peer. Afterwards the method either
 * deletes the local references it created or keeps argument peers alive until the call has
 * finished. The only managed state these methods share is _members.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Json;

namespace Solnetra.Internal.Utils
{
    [global::Android.Runtime.Register("com/solnetra/internal/utils/JsonUtils", DoNotGenerateAcw = true)]
    public sealed partial class JsonUtils : global::Java.Lang.Object
    {
        /// <summary>
        /// Lookup table for the Java class. It resolves the class reference and caches method IDs
        /// under keys such as "arrayToJson.([Ljava/lang/Object;)Lorg/json/JSONArray;", which is the
        /// method name followed by its JNI signature.
        /// </summary>
        internal static readonly JniPeerMembers? _members = new XAPeerMembers("com/solnetra/internal/utils/JsonUtils",
            typeof(JsonUtils));

        internal static new global::System.IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers? JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
        /// managed type this binding stands for. The runtime compares them with an instance's
        /// actual type when it chooses between virtual and non-virtual calls.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        // constructors

        internal JsonUtils(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // methods

        [global::Android.Runtime.Register("arrayToJson", "([Ljava/lang/Object;)Lorg/json/JSONArray;", "")]
        [global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
        public static unsafe JSONArray? ArrayToJson(Java.Lang.Object[]? p0)
        {
            // Copies the managed array into a new Java Object[] local reference. The Java method
            // receives this copy, not p0 itself.
            var __p0 = JNIEnv.NewArray(p0);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(__p0);
                // The returned local reference goes to GetObject with TransferLocalRef, so the
                // wrapper takes ownership of it and nothing here may delete it. A null Java result
                // becomes null.
                var __rm = _members.StaticMethods.InvokeObjectMethod("arrayToJson.([Ljava/lang/Object;)Lorg/json/JSONArray;", __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Copies the Java array's elements back into p0, so changes the Java method made
                // to the copy appear in the managed array, and then frees the temporary array.
                // This is in finally, so it also runs when the Java call throws.
                if (p0 != null) {
					JNIEnv.CopyArray (__p0, p0);
					JNIEnv.DeleteLocalRef (__p0);
				}
                // Keeps the managed array reachable until the call and the copy-back have both
                // finished.
                global::System.GC.KeepAlive(p0);
            }
        }

        [global::Android.Runtime.Register("bundleToJson", "(Landroid/os/Bundle;)Lorg/json/JSONObject;", "")]
        public static unsafe JSONObject? BundleToJson(global::Android.OS.Bundle? p0)
        {
            const global::System.String __id = "bundleToJson.(Landroid/os/Bundle;)Lorg/json/JSONObject;";
            var __args = stackalloc JniArgumentValue[1];
            // A null Bundle is passed as IntPtr.Zero. Otherwise the peer's existing handle is lent
            // without creating a new reference, which is why nothing is deleted afterwards.
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
            var __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Without KeepAlive, p0 could become unreachable as soon as its Handle was read and be
            // finalized while Java is still using that handle.
            global::System.GC.KeepAlive(p0);
            return __ret;
        }

        [global::Android.Runtime.Register("bundleToJsonWithUserData", "(Landroid/os/Bundle;)Lorg/json/JSONObject;", "")]
        public static unsafe JSONObject? BundleToJsonWithUserData(global::Android.OS.Bundle? p0)
        {
            // Marshalled the same way as BundleToJson; only the Java method named in __id differs.
            const global::System.String __id = "bundleToJsonWithUserData.(Landroid/os/Bundle;)Lorg/json/JSONObject;";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
            var __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            global::System.GC.KeepAlive(p0);
            return __ret;
        }

        [global::Android.Runtime.Register("clearJsonObject", "(Lorg/json/JSONObject;)V", "")]
        public static unsafe void ClearJsonObject(global::Org.Json.JSONObject? p0)
        {
            // This call returns nothing, so the argument's KeepAlive is the only step after the
            // call.
            const global::System.String __id = "clearJsonObject.(Lorg/json/JSONObject;)V";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.StaticMethods.InvokeVoidMethod(__id, __args);
            global::System.GC.KeepAlive(p0);
        }

        [global::Android.Runtime.Register("collectionToJson", "(Ljava/util/Collection;)Lorg/json/JSONArray;", "")]
        public static unsafe JSONArray? CollectionToJson(global::System.Collections.ICollection? p0)
        {
            const global::System.String __id = "collectionToJson.(Ljava/util/Collection;)Lorg/json/JSONArray;";
            // Builds a Java collection local reference from p0. The finally block deletes it
            // whether or not the Java call throws, while the returned JSONArray keeps its own
            // reference.
            var __p0 = JavaCollection.ToLocalJniHandle (p0);
            try {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(__p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
				    JNIEnv.DeleteLocalRef (__p0);
				    global::System.GC.KeepAlive(p0);
            }
	
        }

        [global::Android.Runtime.Register("jsonStringToBundle", "(Ljava/lang/String;)Landroid/os/Bundle;", "")]
        public static unsafe global::Android.OS.Bundle? JsonStringToBundle(global::System.String? p0)
        {
            const global::System.String __id = "jsonStringToBundle.(Ljava/lang/String;)Landroid/os/Bundle;";
            // Creates a Java string local reference for p0. A string is not a peer, so the finally
            // block only deletes this reference and no KeepAlive is needed.
            IntPtr __p0 = JNIEnv.NewString (p0);
            try {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue ( __p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
				    JNIEnv.DeleteLocalRef (__p0);
            }
        }

        [global::Android.Runtime.Register("jsonStringToBundle", "(Ljava/lang/String;Z)Landroid/os/Bundle;", "")]
        public static unsafe global::Android.OS.Bundle? JsonStringToBundle(global::System.String? p0, bool p1)
        {
            // Overload that also passes p1 as a JNI boolean in the second slot. The order of the
            // slots must match the "(Ljava/lang/String;Z)" signature in __id.
            const global::System.String __id = "jsonStringToBundle.(Ljava/lang/String;Z)Landroid/os/Bundle;";
            IntPtr __p0 = JNIEnv.NewString (p0);
            try {
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue ( __p0);
                __args[1] = new JniArgumentValue(p1);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
				JNIEnv.DeleteLocalRef (__p0);
            }
        }

        [global::Android.Runtime.Register("jsonToList", "(Lorg/json/JSONArray;)Ljava/util/List;", "")]
        public static unsafe global::System.Collections.Generic.IList<Java.Lang.Object>? JsonToList(global::Org.Json.JSONArray? p0)
        {
            const global::System.String __id = "jsonToList.(Lorg/json/JSONArray;)Ljava/util/List;";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
            // The Java List is wrapped as a JavaList, an IList whose reads and writes go through
            // JNI to the Java list rather than to a managed copy.
            var __ret = global::Android.Runtime.JavaList<Java.Lang.Object>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            global::System.GC.KeepAlive(p0);
            return __ret;
        }

        [global::Android.Runtime.Register("jsonToMap", "(Lorg/json/JSONObject;)Ljava/util/Map;", "")]
        public static unsafe global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>? JsonToMap(global::Org.Json.JSONObject? p0)
        {
            const global::System.String __id = "jsonToMap.(Lorg/json/JSONObject;)Ljava/util/Map;";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
            // JavaDictionary wraps the returned Java Map in the same way, exposing keys as string
            // and values as Java.Lang.Object.
            var __ret = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            global::System.GC.KeepAlive(p0);
            return __ret;
        }

        [global::Android.Runtime.Register("jsonToMap", "(Lorg/json/JSONObject;Z)Ljava/util/Map;", "")]
        public static unsafe global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>? JsonToMap(global::Org.Json.JSONObject? p0, bool p1)
        {
            // Overload that passes p1 as the boolean second argument. Slot 0 holds the JSONObject
            // and slot 1 holds p1, as in the "(Lorg/json/JSONObject;Z)" signature.
            const global::System.String __id = "jsonToMap.(Lorg/json/JSONObject;Z)Ljava/util/Map;";
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args[1] = new JniArgumentValue(p1);
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
            var __ret = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            global::System.GC.KeepAlive(p0);
            return __ret;
        }

        [global::Android.Runtime.Register("mapToJson", "(Ljava/util/Map;)Lorg/json/JSONObject;", "")]
        public static unsafe global::Org.Json.JSONObject? MapToJson(global::System.Collections.Generic.IDictionary<object, object>? p0)
        {
            const global::System.String __id = "mapToJson.(Ljava/util/Map;)Lorg/json/JSONObject;";
             // Converts p0 into a Java Map local reference, which the finally block deletes after
             // the call.
             var __p0 = JavaDictionary<object, object>.ToLocalJniHandle (p0);
            try {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(__p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
				JNIEnv.DeleteLocalRef (__p0);
				global::System.GC.KeepAlive(p0);
            }
        }

        [global::Android.Runtime.Register("mergeJson", "(Lorg/json/JSONObject;Lorg/json/JSONObject;)V", "")]
        public static unsafe void MergeJson(global::Org.Json.JSONObject? p0, global::Org.Json.JSONObject? p1)
        {
            const global::System.String __id = "mergeJson.(Lorg/json/JSONObject;Lorg/json/JSONObject;)V";
            var __args = stackalloc JniArgumentValue[2];
            // Both JSONObject handles are lent in the order p0, p1, matching the Java signature.
            // Each one is kept alive separately after the call.
            __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            _members.StaticMethods.InvokeVoidMethod(__id, __args);
            global::System.GC.KeepAlive(p0);
            global::System.GC.KeepAlive(p1);
        }
    }
}
