// Stand-in for the Java side of Xamarin.Android (Java.Lang, Java.Interop, Android.Runtime): there is no
// Java VM here. Every peer gets a handle from an in-process table; calls that would run Java code of a
// bound library (JniPeerMembers) fail with NotSupportedException, as no such class is on the class path.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Runtime;
using Java.Interop;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    public unsafe struct JniArgumentValue
    {
        readonly long value;
        public JniArgumentValue(IntPtr value) { this.value = (long)value; }
        public JniArgumentValue(int value) { this.value = value; }
        public JniArgumentValue(bool value) { this.value = value ? 1 : 0; }
        public override string ToString() => value.ToString();
    }

    public sealed class JniType
    {
        internal JniType(string name) { Name = name; PeerReference = new JniObjectReference(JniHandles.NewHandle(name)); }
        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniPeerInstanceMethods(this);
            StaticMethods = new JniPeerStaticMethods(this);
            StaticFields = new JniPeerStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniPeerInstanceMethods InstanceMethods { get; }
        public JniPeerStaticMethods StaticMethods { get; }
        public JniPeerStaticFields StaticFields { get; }

        internal Exception NoJavaClass(string member) =>
            new NotSupportedException($"{JniPeerTypeName}.{member}: the Java class is not on this stand-in's class path");
    }

    public sealed unsafe class JniPeerInstanceMethods
    {
        readonly JniPeerMembers members;
        internal JniPeerInstanceMethods(JniPeerMembers members) { this.members = members; }

        /// <summary>
        /// This hands out a fresh table handle with no object behind it and ignores the signature
        /// and arguments, where Java.Interop constructs the Java instance.
        /// </summary>
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
            new JniObjectReference(JniHandles.NewHandle(null));
        /// <summary>
        /// The empty body runs no Java constructor, where Java.Interop finishes building the peer
        /// here.
        /// </summary>
        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw members.NoJavaClass(encodedMember);
        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw members.NoJavaClass(encodedMember);
        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw members.NoJavaClass(encodedMember);
        public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw members.NoJavaClass(encodedMember);
        public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw members.NoJavaClass(encodedMember);
        public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw members.NoJavaClass(encodedMember);
    }

    public sealed unsafe class JniPeerStaticMethods
    {
        readonly JniPeerMembers members;
        internal JniPeerStaticMethods(JniPeerMembers members) { this.members = members; }

        public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => throw members.NoJavaClass(encodedMember);
        public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => throw members.NoJavaClass(encodedMember);
        public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => throw members.NoJavaClass(encodedMember);
        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => throw members.NoJavaClass(encodedMember);
    }

    public sealed class JniPeerStaticFields
    {
        readonly JniPeerMembers members;
        internal JniPeerStaticFields(JniPeerMembers members) { this.members = members; }

        public JniObjectReference GetObjectValue(string encodedMember) => throw members.NoJavaClass(encodedMember);
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }
        public string[] TypeParameters { get; }
    }

    public static class JavaObjectExtensions
    {
        /// <summary>
        /// This is a plain C# cast that throws InvalidCastException when the managed type does not
        /// implement TResult; Xamarin.Android checks the Java type and can return a new wrapper of
        /// the requested type.
        /// </summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject =>
            instance == null ? null : (TResult)instance;
    }

    /// <summary>Package-to-type lookups registered by binding libraries.</summary>
    public static class TypeManager
    {
        static readonly ConcurrentDictionary<string, Converter<string, Type>> packages = new ConcurrentDictionary<string, Converter<string, Type>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            for (int i = 0; i < packages.Length; i++)
                TypeManager.packages[packages[i]] = lookups[i];
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            var prefix = javaType + ":";
            return mappings.FirstOrDefault(m => m.StartsWith(prefix, StringComparison.Ordinal))?.Substring(prefix.Length);
        }

        public static Type GetJavaToManagedType(string javaType)
        {
            var slash = javaType.LastIndexOf('/');
            return slash > 0 && packages.TryGetValue(javaType.Substring(0, slash), out var lookup) ? lookup(javaType) : null;
        }
    }

    /// <summary>The handle table that stands in for JNI references.</summary>
    internal static class JniHandles
    {
        static long next;
        static readonly ConcurrentDictionary<IntPtr, object> peers = new ConcurrentDictionary<IntPtr, object>();

        public static IntPtr NewHandle(object peer)
        {
            var handle = new IntPtr(Interlocked.Increment(ref next));
            if (peer != null)
                peers[handle] = peer;
            return handle;
        }

        public static void Set(IntPtr handle, object peer) { if (handle != IntPtr.Zero) peers[handle] = peer; }
        public static object Get(IntPtr handle) => handle != IntPtr.Zero && peers.TryGetValue(handle, out var peer) ? peer : null;
        public static void Delete(IntPtr handle) { if (handle != IntPtr.Zero) peers.TryRemove(handle, out _); }
    }
}

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable
    {
        IntPtr handle;

        public Object() { handle = JniHandles.NewHandle(this); }

        public Object(IntPtr handle, JniHandleOwnership transfer) { SetHandle(handle, transfer); }

        public IntPtr Handle => handle;
        public JniObjectReference PeerReference => new JniObjectReference(handle);
        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            JniHandles.Set(value, this);
        }

        /// <summary>
        /// The transfer argument is ignored, and a handle that is not in the table gives null;
        /// Xamarin.Android creates a managed wrapper for a Java object it has not seen before.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class =>
            JniHandles.Get(handle) as T;

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class =>
            GetObject<T>(handle, transfer);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            JniHandles.Delete(handle);
            handle = IntPtr.Zero;
        }

        /// <summary>
        /// This returns the managed type name; Xamarin.Android's Java.Lang.Object.ToString calls
        /// the Java object's toString().
        /// </summary>
        public override string ToString() => base.ToString();

        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static implicit operator Object(int value) => new Integer(value);
        public static implicit operator Object(bool value) => new Boolean(value);
    }

    public interface ICharSequence : IJavaObject, IEnumerable<char>
    {
        char CharAt(int index);
        int Length();
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? string.Empty; }
        public char CharAt(int index) => value[index];
        public int Length() => value.Length;
        public IEnumerator<char> GetEnumerator() => value.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public override string ToString() => value;
        public override bool Equals(object obj) => obj is String s && s.value == value;
        public override int GetHashCode() => value.GetHashCode();
    }

    public sealed class Integer : Object
    {
        public Integer(int value) { Value = value; }
        public int Value { get; }
        public int IntValue() => Value;
        public override string ToString() => Value.ToString();
    }

    public sealed class Boolean : Object
    {
        public Boolean(bool value) { Value = value; }
        public bool Value { get; }
        public override string ToString() => Value ? "true" : "false";
    }

    public class Throwable : System.Exception
    {
        public Throwable(string message) : base(message) { }
    }
}

