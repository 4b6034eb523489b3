/*
 * Exposes a Java abstract task class and its nested enum to C# through JNI, so managed code can
 * call into an existing Java task or subclass it. Field-like properties read and write Java
 * instance fields using field IDs that are looked up once and cached in statics. Method wrappers
 * forward to the Java method by its signature through the shared _members table. Each overridable
 * method also has a static callback, named in its Register attribute, which carries Java calls
 * into a managed override. Local JNI references created for arguments are deleted after each call,
 * while references returned from Java go to wrappers that take ownership of them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;
namespace Com.Mivoto.Acom.Tasks
{
	/// <summary>
	/// Binds the Java class of this name. A concrete subclass must supply Type and TaskMain; the
	/// other members forward to the Java implementation unless they are overridden. It also
	/// implements IRunnable and IOManager.IRPDClient, so a task object can be handed to Java code
	/// that expects either type.
	/// </summary>
	[global::Android.Runtime.Register ("com/mivoto/acom/tasks/Task", DoNotGenerateAcw=true)]
	public abstract class Task : Java.Lang.Object, global::Com.Mivoto.Acom.IO.IOManager.IRPDClient, global::Java.Lang.IRunnable {
		/// <summary>
		/// Cached JNI field ID for the Java TAG field, where zero means not yet looked up. Field
		/// IDs belong to the class rather than to one object, so a single static value serves every
		/// instance.
		/// </summary>
		static IntPtr TAG_jfieldId;

		[Register ("TAG")]
		protected string Tag {
			get {
				// Lazy lookup: the first access on any instance resolves the ID, and later
				// accesses skip GetFieldID.
				if (TAG_jfieldId == IntPtr.Zero)
					TAG_jfieldId = JNIEnv.GetFieldID (class_ref, "TAG", "Ljava/lang/String;");
				// GetObjectField returns a new local reference. TransferLocalRef lets GetString
				// free it after reading the text, so repeated reads do not fill the thread's local
				// reference table.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, TAG_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TAG_jfieldId == IntPtr.Zero)
					TAG_jfieldId = JNIEnv.GetFieldID (class_ref, "TAG", "Ljava/lang/String;");
				// The Java string is created as a local reference and stored in the field, which
				// keeps the string reachable on the Java side. The local reference is then
				// released at once.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, TAG_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID for the Java _config field, cached lazily in the same way as the TAG field ID.
		/// </summary>
		static IntPtr _config_jfieldId;

		[Register ("_config")]
		protected global::MilaRex.MSR.XMLManager.ConfigParameters Config {
			get {
				if (_config_jfieldId == IntPtr.Zero)
					_config_jfieldId = JNIEnv.GetFieldID (class_ref, "_config", "LIDTech/MSR/XMLManager/ConfigParameters;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, _config_jfieldId);
				// GetObject with TransferLocalRef returns a managed wrapper for the Java object,
				// or null when the field holds null, and takes ownership of the local reference.
				return Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ConfigParameters> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (_config_jfieldId == IntPtr.Zero)
					_config_jfieldId = JNIEnv.GetFieldID (class_ref, "_config", "LIDTech/MSR/XMLManager/ConfigParameters;");
				// ToLocalJniHandle makes a fresh local reference to the peer of value. Deleting it
				// after SetField leaves value's own handle untouched, and a null value stores a
				// Java null.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, _config_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID for _ioManager, looked up on first use by either accessor and then reused.
		/// </summary>
		static IntPtr _ioManager_jfieldId;

		[Register ("_ioManager")]
		protected global::Com.Mivoto.Acom.IO.IOManager IoManager {
			get {
				if (_ioManager_jfieldId == IntPtr.Zero)
					_ioManager_jfieldId = JNIEnv.GetFieldID (class_ref, "_ioManager", "Lcom/mivoto/acom/io/IOManager;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, _ioManager_jfieldId);
				// The wrapper owns the returned local reference, so the caller has nothing to
				// release.
				return Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (_ioManager_jfieldId == IntPtr.Zero)
					_ioManager_jfieldId = JNIEnv.GetFieldID (class_ref, "_ioManager", "Lcom/mivoto/acom/io/IOManager;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, _ioManager_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID for _tonePlayer, cached the same way as the other field IDs.
		/// </summary>
		static IntPtr _tonePlayer_jfieldId;

		[Register ("_tonePlayer")]
		protected global::Com.Mivoto.Acom.IO.TonePlayer TonePlayer {
			get {
				if (_tonePlayer_jfieldId == IntPtr.Zero)
					_tonePlayer_jfieldId = JNIEnv.GetFieldID (class_ref, "_tonePlayer", "Lcom/mivoto/acom/io/TonePlayer;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, _tonePlayer_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.TonePlayer> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (_tonePlayer_jfieldId == IntPtr.Zero)
					_tonePlayer_jfieldId = JNIEnv.GetFieldID (class_ref, "_tonePlayer", "Lcom/mivoto/acom/io/TonePlayer;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, _tonePlayer_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID for _uniMagManager. The property name follows the Java field, but the type it
		/// holds is AcomManager.
		/// </summary>
		static IntPtr _uniMagManager_jfieldId;

		[Register ("_uniMagManager")]
		protected global::Com.Mivoto.Acom.AcomManager UniMagManager {
			get {
				if (_uniMagManager_jfieldId == IntPtr.Zero)
					_uniMagManager_jfieldId = JNIEnv.GetFieldID (class_ref, "_uniMagManager", "Lcom/mivoto/acom/AcomManager;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, _uniMagManager_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (_uniMagManager_jfieldId == IntPtr.Zero)
					_uniMagManager_jfieldId = JNIEnv.GetFieldID (class_ref, "_uniMagManager", "Lcom/mivoto/acom/AcomManager;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, _uniMagManager_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// JNI class handle of the Java Task class, used for every field ID lookup above. It is
		/// taken from _members, so it is the same handle for the whole life of the type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The member table through which this type's method calls are dispatched.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object machinery which Java class
		/// and managed type this binding stands for. This lets it tell a call on the binding type
		/// itself apart from a call on a managed subclass, whose overrides must be reached through
		/// virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether the wrapper takes
		/// ownership of javaReference or must leave it alone.
		/// </summary>
		protected Task (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java task for p0. A null p0 reaches the Java constructor as a null
		/// reference.
		/// </summary>
		[Register (".ctor", "(Lcom/mivoto/acom/AcomManager;)V", "")]
		protected unsafe Task (global::Com.Mivoto.Acom.AcomManager p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/mivoto/acom/AcomManager;)V";

			// A non-zero handle means the Java object already exists and this managed peer is
			// being attached to it, so creating a second Java instance would leave two objects for
			// one wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance selects the Java class that matches the runtime type, so a
				// managed subclass gets an instance of its own Java peer class rather than of the
				// abstract base. SetHandle runs before FinishCreateInstance so that callbacks made
				// during Java construction can find this managed object.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for calls from Java into isCanceled. It is built on the first request and kept
		/// in a static field so it stays alive while Java can still call it.
		/// </summary>
		private static Delegate cb_isCanceled;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on IsCanceled. The runtime asks for it when it registers
		/// native methods for a managed subclass.
		/// </summary>
		private static Delegate GetIsCanceledHandler ()
		{
			if (cb_isCanceled == null)
				cb_isCanceled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>)n_IsCanceled);
			return cb_isCanceled;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for native__this without taking
		/// ownership, because JNI owns that reference for the duration of the call, then reads the
		/// virtual property so a managed override runs.
		/// </summary>
		private static bool n_IsCanceled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCanceled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java object for its cancelled state; with no arguments the argument pointer is
		/// null.
		/// </summary>
		public virtual unsafe bool IsCanceled {
			[Register ("isCanceled", "()Z", "GetIsCanceledHandler")]
			get {
				const string __id = "isCanceled.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Abstract on the managed side. Calls from Java reach a managed override through
		/// n_GetType, and TaskInvoker supplies a version that asks the Java object.
		/// </summary>
		public abstract global::Com.Mivoto.Acom.Tasks.Task.TaskType Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/mivoto/acom/tasks/Task$TaskType;", "GetGetTypeHandler")]
			get;
		}

		private static Delegate cb_getType;
#pragma warning disable 0169
		private static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>)n_GetType);
			return cb_getType;
		}

		private static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned enum wrapper becomes a new local reference, which Java takes over as
			// the method's return value; a null Type goes back as a Java null.
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		private static Delegate cb_cancel;
#pragma warning disable 0169
		private static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>)n_Cancel);
			return cb_cancel;
		}

		/// <summary>
		/// Carries a Java cancel call into the managed Cancel, so an override in a subclass takes
		/// effect on the Java side as well.
		/// </summary>
		private static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Cancel ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public virtual unsafe void Cancel ()
		{
			const string __id = "cancel.()V";
			try {
				// Runs the Java cancel method; it takes no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		private static Delegate cb_post_Ljava_lang_Runnable_;
#pragma warning disable 0169
		private static Delegate GetPost_Ljava_lang_Runnable_Handler ()
		{
			if (cb_post_Ljava_lang_Runnable_ == null)
				cb_post_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>)n_Post_Ljava_lang_Runnable_);
			return cb_post_Ljava_lang_Runnable_;
		}

		private static void n_Post_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The runnable is wrapped without taking ownership. A Java object that is not already
			// a managed peer is reached through a proxy implementing IRunnable.
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Post (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='post' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("post", "(Ljava/lang/Runnable;)V", "GetPost_Ljava_lang_Runnable_Handler")]
		protected virtual unsafe void Post (global::Java.Lang.IRunnable p0)
		{
			const string __id = "post.(Ljava/lang/Runnable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the runnable's Java handle, and a null runnable becomes a Java null. The
				// cast requires any non-null IRunnable given here to be a Java.Lang.Object.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		private static Delegate cb_processResponse_Ljava_util_List_;
#pragma warning disable 0169
		private static Delegate GetProcessResponse_Ljava_util_List_Handler ()
		{
			if (cb_processResponse_Ljava_util_List_ == null)
				cb_processResponse_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>)n_ProcessResponse_Ljava_util_List_);
			return cb_processResponse_Ljava_util_List_;
		}

		private static bool n_ProcessResponse_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java list is presented as IList<byte[]> without taking ownership of
			// native_p0, which stays owned by the JNI call.
			global::System.Collections.Generic.IList<byte[]> p0 = global::Android.Runtime.JavaList<byte[]>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.ProcessResponse (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='processResponse' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("processResponse", "(Ljava/util/List;)Z", "GetProcessResponse_Ljava_util_List_Handler")]
		public virtual unsafe bool ProcessResponse (global::System.Collections.Generic.IList<byte[]> p0)
		{
			const string __id = "processResponse.(Ljava/util/List;)Z";
			// The managed list is converted to a local reference to a Java list before the call.
			// The finally block deletes it, so it is released even when the Java method throws.
			IntPtr native_p0 = global::Android.Runtime.JavaList<byte[]>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The Java method's boolean result is returned unchanged.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		private static Delegate cb_processSound;
#pragma warning disable 0169
		private static Delegate GetProcessSoundHandler ()
		{
			if (cb_processSound == null)
				cb_processSound = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>)n_ProcessSound);
			return cb_processSound;
		}

		/// <summary>
		/// Forwards a Java processSound call to the managed virtual method, so an override runs.
		/// </summary>
		private static void n_ProcessSound (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ProcessSound ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='processSound' and count(parameter)=0]"
		[Register ("processSound", "()V", "GetProcessSoundHandler")]
		public virtual unsafe void ProcessSound ()
		{
			// Calls the Java processSound implementation with no arguments.
			const string __id = "processSound.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		private static Delegate cb_recordPlayDecode_arrayBD;
#pragma warning disable 0169
		private static Delegate GetRecordPlayDecode_arrayBDHandler ()
		{
			if (cb_recordPlayDecode_arrayBD == null)
				cb_recordPlayDecode_arrayBD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, double, IntPtr>)n_RecordPlayDecode_arrayBD);
			return cb_recordPlayDecode_arrayBD;
		}

		/// <summary>
		/// Callback for the two-argument overload. It copies the Java byte array into a managed
		/// array and runs the override. It then copies the managed array back over the Java one, so
		/// bytes the override changed are seen by the Java caller.
		/// </summary>
		private static IntPtr n_RecordPlayDecode_arrayBD (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecordPlayDecode (p0, p1));
			// With a null Java array there is no managed copy, so nothing is written back.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='recordPlayDecode' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='double']]"
		[Register ("recordPlayDecode", "([BD)Lcom/mivoto/acom/io/IOManager$RPDResult;", "GetRecordPlayDecode_arrayBDHandler")]
		protected virtual unsafe global::Com.Mivoto.Acom.IO.IOManager.RPDResult RecordPlayDecode (byte[] p0, double p1)
		{
			const string __id = "recordPlayDecode.([BD)Lcom/mivoto/acom/io/IOManager$RPDResult;";
			// The buffer is both input and output. NewArray copies p0 into a new Java array, and
			// the finally block copies the Java contents back into p0. For example, a buffer
			// {1,2,3} that the Java method overwrites with {9,9,9} reads {9,9,9} after the call
			// returns.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// The byte array goes first and the double second, matching the ([BD) signature
				// order.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// When p0 is null, NewArray produced no Java array, so there is nothing to copy
				// back or delete.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		private static Delegate cb_recordPlayDecode_arrayBDZZ;
#pragma warning disable 0169
		private static Delegate GetRecordPlayDecode_arrayBDZZHandler ()
		{
			if (cb_recordPlayDecode_arrayBDZZ == null)
				cb_recordPlayDecode_arrayBDZZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, double, bool, bool, IntPtr>)n_RecordPlayDecode_arrayBDZZ);
			return cb_recordPlayDecode_arrayBDZZ;
		}

		/// <summary>
		/// Callback for the four-argument overload, with the same copy-in and copy-back handling of
		/// the byte array as the two-argument form.
		/// </summary>
		private static IntPtr n_RecordPlayDecode_arrayBDZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1, bool p2, bool p3)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecordPlayDecode (p0, p1, p2, p3));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='recordPlayDecode' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='double'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[Register ("recordPlayDecode", "([BDZZ)Lcom/mivoto/acom/io/IOManager$RPDResult;", "GetRecordPlayDecode_arrayBDZZHandler")]
		protected virtual unsafe global::Com.Mivoto.Acom.IO.IOManager.RPDResult RecordPlayDecode (byte[] p0, double p1, bool p2, bool p3)
		{
			const string __id = "recordPlayDecode.([BDZZ)Lcom/mivoto/acom/io/IOManager$RPDResult;";
			// Same in/out buffer handling as the two-argument overload. The two bools are passed
			// as JNI booleans in positions three and four.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result wrapper takes ownership of the returned local reference and is null
				// when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		private static Delegate cb_run;
#pragma warning disable 0169
		private static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>)n_Run);
			return cb_run;
		}

		/// <summary>
		/// Java's Runnable.run lands here when the task is executed by Java code, so a managed
		/// override of Run is the one that runs.
		/// </summary>
		private static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Run ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			const string __id = "run.()V";
			try {
				// Runs the Java run implementation; because the class implements IRunnable, this
				// is what executes when the task is posted or started on a thread.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		private static Delegate cb_safeWait_D;
#pragma warning disable 0169
		private static Delegate GetSafeWait_DHandler ()
		{
			if (cb_safeWait_D == null)
				cb_safeWait_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, bool>)n_SafeWait_D);
			return cb_safeWait_D;
		}

		/// <summary>
		/// Forwards the double argument unchanged to the managed SafeWait and returns its boolean
		/// result to Java.
		/// </summary>
		private static bool n_SafeWait_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SafeWait (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='safeWait' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("safeWait", "(D)Z", "GetSafeWait_DHandler")]
		protected virtual unsafe bool SafeWait (double p0)
		{
			const string __id = "safeWait.(D)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The wait argument is passed to Java as a JNI double.
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		private static Delegate cb_taskCleanup;
#pragma warning disable 0169
		private static Delegate GetTaskCleanupHandler ()
		{
			if (cb_taskCleanup == null)
				cb_taskCleanup = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>)n_TaskCleanup);
			return cb_taskCleanup;
		}

		/// <summary>
		/// Forwards Java's taskCleanup call to the managed virtual method.
		/// </summary>
		private static void n_TaskCleanup (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TaskCleanup ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='taskCleanup' and count(parameter)=0]"
		[Register ("taskCleanup", "()V", "GetTaskCleanupHandler")]
		protected virtual unsafe void TaskCleanup ()
		{
			const string __id = "taskCleanup.()V";
			try {
				// Calls the Java taskCleanup implementation with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		private static Delegate cb_taskMain;
#pragma warning disable 0169
		private static Delegate GetTaskMainHandler ()
		{
			if (cb_taskMain == null)
				cb_taskMain = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>)n_TaskMain);
			return cb_taskMain;
		}

		private static IntPtr n_TaskMain (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The runnable returned by the managed TaskMain becomes a new local reference for
			// Java; a null result becomes a Java null.
			return JNIEnv.ToLocalJniHandle (__this.TaskMain ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='taskMain' and count(parameter)=0]"
		[Register ("taskMain", "()Ljava/lang/Runnable;", "GetTaskMainHandler")]
		protected abstract global::Java.Lang.IRunnable TaskMain ();

		private static Delegate cb_taskSetup;
#pragma warning disable 0169
		private static Delegate GetTaskSetupHandler ()
		{
			if (cb_taskSetup == null)
				cb_taskSetup = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>)n_TaskSetup);
			return cb_taskSetup;
		}

		/// <summary>
		/// Forwards Java's taskSetup call to the managed virtual method, so subclasses can hook in.
		/// </summary>
		private static void n_TaskSetup (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TaskSetup ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='taskSetup' and count(parameter)=0]"
		[Register ("taskSetup", "()V", "GetTaskSetupHandler")]
		protected virtual unsafe void TaskSetup ()
		{
			const string __id = "taskSetup.()V";
			try {
				// Calls the Java taskSetup implementation with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		private static Delegate cb_tone_restore;
#pragma warning disable 0169
		private static Delegate GetTone_restoreHandler ()
		{
			if (cb_tone_restore == null)
				cb_tone_restore = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>)n_Tone_restore);
			return cb_tone_restore;
		}

		/// <summary>
		/// Forwards Java's tone_restore call to the managed override, if one exists.
		/// </summary>
		private static void n_Tone_restore (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Tone_restore ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='tone_restore' and count(parameter)=0]"
		[Register ("tone_restore", "()V", "GetTone_restoreHandler")]
		protected virtual unsafe void Tone_restore ()
		{
			const string __id = "tone_restore.()V";
			try {
				// Calls the Java tone_restore implementation with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		private static Delegate cb_tone_saveAndStop;
#pragma warning disable 0169
		private static Delegate GetTone_saveAndStopHandler ()
		{
			if (cb_tone_saveAndStop == null)
				cb_tone_saveAndStop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>)n_Tone_saveAndStop);
			return cb_tone_saveAndStop;
		}

		/// <summary>
		/// Forwards Java's tone_saveAndStop call to the managed override, if one exists.
		/// </summary>
		private static void n_Tone_saveAndStop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.Tasks.Task __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Tone_saveAndStop ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='tone_saveAndStop' and count(parameter)=0]"
		[Register ("tone_saveAndStop", "()V", "GetTone_saveAndStopHandler")]
		protected virtual unsafe void Tone_saveAndStop ()
		{
			const string __id = "tone_saveAndStop.()V";
			try {
				// Calls the Java tone_saveAndStop implementation with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
		/// <summary>
		/// Managed view of the Java enum nested in Task. Each constant is read from its static Java
		/// field rather than being created in C#.
		/// </summary>
		[global::Android.Runtime.Register ("com/mivoto/acom/tasks/Task$TaskType", DoNotGenerateAcw=true)]
		public sealed class TaskType : global::Java.Lang.Enum {


			/// <summary>
			/// Static field ID for the AutoConfig constant, cached after the first lookup. The
			/// other constants follow the same pattern.
			/// </summary>
			static IntPtr AutoConfig_jfieldId;

			[Register ("AutoConfig")]
			public static global::Com.Mivoto.Acom.Tasks.Task.TaskType AutoConfig {
				get {
					if (AutoConfig_jfieldId == IntPtr.Zero)
						AutoConfig_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AutoConfig", "Lcom/mivoto/acom/tasks/Task$TaskType;");
					// GetStaticObjectField reads from the class rather than an instance. The
					// returned wrapper owns the fresh local reference.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AutoConfig_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task.TaskType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr Command_jfieldId;

			[Register ("Command")]
			public static global::Com.Mivoto.Acom.Tasks.Task.TaskType Command {
				get {
					if (Command_jfieldId == IntPtr.Zero)
						Command_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Command", "Lcom/mivoto/acom/tasks/Task$TaskType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Command_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task.TaskType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr Connect_jfieldId;

			[Register ("Connect")]
			public static global::Com.Mivoto.Acom.Tasks.Task.TaskType Connect {
				get {
					if (Connect_jfieldId == IntPtr.Zero)
						Connect_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Connect", "Lcom/mivoto/acom/tasks/Task$TaskType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Connect_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task.TaskType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr FwUpdate_jfieldId;

			[Register ("FwUpdate")]
			public static global::Com.Mivoto.Acom.Tasks.Task.TaskType FwUpdate {
				get {
					if (FwUpdate_jfieldId == IntPtr.Zero)
						FwUpdate_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FwUpdate", "Lcom/mivoto/acom/tasks/Task$TaskType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FwUpdate_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task.TaskType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr Swipe_jfieldId;

			[Register ("Swipe")]
			public static global::Com.Mivoto.Acom.Tasks.Task.TaskType Swipe {
				get {
					if (Swipe_jfieldId == IntPtr.Zero)
						Swipe_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Swipe", "Lcom/mivoto/acom/tasks/Task$TaskType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Swipe_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task.TaskType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// JNI class handle of the nested enum class, used for the static field lookups.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// Internal constructor: TaskType values only come from wrapping Java enum objects and
			/// are never created from C#.
			/// </summary>
			internal TaskType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task.TaskType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivoto/acom/tasks/Task$TaskType;", "")]
			public static unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/mivoto/acom/tasks/Task$TaskType;";
				// The name must match a Java constant exactly; Java's valueOf throws for any other
				// name. The local string reference is freed in finally even when it throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task.TaskType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task.TaskType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/mivoto/acom/tasks/Task$TaskType;", "")]
			public static unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType[] Values ()
			{
				const string __id = "values.()[Lcom/mivoto/acom/tasks/Task$TaskType;";
				// Returns a newly copied managed array on each call, with the constants in their
				// Java declaration order. The wrapper takes ownership of the returned Java array
				// reference.
				return (global::Com.Mivoto.Acom.Tasks.Task.TaskType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivoto.Acom.Tasks.Task.TaskType));
			}

			/// <summary>
			/// The member table uses the nested-class JNI name with $, which is how the class name
			/// resolves at run time.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/tasks/Task$TaskType", typeof (TaskType));
		}

		/// <summary>
		/// Member table shared by every Task wrapper; class_ref, ThresholdClass and each method
		/// call go through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/tasks/Task", typeof (Task));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']"
	[global::Android.Runtime.Register ("com/mivoto/acom/tasks/Task", DoNotGenerateAcw=true)]
	internal class TaskInvoker : Task {

		/// <summary>
		/// Wraps a Java Task object whose concrete class has no managed type, since the abstract
		/// Task itself cannot be instantiated. It has the same Java name registered, so the runtime
		/// can choose it for such objects.
		/// </summary>
		public TaskInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A separate table, declared with new, whose managed type is TaskInvoker. Calls made
		/// through it are therefore not treated as calls on the abstract Task type.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/mivoto/acom/tasks/Task", typeof (TaskInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		public override unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/mivoto/acom/tasks/Task$TaskType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/mivoto/acom/tasks/Task$TaskType;";
				// InvokeAbstractObjectMethod always dispatches virtually, so it reaches the
				// getType of the object's concrete Java class.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task.TaskType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='Task']/method[@name='taskMain' and count(parameter)=0]"
		[Register ("taskMain", "()Ljava/lang/Runnable;", "GetTaskMainHandler")]
		protected override unsafe global::Java.Lang.IRunnable TaskMain ()
		{
			const string __id = "taskMain.()Ljava/lang/Runnable;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Returns the Java runnable from taskMain, wrapped with ownership of the reference, or
			// null when Java returns null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
