/*
 * Lets managed code build a Java firmware power task from a manager object and a tools message
 * listener, and read its task kind and main runnable. Construction and both member reads look up
 * their Java targets in the static _members table by JNI signature. For Java-to-managed calls, the
 * cached handler delegates resolve the managed peer of the incoming object and forward to the same
 * virtual Type and TaskMain. The only per-instance state is the Java handle held by the base
 * class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Unimagsdk.Task {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='FwSendPowerTask']"
	[global::Android.Runtime.Register ("com/mivoto/unimagsdk/task/FwSendPowerTask", DoNotGenerateAcw=true)]
	public partial class FwSendPowerTask : global::Com.Mivoto.Acom.Tasks.Task {
		/// <summary>
		/// Shadows the base class member with this class's own Java class handle from _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class operations use this table, so member lookups resolve on this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java and managed types to the
		/// runtime, which uses them to choose between virtual and class-specific calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument sets whether this wrapper takes
		/// over the reference.
		/// </summary>
		protected FwSendPowerTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='FwSendPowerTask']/constructor[@name='FwSendPowerTask' and count(parameter)=2 and parameter[1][@type='com.mivoto.acom.AcomManager'] and parameter[2][@type='MilaRex.MSR.UniMag.UniMagTools.uniMagReaderToolsMsg']]"
		[Register (".ctor", "(Lcom/mivoto/acom/AcomManager;LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;)V", "")]
		public unsafe FwSendPowerTask (global::Com.Mivoto.Acom.AcomManager p0, global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle already exists, the Java object came first and is only being attached,
			// so allocation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null p0 or p1 is passed as a zero handle, so the Java constructor receives null
			// for it.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Allocating with GetType() gives a managed subclass its own Java class. The Java
			// constructor runs only in FinishCreateInstance, once the handle is stored.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/mivoto/acom/AcomManager;LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;)V", GetType (), __args);
			// The wrapper takes ownership of the new local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/mivoto/acom/AcomManager;LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;)V", this, __args);
		}
		/// <summary>
		/// Lazily created delegate through which Java reaches a managed override of getType.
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
		/// Looks up the managed peer while leaving the caller's reference alone, reads the virtual
		/// Type, and returns it to Java as a local handle.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mivoto.Unimagsdk.Task.FwSendPowerTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		public override unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='FwSendPowerTask']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/mivoto/acom/tasks/Task$TaskType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/mivoto/acom/tasks/Task$TaskType;";
				// Java virtual call, so a Java subclass override runs. The returned reference is
				// owned by the new wrapper, and a null result becomes null.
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
		/// Forwards a Java taskMain call to a managed override and returns the runnable as a local
		/// handle.
		/// </summary>
		static IntPtr n_TaskMain (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mivoto.Unimagsdk.Task.FwSendPowerTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TaskMain ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='FwSendPowerTask']/method[@name='taskMain' and count(parameter)=0]"
		[Register ("taskMain", "()Ljava/lang/Runnable;", "GetTaskMainHandler")]
		protected override unsafe global::Java.Lang.IRunnable TaskMain ()
		{
			const string __id = "taskMain.()Ljava/lang/Runnable;";
			// Looks up taskMain by signature, calls it virtually, and wraps the runnable in a
			// managed object that owns the reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static table built once, linking the Java class name to FwSendPowerTask. Every lookup
		/// above uses it.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/unimagsdk/task/FwSendPowerTask", typeof (FwSendPowerTask));
	}
}
