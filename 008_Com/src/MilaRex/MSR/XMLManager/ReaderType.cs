/*
 * Exposes a Java enum to managed code as a sealed peer class. Each static property reads one
 * static field of the Java class and wraps the returned reference in a managed object. ValueOf and
 * Values call the enum's static valueOf and values methods the same way. Every lookup goes through
 * the shared _members table, which ties the Java class name to this managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace MilaRex.MSR.XMLManager {

	/// <summary>
	/// DoNotGenerateAcw stops the build from generating a Java callable wrapper, because the Java
	/// class already exists and is only being bound.
	/// </summary>
	[global::Android.Runtime.Register ("MilaRex/MSR/XMLManager/ReaderType", DoNotGenerateAcw=true)]
	public sealed class ReaderType : global::Java.Lang.Enum {


		[global::Android.Runtime.Register ("SHUTTLE")]
		public static global::MilaRex.MSR.XMLManager.ReaderType Shuttle {
			get {
				// The id joins the field name and its JNI type signature after the dot, and the
				// lookup needs both to match the Java field. The other constant properties follow
				// this same pattern.
				const string __id = "SHUTTLE.LIDTech/MSR/XMLManager/ReaderType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef gives the wrapper ownership of the local reference that the
				// field read returned, so the caller has nothing to release.
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ReaderType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("UM")]
		public static global::MilaRex.MSR.XMLManager.ReaderType Um {
			get {
				const string __id = "UM.LIDTech/MSR/XMLManager/ReaderType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ReaderType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("UM_II")]
		public static global::MilaRex.MSR.XMLManager.ReaderType UmIi {
			get {
				const string __id = "UM_II.LIDTech/MSR/XMLManager/ReaderType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ReaderType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("UM_OR_PRO")]
		public static global::MilaRex.MSR.XMLManager.ReaderType UmOrPro {
			get {
				const string __id = "UM_OR_PRO.LIDTech/MSR/XMLManager/ReaderType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ReaderType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("UM_PRO")]
		public static global::MilaRex.MSR.XMLManager.ReaderType UmPro {
			get {
				const string __id = "UM_PRO.LIDTech/MSR/XMLManager/ReaderType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ReaderType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("UNIJACK")]
		public static global::MilaRex.MSR.XMLManager.ReaderType Unijack {
			get {
				const string __id = "UNIJACK.LIDTech/MSR/XMLManager/ReaderType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ReaderType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("UNKNOWN")]
		public static global::MilaRex.MSR.XMLManager.ReaderType Unknown {
			get {
				const string __id = "UNKNOWN.LIDTech/MSR/XMLManager/ReaderType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ReaderType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the raw JNI class handle from the shared member table, the same handle that
		/// ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding level stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java reference, and transfer
		/// decides whether the new wrapper takes ownership of that reference.
		/// </summary>
		internal ReaderType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This is created once per type, and every property and method above reads through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("MilaRex/MSR/XMLManager/ReaderType", typeof (ReaderType));

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)LIDTech/MSR/XMLManager/ReaderType;", "")]
		public static unsafe global::MilaRex.MSR.XMLManager.ReaderType ValueOf (string p0)
		{
			// Converts the managed string into a Java string local reference, which the finally
			// block deletes even if the call throws.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString ((string)p0);
			try {
				// Reserves one argument slot on the stack, matching the single String parameter in
				// the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's Enum.valueOf throws for a name that matches none of the constants.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)LIDTech/MSR/XMLManager/ReaderType;", __args);
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ReaderType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("values", "()[LIDTech/MSR/XMLManager/ReaderType;", "")]
		public static unsafe global::MilaRex.MSR.XMLManager.ReaderType[] Values ()
		{
			// values() takes no arguments, so null is passed. GetArray copies the returned Java
			// array into a managed array of wrappers and takes ownership of the array reference.
			return (global::MilaRex.MSR.XMLManager.ReaderType[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[LIDTech/MSR/XMLManager/ReaderType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::MilaRex.MSR.XMLManager.ReaderType));
		}

	}
}
