/*
 * Wraps a Java SDK-tools object for .NET. Each SDK member forwards to the Java method named in its
 * Register attribute through _members.InstanceMethods, and each static n_ method handles the
 * reverse direction, when Java invokes that member on a managed object. The members set a plain or
 * encrypted firmware file, attach a reader, report the file's block count and CRC, request a
 * challenge and its required response length, power the reader and send firmware bytes. The public
 * constructor builds a new Java object from a message callback and an Android Context, while the
 * protected one adopts an existing handle. Strings and arrays sent to Java become per-call local
 * references that are deleted after the call.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Java.Interop;
using Android.Runtime;
using MilaRex.MSR.UniMag.UniMagTools;
using MilaRex.MSR;

namespace MilaRex.MSR.UniMag.UniMagTools {
	// Metadata.xml XPath class reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/class[@name='uniMagSDKTools']"
	[global::Android.Runtime.Register ("MilaRex/MSR/uniMag/UniMagTools/uniMagSDKTools", DoNotGenerateAcw=true)]
	public class UniMagSDKTools : global::Java.Lang.Object {

		/// <summary>
		/// Binds this type to its Java class name. class_ref and ThresholdClass both read the class
		/// handle from here, so this type holds no class reference of its own to release.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("MilaRex/MSR/uniMag/UniMagTools/uniMagSDKTools", typeof (UniMagSDKTools));

		/// <summary>
		/// The new modifier hides the inherited member of the same name. This one is static and
		/// shared by all instances.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Adopts a Java object that already exists; the transfer argument decides whether this
		/// wrapper takes over the reference.
		/// </summary>
		protected UniMagSDKTools (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/class[@name='uniMagSDKTools']/constructor[@name='uniMagSDKTools' and count(parameter)=2 and parameter[1][@type='MilaRex.MSR.uniMag.UniMagTools.uniMagReaderToolsMsg'] and parameter[2][@type='android.content.Context']]"
		[Register (".ctor", "(LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;Landroid/content/Context;)V", "")]
		public unsafe UniMagSDKTools (global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg p0, global::Android.Content.Context p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was passed IntPtr.Zero, so Handle is already set here only if
			// this object was bound to a Java instance before this body ran. In that case no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null callback or context is not rejected; it goes to Java as a null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// StartCreateInstance allocates the Java object for this.GetType(), so a managed
			// subclass gets an instance of its own peer class. SetHandle adopts the returned local
			// reference, and FinishCreateInstance then runs the Java constructor with both
			// arguments. The handle is set first so the Java object is already tied to this
			// wrapper when that constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("(LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;Landroid/content/Context;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;Landroid/content/Context;)V", this, __args);
		}

		/// <summary>
		/// The delegate is created on the first request and reused for all later ones.
		/// </summary>
		static Delegate cb_getBINFileBlockNumber;
#pragma warning disable 0169
		static Delegate GetGetBINFileBlockNumberHandler ()
		{
			if (cb_getBINFileBlockNumber == null)
				cb_getBINFileBlockNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBINFileBlockNumber);
			return cb_getBINFileBlockNumber;
		}

		/// <summary>
		/// Java-to-managed entry for getBINFileBlockNumber. It finds the existing wrapper without
		/// taking ownership and returns the value of the managed property, which a subclass may
		/// override.
		/// </summary>
		static int n_GetBINFileBlockNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BINFileBlockNumber;
		}
#pragma warning restore 0169

		public virtual unsafe int BINFileBlockNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/class[@name='uniMagSDKTools']/method[@name='getBINFileBlockNumber' and count(parameter)=0]"
			[Register ("getBINFileBlockNumber", "()I", "GetGetBINFileBlockNumberHandler")]
			get {
				// The id joins the Java method name and its JNI signature ("()I" means no
				// arguments and an int result). The call is virtual, so it dispatches to the Java
				// object's actual class.
				const string __id = "getBINFileBlockNumber.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate cb_getCRCOfBinFile;
#pragma warning disable 0169
		static Delegate GetGetCRCOfBinFileHandler ()
		{
			if (cb_getCRCOfBinFile == null)
				cb_getCRCOfBinFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCRCOfBinFile);
			return cb_getCRCOfBinFile;
		}

		static IntPtr n_GetCRCOfBinFile (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Integer is handed back to Java as a new local JNI reference.
			return JNIEnv.ToLocalJniHandle (__this.CRCOfBinFile);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java return type is the boxed Integer, not int, so the result can be null. GetObject
		/// takes ownership of the returned local reference through TransferLocalRef.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer CRCOfBinFile {
			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/class[@name='uniMagSDKTools']/method[@name='getCRCOfBinFile' and count(parameter)=0]"
			[Register ("getCRCOfBinFile", "()Ljava/lang/Integer;", "GetGetCRCOfBinFileHandler")]
			get {
				const string __id = "getCRCOfBinFile.()Ljava/lang/Integer;";
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getChallenge;
#pragma warning disable 0169
		static Delegate GetGetChallengeHandler ()
		{
			if (cb_getChallenge == null)
				cb_getChallenge = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetChallenge);
			return cb_getChallenge;
		}

		static bool n_GetChallenge (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Challenge;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read of this property makes a fresh call to Java getChallenge; nothing is cached,
		/// and the boolean is exactly what the Java method returns.
		/// </summary>
		public virtual unsafe bool Challenge {
			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/class[@name='uniMagSDKTools']/method[@name='getChallenge' and count(parameter)=0]"
			[Register ("getChallenge", "()Z", "GetGetChallengeHandler")]
			get {
				const string __id = "getChallenge.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_getRequiredChallengeResponseLength;
#pragma warning disable 0169
		static Delegate GetGetRequiredChallengeResponseLengthHandler ()
		{
			if (cb_getRequiredChallengeResponseLength == null)
				cb_getRequiredChallengeResponseLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRequiredChallengeResponseLength);
			return cb_getRequiredChallengeResponseLength;
		}

		static int n_GetRequiredChallengeResponseLength (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RequiredChallengeResponseLength;
		}
#pragma warning restore 0169

		public virtual unsafe int RequiredChallengeResponseLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/class[@name='uniMagSDKTools']/method[@name='getRequiredChallengeResponseLength' and count(parameter)=0]"
			[Register ("getRequiredChallengeResponseLength", "()I", "GetGetRequiredChallengeResponseLengthHandler")]
			get {
				// Same int-returning pattern as BINFileBlockNumber, with no arguments passed.
				const string __id = "getRequiredChallengeResponseLength.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate cb_getSDKToolProxy;
#pragma warning disable 0169
		static Delegate GetGetSDKToolProxyHandler ()
		{
			if (cb_getSDKToolProxy == null)
				cb_getSDKToolProxy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSDKToolProxy);
			return cb_getSDKToolProxy;
		}

		static IntPtr n_GetSDKToolProxy (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SDKToolProxy);
		}
#pragma warning restore 0169

		/// <summary>
		/// The returned Java object is wrapped as IUniMagReaderToolProxy, and the wrapper owns the
		/// local reference through TransferLocalRef.
		/// </summary>
		public virtual unsafe global::MilaRex.MSR.UniMag.IUniMagReaderToolProxy SDKToolProxy {
			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/class[@name='uniMagSDKTools']/method[@name='getSDKToolProxy' and count(parameter)=0]"
			[Register ("getSDKToolProxy", "()LIDTech/MSR/uniMag/uniMagReaderToolProxy;", "GetGetSDKToolProxyHandler")]
			get {
				const string __id = "getSDKToolProxy.()LIDTech/MSR/uniMag/uniMagReaderToolProxy;";
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.IUniMagReaderToolProxy> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_sendPowerToReader;
#pragma warning disable 0169
		static Delegate GetSendPowerToReaderHandler ()
		{
			if (cb_sendPowerToReader == null)
				cb_sendPowerToReader = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SendPowerToReader);
			return cb_sendPowerToReader;
		}

		/// <summary>
		/// The Java method has no arguments and no result, so this entry only finds the wrapper and
		/// calls the managed method.
		/// </summary>
		static void n_SendPowerToReader (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SendPowerToReader ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/class[@name='uniMagSDKTools']/method[@name='sendPowerToReader' and count(parameter)=0]"
		[Register ("sendPowerToReader", "()V", "GetSendPowerToReaderHandler")]
		public virtual unsafe void SendPowerToReader ()
		{
			const string __id = "sendPowerToReader.()V";
			// Null is passed for the argument block because the Java method takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_setFirmwareBINFile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFirmwareBINFile_Ljava_lang_String_Handler ()
		{
			if (cb_setFirmwareBINFile_Ljava_lang_String_ == null)
				cb_setFirmwareBINFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetFirmwareBINFile_Ljava_lang_String_);
			return cb_setFirmwareBINFile_Ljava_lang_String_;
		}

		static bool n_SetFirmwareBINFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string. It does not take the
			// reference, because the Java caller still owns native_p0.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.SetFirmwareBINFile (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/class[@name='uniMagSDKTools']/method[@name='setFirmwareBINFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setFirmwareBINFile", "(Ljava/lang/String;)Z", "GetSetFirmwareBINFile_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetFirmwareBINFile (string p0)
		{
			const string __id = "setFirmwareBINFile.(Ljava/lang/String;)Z";
			// NewString makes a local reference holding a copy of p0. The finally block deletes it
			// whether the call returns or throws, so repeated calls do not build up local
			// references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setFirmwareEncryptedBINFile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFirmwareEncryptedBINFile_Ljava_lang_String_Handler ()
		{
			if (cb_setFirmwareEncryptedBINFile_Ljava_lang_String_ == null)
				cb_setFirmwareEncryptedBINFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetFirmwareEncryptedBINFile_Ljava_lang_String_);
			return cb_setFirmwareEncryptedBINFile_Ljava_lang_String_;
		}

		static bool n_SetFirmwareEncryptedBINFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.SetFirmwareEncryptedBINFile (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/class[@name='uniMagSDKTools']/method[@name='setFirmwareEncryptedBINFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setFirmwareEncryptedBINFile", "(Ljava/lang/String;)Z", "GetSetFirmwareEncryptedBINFile_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetFirmwareEncryptedBINFile (string p0)
		{
			// Handled the same way as SetFirmwareBINFile; only the Java method name differs.
			const string __id = "setFirmwareEncryptedBINFile.(Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setUniMagReader_LIDTech_MSR_uniMag_uniMagReader_;
#pragma warning disable 0169
		static Delegate GetSetUniMagReader_LIDTech_MSR_uniMag_uniMagReader_Handler ()
		{
			if (cb_setUniMagReader_LIDTech_MSR_uniMag_uniMagReader_ == null)
				cb_setUniMagReader_LIDTech_MSR_uniMag_uniMagReader_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUniMagReader_LIDTech_MSR_uniMag_uniMagReader_);
			return cb_setUniMagReader_LIDTech_MSR_uniMag_uniMagReader_;
		}

		static void n_SetUniMagReader_LIDTech_MSR_uniMag_uniMagReader_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The reader is wrapped with DoNotTransfer because the Java caller keeps ownership of
			// its reference.
			global::MilaRex.MSR.UniMag.UniMagReader p0 = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetUniMagReader (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/class[@name='uniMagSDKTools']/method[@name='setUniMagReader' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.uniMag.uniMagReader']]"
		[Register ("setUniMagReader", "(LIDTech/MSR/uniMag/uniMagReader;)V", "GetSetUniMagReader_LIDTech_MSR_uniMag_uniMagReader_Handler")]
		public virtual unsafe void SetUniMagReader (global::MilaRex.MSR.UniMag.UniMagReader p0)
		{
			const string __id = "setUniMagReader.(LIDTech/MSR/uniMag/uniMagReader;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null reader is not rejected here; it is passed to Java as a null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_updateFirmware_arrayB;
#pragma warning disable 0169
		static Delegate GetUpdateFirmware_arrayBHandler ()
		{
			if (cb_updateFirmware_arrayB == null)
				cb_updateFirmware_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_UpdateFirmware_arrayB);
			return cb_updateFirmware_arrayB;
		}

		static bool n_UpdateFirmware_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.UniMagSDKTools> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java byte array is copied into a managed array before the managed UpdateFirmware
			// runs, then copied back afterward, so an override that changes the bytes changes the
			// caller's Java array too. A null array skips the copy-back.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.UpdateFirmware (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/class[@name='uniMagSDKTools']/method[@name='updateFirmware' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("updateFirmware", "([B)Z", "GetUpdateFirmware_arrayBHandler")]
		public virtual unsafe bool UpdateFirmware (byte[] p0)
		{
			const string __id = "updateFirmware.([B)Z";
			// NewArray copies p0 into a new Java byte array. The finally block copies that array
			// back into p0, so changes made by Java are visible, and then deletes the local
			// reference. Both steps run whether the call returns or throws, and only when p0 is
			// not null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

	}
}
