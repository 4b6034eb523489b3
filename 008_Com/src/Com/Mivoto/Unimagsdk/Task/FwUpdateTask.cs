/*
 * Lets managed code build a Java firmware update task and read its task kind and main runnable.
 * The task takes a manager object, a tools message listener, a flag and two byte arrays. The byte
 * arrays are copied into Java arrays for the constructor call, then copied back and released. All
 * member access resolves through the static _members table by JNI signature. The cached handler
 * delegates carry Java calls of getType and taskMain into managed overrides, forwarding to the
 * same virtual members. Beyond the base class's Java handle, no state is kept.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Unimagsdk.Task {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='FwUpdateTask']"
	[global::Android.Runtime.Register ("com/mivoto/unimagsdk/task/FwUpdateTask", DoNotGenerateAcw=true)]
	public partial class FwUpdateTask : global::Com.Mivoto.Acom.Tasks.Task {
		/// <summary>
		/// Hides the parent's member so callers get this class's own Java class handle.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table makes base-class member lookups target this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this marks the point in the hierarchy the runtime checks
		/// when deciding whether a managed subclass should receive a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object. The transfer argument decides
		/// whether this wrapper becomes the owner of the reference.
		/// </summary>
		protected FwUpdateTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='FwUpdateTask']/constructor[@name='FwUpdateTask' and count(parameter)=5 and parameter[1][@type='com.mivoto.acom.AcomManager'] and parameter[2][@type='MilaRex.MSR.UniMag.UniMagTools.uniMagReaderToolsMsg'] and parameter[3][@type='boolean'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte[]']]"
		[Register (".ctor", "(Lcom/mivoto/acom/AcomManager;LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;Z[B[B)V", "")]
		public unsafe FwUpdateTask (global::Com.Mivoto.Acom.AcomManager p0, global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg p1, bool p2, byte[] p3, byte[] p4)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists and is only being bound,
			// so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Java gets its own copies of p3 and p4 as Java byte arrays. The managed arrays are
			// not shared directly.
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				// Five slots in signature order: manager, listener, boolean, first array, second
				// array. A null p0 or p1 becomes a zero handle, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				// GetType() lets a managed subclass allocate its own Java class. The handle is
				// stored before FinishCreateInstance runs the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/mivoto/acom/AcomManager;LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;Z[B[B)V", GetType (), __args);
				// The allocation's local reference becomes owned by this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/mivoto/acom/AcomManager;LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;Z[B[B)V", this, __args);
			} finally {
				// This runs whether or not construction succeeded. Each array's contents are
				// copied back, so changes made by the Java constructor show up in the caller's
				// array, and then its local reference is freed. Each array is handled on its own,
				// and a null one is skipped.
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
			}
		}
		/// <summary>
		/// Delegate for Java calls of getType on a managed subclass. It is built once and reused.
		/// </summary>
		static global::System.Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((System.Delegate) new Func<IntPtr, IntPtr, IntPtr> (n_GetType));
			return cb_getType;
		}

		/// <summary>
		/// Looks up the managed peer of the Java object without taking the caller's reference,
		/// reads the virtual Type, and returns a new local handle.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mivoto.Unimagsdk.Task.FwUpdateTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		public override unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='FwUpdateTask']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/mivoto/acom/tasks/Task$TaskType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/mivoto/acom/tasks/Task$TaskType;";
				// Virtual dispatch on the Java side, so a Java subclass override is honoured. The
				// wrapper owns the result, and a null result yields null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task.TaskType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate cb_taskMain;
#pragma warning disable 0169
		static Delegate GetTaskMainHandler ()
		{
			if (cb_taskMain == null)
				cb_taskMain = JNINativeWrapper.CreateDelegate ((System.Delegate) new Func<IntPtr, IntPtr, IntPtr> (n_TaskMain));
			return cb_taskMain;
		}

		/// <summary>
		/// Carries a Java taskMain call into a managed override and returns the runnable as a local
		/// handle.
		/// </summary>
		static IntPtr n_TaskMain (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mivoto.Unimagsdk.Task.FwUpdateTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TaskMain ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='FwUpdateTask']/method[@name='taskMain' and count(parameter)=0]"
		[Register ("taskMain", "()Ljava/lang/Runnable;", "GetTaskMainHandler")]
		protected override unsafe global::Java.Lang.IRunnable TaskMain ()
		{
			const string __id = "taskMain.()Ljava/lang/Runnable;";
			// Calls Java taskMain by signature and wraps the returned runnable, taking ownership
			// of its local reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Created once per type, this table binds the Java class name to FwUpdateTask and
		/// underpins all lookups above.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/unimagsdk/task/FwUpdateTask", typeof (FwUpdateTask));
	}
}