namespace Java.IO
{
    public interface ISerializable : Android.Runtime.IJavaObject { }
}

namespace Java.Util
{
    /// <summary>The device locale, from the host's current culture (Java writes "en_US").</summary>
    public sealed class Locale : Java.Lang.Object
    {
        readonly string tag;
        Locale(string tag) { this.tag = tag; }

        public static Locale Default => new Locale(System.Globalization.CultureInfo.CurrentCulture.Name is var name && name.Length > 0 ? name.Replace('-', '_') : "en_US");

        public override string ToString() => tag;
    }
}

namespace Java.Util.Concurrent
{
    /// <summary>Present so the namespace exists; the code imports it without calling into it.</summary>
    public enum TimeUnit { Milliseconds, Seconds }
}

namespace Java.Util.Concurrent.Atomic
{
    /// <summary>Present so the namespace exists; the code imports it without calling into it.</summary>
    public sealed class AtomicInteger : Java.Lang.Object { }
}

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name) { Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
        public bool Conditional { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    /// <summary>Library resource ids need no renumbering here: the app and its libraries share one table.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static class JNIEnv
    {
        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : JniHandles.NewHandle(new Java.Lang.String(text));

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            var value = JniHandles.Get(handle)?.ToString();
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JniHandles.Delete(handle);
            return value;
        }

        public static IntPtr NewArray(Java.Lang.Object[] array) => array == null ? IntPtr.Zero : JniHandles.NewHandle(array.ToArray());

        public static void CopyArray(IntPtr source, Java.Lang.Object[] destination)
        {
            if (JniHandles.Get(source) is Java.Lang.Object[] values)
                Array.Copy(values, destination, Math.Min(values.Length, destination.Length));
        }

        public static void DeleteLocalRef(IntPtr handle) => JniHandles.Delete(handle);

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value?.Handle ?? IntPtr.Zero;
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// The delegate comes back unchanged; Xamarin.Android wraps it so that exceptions are
        /// marshalled across the Java boundary.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public class JavaList<T> : List<T>
    {
        /// <summary>
        /// This returns a copied List, or null for a handle that is not in the table, and ignores
        /// transfer; Xamarin.Android returns a JavaList backed by the Java list, so writes reach
        /// it.
        /// </summary>
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
            JniHandles.Get(handle) is IEnumerable<T> values ? new List<T>(values) : null;
    }

    public class JavaDictionary<K, V> : Dictionary<K, V>
    {
        /// <summary>
        /// This returns a copied Dictionary rather than a JavaDictionary backed by the Java map as
        /// in Xamarin.Android, so changes do not reach the stored object.
        /// </summary>
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
            JniHandles.Get(handle) is IDictionary<K, V> values ? new Dictionary<K, V>(values) : null;

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) =>
            dictionary == null ? IntPtr.Zero : JniHandles.NewHandle(new Dictionary<K, V>(dictionary));
    }

    public static class JavaCollection
    {
        public static IntPtr ToLocalJniHandle(ICollection items) =>
            items == null ? IntPtr.Zero : JniHandles.NewHandle(items.Cast<object>().ToList());
    }

    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject =>
            instance == null ? null : (TResult)instance;
    }
}
