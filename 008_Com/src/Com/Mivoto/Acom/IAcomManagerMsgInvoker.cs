/*
 * Lets .NET code call a Java object that implements the AcomManagerMsg callback interface, and
 * routes calls made from Java into a managed implementation of IAcomManagerMsg. For calls from
 * .NET to Java, each public method looks up a JNI method ID on the object's runtime class the
 * first time it runs and keeps it, packs its arguments into a JValue array on the stack, and calls
 * the Java method. For calls from Java to .NET, the static n_ handlers find the managed peer
 * behind the native handle and pass the call on to it. The delegates that wrap those handlers are
 * built once, kept in static fields, and handed out by the Get…Handler methods. The constructor
 * fills class_ref, a global reference to the object's class, and Dispose frees it; every method ID
 * lookup needs it, so it must stay valid from construction until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Acom {

	[global::Android.Runtime.RegisterAttribute ("com/mivoto/acom/AcomManagerMsg", DoNotGenerateAcw=true)]
	internal class IAcomManagerMsgInvoker : global::Java.Lang.Object, IAcomManagerMsg {

		/// <summary>
		/// Class handle for the Java interface name registered in _members; Validate checks
		/// incoming handles against it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the class of this particular instance (class_ref), not the interface class
		/// behind java_class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new IAcomManagerMsg GetObject (IntPtr handle, JniHandleOwnership transfer) => global::Java.Lang.Object.GetObject<IAcomManagerMsg>(handle, transfer);

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException before the base class takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.mivoto.acom.AcomManagerMsg"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Setting the field to zero after the delete means a second Dispose call skips the
			// delete and does not free the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAcomManagerMsgInvoker (IntPtr handle, JniHandleOwnership transfer) : base (
				Validate (handle), transfer)
		{
			global::Java.Lang.Object jo = ((global::Java.Lang.Object) this);
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global reference and the local one is released at
			// once.
			IntPtr jlo = JNIEnv.GetObjectClass (jo.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (jlo);
			JNIEnv.DeleteLocalRef (jlo);
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/mivoto/acom/AcomManagerMsg", typeof (IAcomManagerMsgInvoker));

		static Delegate cb_onAttachmentChange_Z;
#pragma warning disable 0169
		static Delegate GetOnAttachmentChange_ZHandler ()
		{
			// The delegate is created on the first request and reused after that, so every
			// registration shares one wrapper.
			if (cb_onAttachmentChange_Z == null)
				cb_onAttachmentChange_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnAttachmentChange_Z);
			return cb_onAttachmentChange_Z;
		}

		static void n_OnAttachmentChange_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// DoNotTransfer is used because the Java caller still owns native__this; the handler
			// only borrows it to find the managed peer.
			global::Com.Mivoto.Acom.IAcomManagerMsg __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IAcomManagerMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAttachmentChange (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAttachmentChange_Z;
		public unsafe void OnAttachmentChange (bool p0)
		{
			// A zero ID means the lookup has not run yet for this instance. "(Z)V" is the JNI
			// signature for one boolean argument and a void return.
			if (id_onAttachmentChange_Z == IntPtr.Zero)
				id_onAttachmentChange_Z = JNIEnv.GetMethodID (class_ref, "onAttachmentChange", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onAttachmentChange_Z, __args);
		}

		static Delegate cb_onAutoConfigProgress_I;
#pragma warning disable 0169
		static Delegate GetOnAutoConfigProgress_IHandler ()
		{
			if (cb_onAutoConfigProgress_I == null)
				cb_onAutoConfigProgress_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnAutoConfigProgress_I);
			return cb_onAutoConfigProgress_I;
		}

		static void n_OnAutoConfigProgress_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Mivoto.Acom.IAcomManagerMsg __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IAcomManagerMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAutoConfigProgress (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAutoConfigProgress_I;
		public unsafe void OnAutoConfigProgress (int p0)
		{
			// "(I)V" is the JNI signature for one int argument and a void return.
			if (id_onAutoConfigProgress_I == IntPtr.Zero)
				id_onAutoConfigProgress_I = JNIEnv.GetMethodID (class_ref, "onAutoConfigProgress", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onAutoConfigProgress_I, __args);
		}

		static Delegate cb_onAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_;
#pragma warning disable 0169
		static Delegate GetOnAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_Handler ()
		{
			if (cb_onAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_ == null)
				cb_onAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_);
			return cb_onAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_;
		}

		static void n_OnAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mivoto.Acom.IAcomManagerMsg __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IAcomManagerMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped without taking ownership, because the Java caller keeps its
			// reference.
			global::MilaRex.MSR.XMLManager.ConfigParameters p0 = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ConfigParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAutoConfigStopped (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_;
		public unsafe void OnAutoConfigStopped (global::MilaRex.MSR.XMLManager.ConfigParameters p0)
		{
			if (id_onAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_ == IntPtr.Zero)
				id_onAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_ = JNIEnv.GetMethodID (class_ref, "onAutoConfigStopped", "(LIDTech/MSR/XMLManager/ConfigParameters;)V");
			JValue* __args = stackalloc JValue [1];
			// A null argument is sent to Java as a zero handle, which Java receives as null.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_, __args);
		}

		static Delegate cb_onVolumeAdjustFailure_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnVolumeAdjustFailure_ILjava_lang_String_Handler ()
		{
			if (cb_onVolumeAdjustFailure_ILjava_lang_String_ == null)
				cb_onVolumeAdjustFailure_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnVolumeAdjustFailure_ILjava_lang_String_);
			return cb_onVolumeAdjustFailure_ILjava_lang_String_;
		}

		static void n_OnVolumeAdjustFailure_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Mivoto.Acom.IAcomManagerMsg __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IAcomManagerMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string; the native reference stays with the
			// Java caller.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnVolumeAdjustFailure (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onVolumeAdjustFailure_ILjava_lang_String_;
		public unsafe void OnVolumeAdjustFailure (int p0, string p1)
		{
			if (id_onVolumeAdjustFailure_ILjava_lang_String_ == IntPtr.Zero)
				id_onVolumeAdjustFailure_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onVolumeAdjustFailure", "(ILjava/lang/String;)V");
			// NewString makes a local reference that Java needs during the call. It is deleted
			// only after CallVoidMethod returns, so repeated calls do not build up local
			// references.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_onVolumeAdjustFailure_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}
}
