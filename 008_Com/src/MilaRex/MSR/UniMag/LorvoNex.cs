/*
 * Lets managed code call Java objects that implement the reader's message-listener interface and
 * its tool-proxy interface, and carries calls from Java into managed implementations of the
 * listener. Each invoker checks the Java type of its handle while it is constructed. It keeps a
 * global reference to the object's concrete class and looks up each Java method ID only on first
 * use, caching it per instance. Outgoing calls turn strings and byte arrays into JNI local
 * references, pass them in a stack-allocated argument buffer and free them afterwards. Incoming n_
 * methods find the managed peer for the Java handle, convert the arguments and forward the call,
 * and their handler getters build each JNI-callable delegate once and cache it in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace MilaRex.MSR.UniMag {
	// Metadata.xml XPath interface reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']"
	[Register ("MilaRex/MSR/uniMag/uniMagReaderMsg", DoNotGenerateAcw=true)]
	internal class IUniMagReaderMsgInvoker : global::Java.Lang.Object, IUniMagReaderMsg {
		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, taken in the
		/// constructor. Every method ID below is resolved against it, and Dispose is the only place
		/// that releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's own class reference, shared by all instances through _members. Validate
		/// uses it only to test the handle, unlike class_ref, which is the runtime class of one
		/// object.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's concrete class from class_ref rather than the interface
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed wrapper for the handle, reusing an existing peer when there is one.
		/// transfer says whether the wrapper takes ownership of the JNI reference.
		/// </summary>
		public static IUniMagReaderMsg GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IUniMagReaderMsg> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle whose object does not implement
		/// the Java interface throws InvalidCastException before the base object takes the
		/// reference. The message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"MilaRex.MSR.uniMag.uniMagReaderMsg"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference first and then zeroes it, so a second Dispose does not delete
		/// the same global reference twice. The base class then releases the instance handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IUniMagReaderMsgInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame.
			// It is promoted to a global reference so method lookups on later calls still work,
			// and then the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the JNI-callable delegate, shared by every instance and filled by the
		/// handler getter below.
		/// </summary>
		static Delegate cb_getUserGrant_ILjava_lang_String_;
		/// <summary>
		/// Entry point for a Java call. The peer and the string are taken with DoNotTransfer
		/// because Java still owns both references. The managed implementation's bool result goes
		/// straight back to Java as the method's return value.
		/// </summary>
		static bool n_GetUserGrant_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.GetUserGrant (p0, p1);
			return __ret;
		}
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapped delegate only when the cache is empty, so later calls return the
		/// same delegate object.
		/// </summary>
		static Delegate GetGetUserGrant_ILjava_lang_String_Handler ()
		{
			if (cb_getUserGrant_ILjava_lang_String_ == null)
				cb_getUserGrant_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool>) n_GetUserGrant_ILjava_lang_String_);
			return cb_getUserGrant_ILjava_lang_String_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache, zero until the first call. An ID is valid only for the
		/// class it was looked up on, here class_ref.
		/// </summary>
		IntPtr id_getUserGrant_ILjava_lang_String_;
		/// <summary>
		/// For example, GetUserGrant(3, "x") looks up getUserGrant with signature (int, String)
		/// returning boolean. It then passes 3 and a new Java string, returns Java's boolean and
		/// deletes the string's local reference.
		/// </summary>
		public unsafe bool GetUserGrant (int p0, string p1)
		{
			if (id_getUserGrant_ILjava_lang_String_ == IntPtr.Zero)
				id_getUserGrant_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getUserGrant", "(ILjava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The argument buffer lives on the stack and needs no freeing. Its slots must follow
			// the parameter order of the JNI signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_getUserGrant_ILjava_lang_String_, __args);
			// The local reference is freed right after the call so that repeated calls on one
			// thread do not fill the JNI local reference table.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static Delegate cb_onReceiveMsgAutoConfigCompleted_LIDTech_MSR_XMLManager_StructConfigParameters_;
		static void n_OnReceiveMsgAutoConfigCompleted_LIDTech_MSR_XMLManager_StructConfigParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java parameter object as its managed peer without taking ownership of the
			// reference.
			var pStructConfigParameters = global::Java.Lang.Object.GetObject<MilaRex.MSR.XMLManager.StructConfigParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMsgAutoConfigCompleted (pStructConfigParameters);
		}
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgAutoConfigCompleted_LIDTech_MSR_XMLManager_StructConfigParameters_Handler ()
		{
			if (cb_onReceiveMsgAutoConfigCompleted_LIDTech_MSR_XMLManager_StructConfigParameters_ == null)
				cb_onReceiveMsgAutoConfigCompleted_LIDTech_MSR_XMLManager_StructConfigParameters_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReceiveMsgAutoConfigCompleted_LIDTech_MSR_XMLManager_StructConfigParameters_);
			return cb_onReceiveMsgAutoConfigCompleted_LIDTech_MSR_XMLManager_StructConfigParameters_;
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgAutoConfigCompleted_LIDTech_MSR_XMLManager_StructConfigParameters_;
		public unsafe void OnReceiveMsgAutoConfigCompleted (global::MilaRex.MSR.XMLManager.StructConfigParameters p0)
		{
			if (id_onReceiveMsgAutoConfigCompleted_LIDTech_MSR_XMLManager_StructConfigParameters_ == IntPtr.Zero)
				id_onReceiveMsgAutoConfigCompleted_LIDTech_MSR_XMLManager_StructConfigParameters_ = JNIEnv.GetMethodID (class_ref, "onReceiveMsgAutoConfigCompleted", "(LIDTech/MSR/XMLManager/StructConfigParameters;)V");
			JValue* __args = stackalloc JValue [1];
			// A null argument is sent as IntPtr.Zero, which Java receives as null. Otherwise the
			// peer's existing handle is passed, so no new reference has to be freed.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onReceiveMsgAutoConfigCompleted_LIDTech_MSR_XMLManager_StructConfigParameters_, __args);
		}

		static Delegate cb_onReceiveMsgAutoConfigProgress_I;
		/// <summary>
		/// Forwards the single int progress value unchanged.
		/// </summary>
		static void n_OnReceiveMsgAutoConfigProgress_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMsgAutoConfigProgress (p0);
		}
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgAutoConfigProgress_IHandler ()
		{
			if (cb_onReceiveMsgAutoConfigProgress_I == null)
				cb_onReceiveMsgAutoConfigProgress_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnReceiveMsgAutoConfigProgress_I);
			return cb_onReceiveMsgAutoConfigProgress_I;
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgAutoConfigProgress_I;
		/// <summary>
		/// This overload is told apart from the three-argument one only by its JNI signature, (I)V,
		/// so each overload keeps its own method ID field.
		/// </summary>
		public unsafe void OnReceiveMsgAutoConfigProgress (int p0)
		{
			if (id_onReceiveMsgAutoConfigProgress_I == IntPtr.Zero)
				id_onReceiveMsgAutoConfigProgress_I = JNIEnv.GetMethodID (class_ref, "onReceiveMsgAutoConfigProgress", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onReceiveMsgAutoConfigProgress_I, __args);
		}

		static Delegate cb_onReceiveMsgAutoConfigProgress_IDLjava_lang_String_;
		/// <summary>
		/// The double passes through as is, and the Java string becomes a managed string before the
		/// call.
		/// </summary>
		static void n_OnReceiveMsgAutoConfigProgress_IDLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, double p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMsgAutoConfigProgress (p0, p1, p2);
		}
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgAutoConfigProgress_IDLjava_lang_String_Handler ()
		{
			if (cb_onReceiveMsgAutoConfigProgress_IDLjava_lang_String_ == null)
				cb_onReceiveMsgAutoConfigProgress_IDLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, double, IntPtr>) n_OnReceiveMsgAutoConfigProgress_IDLjava_lang_String_);
			return cb_onReceiveMsgAutoConfigProgress_IDLjava_lang_String_;
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgAutoConfigProgress_IDLjava_lang_String_;
		/// <summary>
		/// The arguments go as int, double and then string, matching (IDLjava/lang/String;)V. Only
		/// the string needs a local reference, which is freed after the call.
		/// </summary>
		public unsafe void OnReceiveMsgAutoConfigProgress (int p0, double p1, string p2)
		{
			if (id_onReceiveMsgAutoConfigProgress_IDLjava_lang_String_ == IntPtr.Zero)
				id_onReceiveMsgAutoConfigProgress_IDLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onReceiveMsgAutoConfigProgress", "(IDLjava/lang/String;)V");
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (Handle, id_onReceiveMsgAutoConfigProgress_IDLjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		static Delegate cb_onReceiveMsgCardData_BarrayB;
		/// <summary>
		/// The Java byte array is copied into a new managed array. After the handler returns, that
		/// array is copied back, so in-place edits by the managed handler reach Java: if the
		/// handler sets p1[0] to 0, element 0 of the Java array is also 0.
		/// </summary>
		static void n_OnReceiveMsgCardData_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnReceiveMsgCardData (p0, p1);
			// The copy-back runs only when conversion produced an array.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgCardData_BarrayBHandler ()
		{
			if (cb_onReceiveMsgCardData_BarrayB == null)
				cb_onReceiveMsgCardData_BarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte, IntPtr>) n_OnReceiveMsgCardData_BarrayB);
			return cb_onReceiveMsgCardData_BarrayB;
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgCardData_BarrayB;
		/// <summary>
		/// NewArray copies the managed bytes into a fresh Java array. After the call its contents
		/// are copied back into p1, so edits made by the Java implementation show up in the
		/// caller's array. The local reference is freed inside the same non-null guard.
		/// </summary>
		public unsafe void OnReceiveMsgCardData (sbyte p0, byte[] p1)
		{
			if (id_onReceiveMsgCardData_BarrayB == IntPtr.Zero)
				id_onReceiveMsgCardData_BarrayB = JNIEnv.GetMethodID (class_ref, "onReceiveMsgCardData", "(B[B)V");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_onReceiveMsgCardData_BarrayB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_onReceiveMsgCommandResult_IarrayB;
		/// <summary>
		/// Same round trip as the card-data callback. The int code passes unchanged, and the
		/// managed array's contents are written back into the Java array after the handler runs.
		/// </summary>
		static void n_OnReceiveMsgCommandResult_IarrayB (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnReceiveMsgCommandResult (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgCommandResult_IarrayBHandler ()
		{
			if (cb_onReceiveMsgCommandResult_IarrayB == null)
				cb_onReceiveMsgCommandResult_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnReceiveMsgCommandResult_IarrayB);
			return cb_onReceiveMsgCommandResult_IarrayB;
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgCommandResult_IarrayB;
		/// <summary>
		/// Uses the same copy-in and copy-out pattern as OnReceiveMsgCardData, with an int in the
		/// first slot to match (I[B)V.
		/// </summary>
		public unsafe void OnReceiveMsgCommandResult (int p0, byte[] p1)
		{
			if (id_onReceiveMsgCommandResult_IarrayB == IntPtr.Zero)
				id_onReceiveMsgCommandResult_IarrayB = JNIEnv.GetMethodID (class_ref, "onReceiveMsgCommandResult", "(I[B)V");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_onReceiveMsgCommandResult_IarrayB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_onReceiveMsgConnected;
		/// <summary>
		/// This callback takes no arguments beyond the environment and the handle, so it only
		/// resolves the peer and forwards the call.
		/// </summary>
		static void n_OnReceiveMsgConnected (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMsgConnected ();
		}
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgConnectedHandler ()
		{
			if (cb_onReceiveMsgConnected == null)
				cb_onReceiveMsgConnected = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnReceiveMsgConnected);
			return cb_onReceiveMsgConnected;
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgConnected;
		/// <summary>
		/// Needs no unsafe context because there is no argument buffer to allocate. CallVoidMethod
		/// is called with just the handle and the method ID.
		/// </summary>
		public void OnReceiveMsgConnected ()
		{
			if (id_onReceiveMsgConnected == IntPtr.Zero)
				id_onReceiveMsgConnected = JNIEnv.GetMethodID (class_ref, "onReceiveMsgConnected", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onReceiveMsgConnected);
		}

		static Delegate cb_onReceiveMsgDisconnected;
		/// <summary>
		/// Forwards a disconnect notice from Java to the managed peer.
		/// </summary>
		static void n_OnReceiveMsgDisconnected (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMsgDisconnected ();
		}
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgDisconnectedHandler ()
		{
			if (cb_onReceiveMsgDisconnected == null)
				cb_onReceiveMsgDisconnected = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnReceiveMsgDisconnected);
			return cb_onReceiveMsgDisconnected;
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgDisconnected;
		public void OnReceiveMsgDisconnected ()
		{
			if (id_onReceiveMsgDisconnected == IntPtr.Zero)
				id_onReceiveMsgDisconnected = JNIEnv.GetMethodID (class_ref, "onReceiveMsgDisconnected", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onReceiveMsgDisconnected);
		}

		static Delegate cb_onReceiveMsgFailureInfo_ILjava_lang_String_;
		/// <summary>
		/// Converts the Java string before forwarding, and the int passes through unchanged.
		/// </summary>
		static void n_OnReceiveMsgFailureInfo_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMsgFailureInfo (p0, p1);
		}
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgFailureInfo_ILjava_lang_String_Handler ()
		{
			if (cb_onReceiveMsgFailureInfo_ILjava_lang_String_ == null)
				cb_onReceiveMsgFailureInfo_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnReceiveMsgFailureInfo_ILjava_lang_String_);
			return cb_onReceiveMsgFailureInfo_ILjava_lang_String_;
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgFailureInfo_ILjava_lang_String_;
		/// <summary>
		/// Frees the string's local reference after the call, as the other string-taking methods
		/// do.
		/// </summary>
		public unsafe void OnReceiveMsgFailureInfo (int p0, string p1)
		{
			if (id_onReceiveMsgFailureInfo_ILjava_lang_String_ == IntPtr.Zero)
				id_onReceiveMsgFailureInfo_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onReceiveMsgFailureInfo", "(ILjava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_onReceiveMsgFailureInfo_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_onReceiveMsgProcessingCardData;
		static void n_OnReceiveMsgProcessingCardData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMsgProcessingCardData ();
		}
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgProcessingCardDataHandler ()
		{
			if (cb_onReceiveMsgProcessingCardData == null)
				cb_onReceiveMsgProcessingCardData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnReceiveMsgProcessingCardData);
			return cb_onReceiveMsgProcessingCardData;
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgProcessingCardData;
		public void OnReceiveMsgProcessingCardData ()
		{
			if (id_onReceiveMsgProcessingCardData == IntPtr.Zero)
				id_onReceiveMsgProcessingCardData = JNIEnv.GetMethodID (class_ref, "onReceiveMsgProcessingCardData", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onReceiveMsgProcessingCardData);
		}

		static Delegate cb_onReceiveMsgSDCardDFailed_Ljava_lang_String_;
		/// <summary>
		/// Only the string argument needs converting before the forward.
		/// </summary>
		static void n_OnReceiveMsgSDCardDFailed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMsgSDCardDFailed (p0);
		}
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgSDCardDFailed_Ljava_lang_String_Handler ()
		{
			if (cb_onReceiveMsgSDCardDFailed_Ljava_lang_String_ == null)
				cb_onReceiveMsgSDCardDFailed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReceiveMsgSDCardDFailed_Ljava_lang_String_);
			return cb_onReceiveMsgSDCardDFailed_Ljava_lang_String_;
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgSDCardDFailed_Ljava_lang_String_;
		/// <summary>
		/// The single string is the only argument, so the buffer has one slot.
		/// </summary>
		public unsafe void OnReceiveMsgSDCardDFailed (string p0)
		{
			if (id_onReceiveMsgSDCardDFailed_Ljava_lang_String_ == IntPtr.Zero)
				id_onReceiveMsgSDCardDFailed_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onReceiveMsgSDCardDFailed", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onReceiveMsgSDCardDFailed_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onReceiveMsgTimeout_Ljava_lang_String_;
		/// <summary>
		/// Converts the Java string and forwards it to the managed timeout handler.
		/// </summary>
		static void n_OnReceiveMsgTimeout_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMsgTimeout (p0);
		}
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgTimeout_Ljava_lang_String_Handler ()
		{
			if (cb_onReceiveMsgTimeout_Ljava_lang_String_ == null)
				cb_onReceiveMsgTimeout_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReceiveMsgTimeout_Ljava_lang_String_);
			return cb_onReceiveMsgTimeout_Ljava_lang_String_;
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgTimeout_Ljava_lang_String_;
		/// <summary>
		/// Mirrors OnReceiveMsgSDCardDFailed, with the same single-string signature and cleanup.
		/// </summary>
		public unsafe void OnReceiveMsgTimeout (string p0)
		{
			if (id_onReceiveMsgTimeout_Ljava_lang_String_ == IntPtr.Zero)
				id_onReceiveMsgTimeout_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onReceiveMsgTimeout", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onReceiveMsgTimeout_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onReceiveMsgToCalibrateReader;
		/// <summary>
		/// Forwards a no-argument notice from Java to the managed implementation.
		/// </summary>
		static void n_OnReceiveMsgToCalibrateReader (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMsgToCalibrateReader ();
		}
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgToCalibrateReaderHandler ()
		{
			if (cb_onReceiveMsgToCalibrateReader == null)
				cb_onReceiveMsgToCalibrateReader = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnReceiveMsgToCalibrateReader);
			return cb_onReceiveMsgToCalibrateReader;
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgToCalibrateReader;
		/// <summary>
		/// Calls the Java method with no arguments, using the method ID cached after the first
		/// call.
		/// </summary>
		public void OnReceiveMsgToCalibrateReader ()
		{
			if (id_onReceiveMsgToCalibrateReader == IntPtr.Zero)
				id_onReceiveMsgToCalibrateReader = JNIEnv.GetMethodID (class_ref, "onReceiveMsgToCalibrateReader", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onReceiveMsgToCalibrateReader);
		}

		static Delegate cb_onReceiveMsgToConnect;
		/// <summary>
		/// Forwards a no-argument notice from Java to the managed implementation.
		/// </summary>
		static void n_OnReceiveMsgToConnect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMsgToConnect ();
		}
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgToConnectHandler ()
		{
			if (cb_onReceiveMsgToConnect == null)
				cb_onReceiveMsgToConnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnReceiveMsgToConnect);
			return cb_onReceiveMsgToConnect;
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgToConnect;
		public void OnReceiveMsgToConnect ()
		{
			if (id_onReceiveMsgToConnect == IntPtr.Zero)
				id_onReceiveMsgToConnect = JNIEnv.GetMethodID (class_ref, "onReceiveMsgToConnect", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onReceiveMsgToConnect);
		}

		static Delegate cb_onReceiveMsgToSwipeCard;
		/// <summary>
		/// Forwards a no-argument notice from Java to the managed implementation.
		/// </summary>
		static void n_OnReceiveMsgToSwipeCard (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<MilaRex.MSR.UniMag.IUniMagReaderMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveMsgToSwipeCard ();
		}
#pragma warning disable 0169
		static Delegate GetOnReceiveMsgToSwipeCardHandler ()
		{
			if (cb_onReceiveMsgToSwipeCard == null)
				cb_onReceiveMsgToSwipeCard = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnReceiveMsgToSwipeCard);
			return cb_onReceiveMsgToSwipeCard;
		}
#pragma warning restore 0169

		IntPtr id_onReceiveMsgToSwipeCard;
		/// <summary>
		/// Calls the Java method with no arguments, in the same way as the other no-argument calls
		/// above.
		/// </summary>
		public void OnReceiveMsgToSwipeCard ()
		{
			if (id_onReceiveMsgToSwipeCard == IntPtr.Zero)
				id_onReceiveMsgToSwipeCard = JNIEnv.GetMethodID (class_ref, "onReceiveMsgToSwipeCard", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onReceiveMsgToSwipeCard);
		}

		/// <summary>
		/// Binds the Java interface name to this invoker type. java_class_ref, JniPeerMembers and
		/// ThresholdType all read from it, so it must be initialized before any instance is
		/// validated.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("MilaRex/MSR/uniMag/uniMagReaderMsg", typeof (IUniMagReaderMsgInvoker));
	}
}
#pragma warning restore 1591


#pragma warning disable 1591

namespace MilaRex.MSR.UniMag {
	// Metadata.xml XPath interface reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderToolProxy']"
	[Register ("MilaRex/MSR/uniMag/uniMagReaderToolProxy", DoNotGenerateAcw=true)]
	internal class IUniMagReaderToolProxyInvoker : global::Java.Lang.Object, IUniMagReaderToolProxy {


		/// <summary>
		/// Holds the same kind of class reference as in the listener invoker. This type declares no
		/// interface methods, so class_ref serves only ThresholdClass and is released in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		public static IUniMagReaderToolProxy GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IUniMagReaderToolProxy> (handle, transfer);
		}

		/// <summary>
		/// Rejects a handle whose Java object does not implement the tool-proxy interface, before
		/// the base constructor takes the reference.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"MilaRex.MSR.uniMag.uniMagReaderToolProxy"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference once and zeroes it, so a repeated Dispose skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class's local reference is promoted to a global one and then freed, as in the
		/// listener invoker's constructor.
		/// </summary>
		public IUniMagReaderToolProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Binds the tool-proxy Java interface name to this invoker. Validate and JniPeerMembers
		/// both depend on it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("MilaRex/MSR/uniMag/uniMagReaderToolProxy", typeof (IUniMagReaderToolProxyInvoker));
	}
}
#pragma warning restore 1591
