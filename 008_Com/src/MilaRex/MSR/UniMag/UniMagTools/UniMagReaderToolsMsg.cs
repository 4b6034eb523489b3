/*
 * Exposes a Java message type to .NET in two forms: integer status codes that a managed caller
 * compares against, and an invoker that turns calls on IUniMagReaderToolsMsg into JNI calls on a
 * Java object. The codes come in bands of one hundred: 201–205 for challenge outcomes, 301–309 for
 * firmware-update outcomes and 401–402 for further firmware-update steps. The invoker's
 * constructor keeps a global reference to the Java object's class. Each Java method ID is looked
 * up on its first call and reused after that. The static n_ methods carry calls the other way,
 * from Java into a managed implementation.
 */
using System;
using Android.Runtime;

namespace MilaRex.MSR.UniMag.UniMagTools
{
    /// <summary>
    /// DoNotGenerateAcw means no Java callable wrapper is produced for this abstract holder. Its
    /// only constructor is internal, so code in other assemblies can neither create it nor derive
    /// from it.
    /// </summary>
    [global::Android.Runtime.Register ("MilaRex/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg", DoNotGenerateAcw=true)]
    public abstract class UniMagReaderToolsMsg : Java.Lang.Object
    {
        /// <summary>
        /// Register maps each constant to the Java field named in the attribute. The C# value
        /// itself is fixed here, and callers compile that number into their own code, so a
        /// different value on the Java side has no effect until this line is edited.
        /// </summary>
        [Register ("CMD_UPDATE_FIRMWARE_NEED_WAIT_2MINUTE")]
        public const int CmdUpdateFirmwareNeedWait2minute = 401;

        [Register ("CMD_UPDATE_FIRMWARE_SUCCEED_1ST_STEP")]
        public const int CmdUpdateFirmwareSucceed1stStep = 402;

        /// <summary>
        /// Within the 200 band, success with challenge data is 201 and success with file version is
        /// 205. Compare against the named constants rather than assuming a sub-range means success
        /// or failure.
        /// </summary>
        [Register ("cmdGetChallenge_Failed")]
        public const int CmdGetChallengeFailed = 202;

        [Register ("cmdGetChallenge_NeedSetBinFile")]
        public const int CmdGetChallengeNeedSetBinFile = 203;

        [Register ("cmdGetChallenge_Succeed_WithChallengData")]
        public const int CmdGetChallengeSucceedWithChallengData = 201;

        [Register ("cmdGetChallenge_Succeed_WithFileVersion")]
        public const int CmdGetChallengeSucceedWithFileVersion = 205;

        [Register ("cmdGetChallenge_Timeout")]
        public const int CmdGetChallengeTimeout = 204;

        /// <summary>
        /// In the 300 band, 301 is the single success code; 302–309 each name a failing step or a
        /// missing prerequisite.
        /// </summary>
        [Register ("cmdUpdateFirmware_DownloadBlockFailed")]
        public const int CmdUpdateFirmwareDownloadBlockFailed = 303;

        [Register ("cmdUpdateFirmware_EndDownloadBlockFailed")]
        public const int CmdUpdateFirmwareEndDownloadBlockFailed = 304;

        [Register ("cmdUpdateFirmware_EnterBootloadModeFailed")]
        public const int CmdUpdateFirmwareEnterBootloadModeFailed = 302;

        [Register ("cmdUpdateFirmware_Need24BytesData")]
        public const int CmdUpdateFirmwareNeed24BytesData = 309;

        [Register ("cmdUpdateFirmware_Need8BytesData")]
        public const int CmdUpdateFirmwareNeed8BytesData = 308;

        [Register ("cmdUpdateFirmware_NeedGetChallenge")]
        public const int CmdUpdateFirmwareNeedGetChallenge = 307;

        [Register ("cmdUpdateFirmware_NeedSetBinFile")]
        public const int CmdUpdateFirmwareNeedSetBinFile = 306;

        [Register ("cmdUpdateFirmware_Succeed")]
        public const int CmdUpdateFirmwareSucceed = 301;

        [Register ("cmdUpdateFirmware_Timeout")]
        public const int CmdUpdateFirmwareTimeout = 305;

        internal UniMagReaderToolsMsg ()
        {
        }
    }

    // This class is obsolete. Use UniMagReaderToolsMsg instead.
    [global::Android.Runtime.Register ("MilaRex/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg", DoNotGenerateAcw=true)]
    [System.Obsolete("Use the 'UniMagReaderToolsMsg' type. This type will be removed in a future release.")]
    public abstract class UniMagReaderToolsMsgConsts : UniMagReaderToolsMsg
    {
        /// <summary>
        /// With a private constructor the obsolete alias can never be created or subclassed. It
        /// only keeps the old name resolving, through inheritance, to the same constants.
        /// </summary>
        private UniMagReaderToolsMsgConsts ()
        {
        }
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/interface[@name='uniMagReaderToolsMsg']"
    [global::Android.Runtime.Register ("MilaRex/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg", DoNotGenerateAcw=true)]
    internal class IUniMagReaderToolsMsgInvoker : Java.Lang.Object, IUniMagReaderToolsMsg {

		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("MilaRex/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg", typeof (IUniMagReaderToolsMsgInvoker));

