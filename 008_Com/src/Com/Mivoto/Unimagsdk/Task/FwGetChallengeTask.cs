/*
 * Lets managed code build a Java firmware challenge task from a manager object and a tools message
 * listener, and read its task kind and main runnable. The static _members table maps the Java
 * class name to this type and resolves constructors and methods by JNI signature. Calls from
 * managed code go out through Type and TaskMain. Calls from Java into managed overrides come in
 * through the cached handler delegates, which find the peer object and forward to those same
 * virtual members. Only the base class's Java handle is held per instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Unimagsdk.Task {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='FwGetChallengeTask']"
	[global::Android.Runtime.Register ("com/mivoto/unimagsdk/task/FwGetChallengeTask", DoNotGenerateAcw=true)]
	public partial class FwGetChallengeTask : global::Com.Mivoto.Acom.Tasks.Task {
		/// <summary>
		/// Hides the inherited member so the handle returned is this class's own Java class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class lookups consult this table, so they resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Identifies this Java class to the runtime, which uses it alongside ThresholdType to
		/// decide whether a call reaches a managed subclass override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument decides who releases the
		/// reference.
		/// </summary>
		protected FwGetChallengeTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='FwGetChallengeTask']/constructor[@name='FwGetChallengeTask' and count(parameter)=2 and parameter[1][@type='com.mivoto.acom.AcomManager'] and parameter[2][@type='MilaRex.MSR.UniMag.UniMagTools.uniMagReaderToolsMsg']]"
		[Register (".ctor", "(Lcom/mivoto/acom/AcomManager;LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;)V", "")]
		public unsafe FwGetChallengeTask (global::Com.Mivoto.Acom.AcomManager p0, global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object was created first and is only
			// being bound, so creating another is skipped.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Both arguments are reference types. Each is sent as its Java handle, or as a zero
			// handle, which Java sees as null, when it is null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The runtime type is used so a managed subclass allocates its own Java class.
			// Allocation happens before FinishCreateInstance runs the Java constructor, and
			// SetHandle records the handle in between.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/mivoto/acom/AcomManager;LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;)V", GetType (), __args);
			// The wrapper takes ownership of the local reference from the allocation step.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/mivoto/acom/AcomManager;LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;)V", this, __args);
		}
		/// <summary>
		/// Callback delegate for getType, created on the first request and reused afterwards.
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
		/// Entry point Java uses when a managed subclass overrides Type. The caller's reference is
		/// borrowed, not taken, and the result goes back as a fresh local handle.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mivoto.Unimagsdk.Task.FwGetChallengeTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		public override unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='FwGetChallengeTask']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/mivoto/acom/tasks/Task$TaskType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/mivoto/acom/tasks/Task$TaskType;";
				// Invokes getType with Java virtual dispatch. The wrapper takes ownership of the
				// returned reference, and a null result gives null.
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
		/// Entry point for a managed override of TaskMain. It returns the runnable to Java as a
		/// local handle.
		/// </summary>
		static IntPtr n_TaskMain (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mivoto.Unimagsdk.Task.FwGetChallengeTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TaskMain ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='FwGetChallengeTask']/method[@name='taskMain' and count(parameter)=0]"
		[Register ("taskMain", "()Ljava/lang/Runnable;", "GetTaskMainHandler")]
		protected override unsafe global::Java.Lang.IRunnable TaskMain ()
		{
			const string __id = "taskMain.()Ljava/lang/Runnable;";
			// Calls Java taskMain virtually and wraps the runnable it returns, moving ownership of
			// the local reference to the wrapper.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Single static table binding the Java class name to FwGetChallengeTask. Every member
		/// above depends on it, and it hides the parent's table.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/unimagsdk/task/FwGetChallengeTask", typeof (FwGetChallengeTask));
	}
}
