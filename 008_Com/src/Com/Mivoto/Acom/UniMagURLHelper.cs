/*
 * Wraps a Java helper object so managed code can ask it for the latest XML version string and have
 * it download from a URL, with every call forwarded through JNI. A static member table, _members,
 * shared by all instances, resolves the Java class and caches constructor and method IDs by name
 * and signature. The constructor, the property and the method all look members up there. Calls
 * from managed code go out through the InvokeVirtual calls. The static n_ callbacks, reached
 * through the handler delegates named in the Register attributes, carry calls from Java back into
 * managed overrides. Java strings are created and freed around each call, so no local reference
 * outlives it.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Acom {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.acom']/class[@name='uniMagURLHelper']"
	[global::Android.Runtime.Register ("com/mivoto/acom/uniMagURLHelper", DoNotGenerateAcw=true)]
	public class UniMagURLHelper : global::Java.Lang.Object {
		/// <summary>
		/// Every member lookup below depends on this name string matching the Java class exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/uniMagURLHelper", typeof (UniMagURLHelper));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the base class tell whether the live object is
		/// exactly this type or a managed subclass, which decides how virtual Java calls are
		/// dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// the wrapper takes over the JNI reference.
		/// </summary>
		protected UniMagURLHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivoto.acom']/class[@name='uniMagURLHelper']/constructor[@name='uniMagURLHelper' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.uniMag.uniMagReaderMsg']]"
		[Register (".ctor", "(LIDTech/MSR/uniMag/uniMagReaderMsg;)V", "")]
		public unsafe UniMagURLHelper (global::MilaRex.MSR.UniMag.IUniMagReaderMsg p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java-side construction of a managed subclass reaches
			// here, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null reader message is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Creating with GetType() gives a managed subclass its matching Java class.
				// SetHandle then takes the local reference, and FinishCreateInstance runs the Java
				// constructor, so the three steps must stay in this order.
				var __r = _members.InstanceMethods.StartCreateInstance ("(LIDTech/MSR/uniMag/uniMagReaderMsg;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(LIDTech/MSR/uniMag/uniMagReaderMsg;)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_getLastXMLVersion;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built on the first request and cached in cb_getLastXMLVersion, so later
		/// registrations reuse it.
		/// </summary>
		static Delegate GetGetLastXMLVersionHandler ()
		{
			if (cb_getLastXMLVersion == null)
				cb_getLastXMLVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastXMLVersion);
			return cb_getLastXMLVersion;
		}

		static IntPtr n_GetLastXMLVersion (IntPtr jnienv, IntPtr native__this)
		{
			// Java keeps ownership of native__this, hence DoNotTransfer; the managed result goes
			// back to Java as a new Java string.
			global::Com.Mivoto.Acom.UniMagURLHelper __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.UniMagURLHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LastXMLVersion);
		}
#pragma warning restore 0169

		public virtual unsafe string LastXMLVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='uniMagURLHelper']/method[@name='getLastXMLVersion' and count(parameter)=0]"
			[Register ("getLastXMLVersion", "()Ljava/lang/String;", "GetGetLastXMLVersionHandler")]
			get {
				const string __id = "getLastXMLVersion.()Ljava/lang/String;";
			
				// No arguments are passed. TransferLocalRef lets GetString free the returned local
				// reference, and a null Java string comes back as null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_DownloadFromUrl_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDownloadFromUrl_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_DownloadFromUrl_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_DownloadFromUrl_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_DownloadFromUrl_Ljava_lang_String_Ljava_lang_String_);
			return cb_DownloadFromUrl_Ljava_lang_String_Ljava_lang_String_;
		}

		static bool n_DownloadFromUrl_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Mivoto.Acom.UniMagURLHelper __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.UniMagURLHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The arguments belong to the Java caller, so they are read without taking ownership.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DownloadFromUrl (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='uniMagURLHelper']/method[@name='DownloadFromUrl' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("DownloadFromUrl", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetDownloadFromUrl_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool DownloadFromUrl (string p0, string p1)
		{
			const string __id = "DownloadFromUrl.(Ljava/lang/String;Ljava/lang/String;)Z";
			// Both Java strings are made before the try, so the finally can always delete them,
			// even when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The Java boolean result is returned unchanged; what true or false means is
				// decided on the Java side.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
