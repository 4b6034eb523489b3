// Stand-in for Android.Runtime of Mono.Android: a handle table plays the JVM (strings, arrays, lists and peers), no Java side answers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) { Name = name; }
		public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues() { }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Hands back the delegate itself, whereas Mono.Android wraps it so that exceptions are
		/// caught before they cross into Java.
		/// </summary>
		public static Delegate CreateDelegate(Delegate dlg) { return dlg; }
	}

	public struct JValue
	{
		readonly long l;
		readonly double d;

		public JValue(bool value) { l = value ? 1 : 0; d = 0; }
		public JValue(sbyte value) { l = value; d = 0; }
		public JValue(int value) { l = value; d = 0; }
		public JValue(double value) { l = 0; d = value; }
		public JValue(IntPtr value) { l = value.ToInt64(); d = 0; }
	}

	// The "JVM": every reference is a number in this table. Strings, arrays and lists keep their value
	// (so what goes in comes back out); peers are looked up weakly; method calls reach nothing.
	public static class JNIEnv
	{
		static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
		static long next = 0x1000;

		internal static IntPtr NewRef(object value)
		{
			lock (refs)
			{
				var h = new IntPtr(++next);
				refs[h] = value;
				return h;
			}
		}

		internal static IntPtr NewPeerHandle()
		{
			return NewRef(null);
		}

		internal static void RegisterPeer(IntPtr handle, Java.Lang.Object peer)
		{
			lock (refs)
				refs[handle] = new WeakReference(peer);
		}

		internal static void UnregisterPeer(IntPtr handle)
		{
			lock (refs)
				refs.Remove(handle);
		}

		static object Get(IntPtr handle)
		{
			lock (refs)
			{
				object v;
				if (handle == IntPtr.Zero || !refs.TryGetValue(handle, out v))
					return null;
				return v is WeakReference w ? w.Target : v;
			}
		}

		internal static object FindPeer(IntPtr handle)
		{
			return Get(handle) as Java.Lang.Object;
		}

		public static IntPtr NewString(string text) { return text == null ? IntPtr.Zero : NewRef(text); }

		public static string GetString(IntPtr handle, JniHandleOwnership transfer) { return Get(handle) as string; }

		public static IntPtr NewArray<T>(T[] array) { return array == null ? IntPtr.Zero : NewRef(array.Clone()); }

		public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
		{
			var stored = Get(handle) as Array;
			if (stored == null)
				return null;
			var copy = Array.CreateInstance(elementType, stored.Length);
			Array.Copy(stored, copy, stored.Length);
			return copy;
		}

		public static void CopyArray<T>(T[] source, IntPtr destination)
		{
			if (source != null && Get(destination) is Array a)
				Array.Copy(source, a, Math.Min(source.Length, a.Length));
		}

		public static void CopyArray<T>(IntPtr source, T[] destination)
		{
			if (destination != null && Get(source) is Array a)
				Array.Copy(a, destination, Math.Min(destination.Length, a.Length));
		}

		public static IntPtr ToLocalJniHandle(IJavaObject value) { return value == null ? IntPtr.Zero : value.Handle; }

		/// <summary>
		/// Removes only stored strings, arrays, lists and other values; registered peers and bare
		/// peer handles stay in the table.
		/// </summary>
		public static void DeleteLocalRef(IntPtr handle)
		{
			lock (refs)
			{
				object v;
				if (refs.TryGetValue(handle, out v) && !(v is WeakReference) && v != null)
					refs.Remove(handle);
			}
		}

		/// <summary>
		/// Gives back the same handle, and DeleteGlobalRef does nothing, unlike JNI, which makes
		/// and frees a separate global reference.
		/// </summary>
		public static IntPtr NewGlobalRef(IntPtr handle) { return handle; }

		public static void DeleteGlobalRef(IntPtr handle) { }

		public static IntPtr GetObjectClass(IntPtr handle) { return NewRef(Get(handle)?.GetType()); }

		/// <summary>
		/// Answers true for any handle and class, where JNI tests the object's actual class.
		/// </summary>
		public static bool IsInstanceOf(IntPtr handle, IntPtr klass) { return true; }

		public static string GetClassNameFromInstance(IntPtr handle) { return GetJniName(Get(handle)?.GetType()); }

		public static string GetJniName(Type type)
		{
			if (type == null)
				return null;
			var reg = (RegisterAttribute) Attribute.GetCustomAttribute(type, typeof(RegisterAttribute), false);
			return reg != null ? reg.Name : type.FullName.Replace('.', '/');
		}

		public static IntPtr GetMethodID(IntPtr klass, string name, string signature) { return NewRef(name + signature); }

		public static IntPtr GetFieldID(IntPtr klass, string name, string signature) { return NewRef(name + signature); }

		public static IntPtr GetStaticFieldID(IntPtr klass, string name, string signature) { return NewRef(name + signature); }

		/// <summary>
		/// Field reads give a zero handle and SetField stores nothing, unlike JNI.
		/// </summary>
		public static IntPtr GetObjectField(IntPtr instance, IntPtr fieldId) { return IntPtr.Zero; }

		public static IntPtr GetStaticObjectField(IntPtr klass, IntPtr fieldId) { return IntPtr.Zero; }

		public static void SetField(IntPtr instance, IntPtr fieldId, IntPtr value) { }

		public static void CallVoidMethod(IntPtr instance, IntPtr methodId) { }

		public static unsafe void CallVoidMethod(IntPtr instance, IntPtr methodId, JValue* args) { }

		/// <summary>
		/// Returns true without calling anything, where JNI would run the Java method and return
		/// its result.
		/// </summary>
		public static bool CallBooleanMethod(IntPtr instance, IntPtr methodId) { return true; }

		public static unsafe bool CallBooleanMethod(IntPtr instance, IntPtr methodId, JValue* args) { return true; }

		internal static object Value(IntPtr handle) { return Get(handle); }
	}

	public static class JavaList
	{
		public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) { return JNIEnv.Value(handle) as IList; }
		public static IntPtr ToLocalJniHandle(IList items) { return items == null ? IntPtr.Zero : JNIEnv.NewRef(items); }
	}

	public static class JavaList<T>
	{
		public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) { return JNIEnv.Value(handle) as IList<T>; }
		public static IntPtr ToLocalJniHandle(IList<T> items) { return items == null ? IntPtr.Zero : JNIEnv.NewRef(items); }
	}

	public static class JavaArray<T>
	{
		public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) { return (JNIEnv.Value(handle) as IEnumerable<T>)?.ToList(); }
		public static IntPtr ToLocalJniHandle(IList<T> items) { return items == null ? IntPtr.Zero : JNIEnv.NewRef(items.ToArray()); }
	}
}