        /// <summary>
        /// Global reference to the wrapped object's runtime class, owned by this instance. It is
        /// set in the constructor, is the class passed to GetMethodID, and is deleted in Dispose.
        /// </summary>
        IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IUniMagReaderToolsMsg GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IUniMagReaderToolsMsg> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor. A Java object of the wrong class therefore
		/// raises InvalidCastException before the base constructor ever receives the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "MilaRex.MSR.uniMag.UniMagTools.uniMagReaderToolsMsg"));
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted only when it is non-zero and is then zeroed, so a
		/// second Dispose does not delete it twice. The base call releases the object handle last.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is valid only in the current JNI frame. It
		/// is promoted to a global reference so it outlives this call, and the local one is then
		/// freed.
		/// </summary>
		public IUniMagReaderToolsMsgInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The delegate is built on the first request and cached in this static field for every
		/// later request.
		/// </summary>
		static Delegate cb_onReceiveMsgChallengeResult_IarrayB;
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgChallengeResult_IarrayBHandler ()
		{
			if (cb_onReceiveMsgChallengeResult_IarrayB == null)
				cb_onReceiveMsgChallengeResult_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnReceiveMsgChallengeResult_IarrayB);
			return cb_onReceiveMsgChallengeResult_IarrayB;
		}

		/// <summary>
		/// Java-to-managed path. The existing wrapper is found without taking ownership, and the
		/// Java byte array is copied into a new managed array before the managed method runs. The
		/// bytes are then copied back, so any edits the implementation makes reach the Java caller;
		/// when p1 is null the copy-back is skipped.
		/// </summary>
		static void n_OnReceiveMsgChallengeResult_IarrayB (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnReceiveMsgChallengeResult (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgChallengeResult_IarrayB;
		/// <summary>
		/// Managed-to-Java path. The "(I[B)V" method ID is resolved once per instance, and p1 is
		/// copied into a new Java array. After the call the array is copied back into p1, so
		/// changes made on the Java side are visible, and its local reference is deleted.
		/// </summary>
		public unsafe void OnReceiveMsgChallengeResult (int p0, byte[] p1)
		{
			if (id_onReceiveMsgChallengeResult_IarrayB == IntPtr.Zero)
				id_onReceiveMsgChallengeResult_IarrayB = JNIEnv.GetMethodID (class_ref, "onReceiveMsgChallengeResult", "(I[B)V");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onReceiveMsgChallengeResult_IarrayB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_onReceiveMsgUpdateFirmwareProgress_I;
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgUpdateFirmwareProgress_IHandler ()
		{
			if (cb_onReceiveMsgUpdateFirmwareProgress_I == null)
				cb_onReceiveMsgUpdateFirmwareProgress_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnReceiveMsgUpdateFirmwareProgress_I);
			return cb_onReceiveMsgUpdateFirmwareProgress_I;
		}

		static void n_OnReceiveMsgUpdateFirmwareProgress_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMsgUpdateFirmwareProgress (p0);
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgUpdateFirmwareProgress_I;
		/// <summary>
		/// The ID field belongs to the instance, so each new invoker does the GetMethodID lookup
		/// once. The single int is passed through unchanged.
		/// </summary>
		public unsafe void OnReceiveMsgUpdateFirmwareProgress (int p0)
		{
			if (id_onReceiveMsgUpdateFirmwareProgress_I == IntPtr.Zero)
				id_onReceiveMsgUpdateFirmwareProgress_I = JNIEnv.GetMethodID (class_ref, "onReceiveMsgUpdateFirmwareProgress", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onReceiveMsgUpdateFirmwareProgress_I, __args);
		}

		static Delegate cb_onReceiveMsgUpdateFirmwareResult_I;
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgUpdateFirmwareResult_IHandler ()
		{
			if (cb_onReceiveMsgUpdateFirmwareResult_I == null)
				cb_onReceiveMsgUpdateFirmwareResult_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnReceiveMsgUpdateFirmwareResult_I);
			return cb_onReceiveMsgUpdateFirmwareResult_I;
		}

		static void n_OnReceiveMsgUpdateFirmwareResult_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMsgUpdateFirmwareResult (p0);
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgUpdateFirmwareResult_I;
		/// <summary>
		/// Follows the same pattern as the progress method; only the Java method name differs.
		/// </summary>
		public unsafe void OnReceiveMsgUpdateFirmwareResult (int p0)
		{
			if (id_onReceiveMsgUpdateFirmwareResult_I == IntPtr.Zero)
				id_onReceiveMsgUpdateFirmwareResult_I = JNIEnv.GetMethodID (class_ref, "onReceiveMsgUpdateFirmwareResult", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onReceiveMsgUpdateFirmwareResult_I, __args);
		}
	}
}
