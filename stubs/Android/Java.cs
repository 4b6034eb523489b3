// Stand-in for the Java side of Mono.Android (Java.Lang, Java.IO, Java.Interop, Org.Xml.Sax.Helpers): peers live in JNIEnv's handle table, no JVM.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		IntPtr handle;

		public Object()
		{
			// Takes a fresh handle from the JNIEnv table and registers itself as its peer; unlike
			// Mono.Android, no Java instance is created behind it.
			SetHandle(JNIEnv.NewPeerHandle(), JniHandleOwnership.TransferLocalRef);
		}

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle(handle, transfer);
		}

		public IntPtr Handle { get { return handle; } }

		public JniObjectReference PeerReference { get { return new JniObjectReference(handle); } }

		public virtual JniPeerMembers JniPeerMembers { get { return null; } }

		protected virtual IntPtr ThresholdClass { get { return IntPtr.Zero; } }

		protected virtual Type ThresholdType { get { return GetType(); } }

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			if (value != IntPtr.Zero)
				JNIEnv.RegisterPeer(value, this);
		}

		/// <summary>
		/// Only looks up a peer already registered under the handle and ignores transfer, so an
		/// unknown handle gives null, whereas Mono.Android creates a wrapper of type T for it.
		/// </summary>
		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return JNIEnv.FindPeer(handle) as T;
		}

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return GetObject<T>(handle, transfer);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (handle != IntPtr.Zero)
				JNIEnv.UnregisterPeer(handle);
			handle = IntPtr.Zero;
		}
	}

	public abstract class Enum : Object
	{
		protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	public sealed class Integer : Object
	{
	}

	public interface IRunnable : IJavaObject
	{
		void Run();
	}

	public interface ICloneable : IJavaObject
	{
	}

	public class Runnable : Object, IRunnable
	{
		readonly Action action;

		public Runnable(Action handler)
		{
			action = handler;
		}

		public void Run()
		{
			action?.Invoke();
		}
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File(string path)
		{
			AbsolutePath = System.IO.Path.GetFullPath(path);
		}

		public string AbsolutePath { get; }
	}
}

namespace Java.Interop
{
	public interface IJavaPeerable
	{
		JniObjectReference PeerReference { get; }
	}

	public struct JniObjectReference
	{
		public JniObjectReference(IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	// An argument of a call into Java; the stand-in keeps the value but no Java side reads it.
	public struct JniArgumentValue
	{
		readonly long l;
		readonly double d;

		public JniArgumentValue(bool value) { l = value ? 1 : 0; d = 0; }
		public JniArgumentValue(sbyte value) { l = value; d = 0; }
		public JniArgumentValue(short value) { l = value; d = 0; }
		public JniArgumentValue(int value) { l = value; d = 0; }
		public JniArgumentValue(double value) { l = 0; d = value; }
		public JniArgumentValue(IntPtr value) { l = value.ToInt64(); d = 0; }
	}

	public sealed class JniType
	{
		internal JniType(string name)
		{
			Name = name;
			PeerReference = new JniObjectReference(JNIEnv.NewRef(this));
		}

		public string Name { get; }

		public JniObjectReference PeerReference { get; }
	}

	// Member access of a bound Java class. Without a JVM, constructors create a fresh peer handle,
	// a boolean call answers true (the call succeeded) and every other call or field answers its default.
	public class JniPeerMembers
	{
		// The void and boolean calls asked of the Java side (a device SDK), "name.(signature)", oldest first.
		public static readonly List<string> Calls = new List<string>();

		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType(jniPeerTypeName);
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods();
			InstanceFields = new JniInstanceFields();
			StaticMethods = new JniStaticMethods();
			StaticFields = new JniStaticFields();
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }

		public sealed unsafe class JniInstanceMethods
		{
			public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				return new JniObjectReference(JNIEnv.NewPeerHandle());
			}

			public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }
			public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { lock (Calls) Calls.Add(encodedMember); }
			public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { lock (Calls) Calls.Add(encodedMember); return true; }
			public sbyte InvokeVirtualSByteMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return 0; }
			public short InvokeVirtualInt16Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return 0; }
			public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return 0; }
			public double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return 0; }
			public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default(JniObjectReference); }
			public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return default(JniObjectReference); }
		}

		/// <summary>
		/// Getters give false, zero or a null reference, and setters store nothing, unlike
		/// Mono.Android, where these read and write the Java object's fields.
		/// </summary>
		public sealed class JniInstanceFields
		{
			public bool GetBooleanValue(string encodedMember, IJavaPeerable self) { return false; }
			public int GetInt32Value(string encodedMember, IJavaPeerable self) { return 0; }
			public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) { return default(JniObjectReference); }
			public void SetValue(string encodedMember, IJavaPeerable self, bool value) { }
			public void SetValue(string encodedMember, IJavaPeerable self, int value) { }
			public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) { }
		}

		public sealed unsafe class JniStaticMethods
		{
			public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) { return default(JniObjectReference); }
		}

		public sealed class JniStaticFields
		{
			public JniObjectReference GetObjectValue(string encodedMember) { return default(JniObjectReference); }
		}
	}
}

namespace Org.Xml.Sax.Helpers
{
	public class DefaultHandler : Java.Lang.Object
	{
		protected DefaultHandler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}
