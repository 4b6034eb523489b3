/*
 * Lets managed code build a Java connect task from a TaskExport and a flag, and read its task kind
 * and main runnable. Each member resolves its Java counterpart through the static _members table
 * by JNI signature. The handler delegates let Java reach managed overrides of Type and TaskMain:
 * they look up the managed peer for the incoming Java object and call the same virtual members.
 * The wrapper holds no state of its own beyond the base class's Java handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Unimagsdk.Task {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='ConnectTask']"
	[global::Android.Runtime.Register ("com/mivoto/unimagsdk/task/ConnectTask", DoNotGenerateAcw=true)]
	public partial class ConnectTask : global::Com.Mivoto.Acom.Tasks.Task {
		/// <summary>
		/// Replaces the inherited member so this class hands out its own Java class handle.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes member lookups shared with the base class run against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime where this class sits in the hierarchy
		/// when it decides how to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an already existing Java object. The transfer argument
		/// controls whether ownership of the reference moves here.
		/// </summary>
		protected ConnectTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='ConnectTask']/constructor[@name='ConnectTask' and count(parameter)=2 and parameter[1][@type='MilaRex.MSR.UniMag.UniMagReader.TaskExport'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(LIDTech/MSR/uniMag/uniMagReader$TaskExport;Z)V", "")]
		public unsafe ConnectTask (global::MilaRex.MSR.UniMag.UniMagReader.TaskExport p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this wrapper, so no second
			// one is allocated.
			if (Handle != IntPtr.Zero)
				return;

			// Two slots in signature order: an object handle (zero when p0 is null) and p1 passed
			// as a JNI boolean.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// Allocation uses GetType() so managed subclasses map to their own Java class. The
			// handle is stored before FinishCreateInstance runs the Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("(LIDTech/MSR/uniMag/uniMagReader$TaskExport;Z)V", GetType (), __args);
			// The local reference returned by allocation becomes owned by this wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(LIDTech/MSR/uniMag/uniMagReader$TaskExport;Z)V", this, __args);
		}
		/// <summary>
		/// Delegate used by Java to call getType on a managed subclass. It is built once and then
		/// reused.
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
		/// Resolves the managed peer without taking the caller's reference, reads the virtual Type,
		/// and returns it to Java as a new local handle.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mivoto.Unimagsdk.Task.ConnectTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		public override unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='ConnectTask']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/mivoto/acom/tasks/Task$TaskType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/mivoto/acom/tasks/Task$TaskType;";
				// Virtual Java call, so an override in a Java subclass wins. The wrapper owns the
				// resulting local reference, and a null result yields null.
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
		/// Like n_GetType, but forwards to TaskMain and hands the runnable back to Java.
		/// </summary>
		static IntPtr n_TaskMain (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mivoto.Unimagsdk.Task.ConnectTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TaskMain ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='ConnectTask']/method[@name='taskMain' and count(parameter)=0]"
		[Register ("taskMain", "()Ljava/lang/Runnable;", "GetTaskMainHandler")]
		protected override unsafe global::Java.Lang.IRunnable TaskMain ()
		{
			const string __id = "taskMain.()Ljava/lang/Runnable;";
			// Calls Java taskMain by signature and wraps the runnable it returns, taking ownership
			// of the reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Created once, this table ties the Java class name to ConnectTask and is used by every
		/// member above.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/unimagsdk/task/ConnectTask", typeof (ConnectTask));
	}
}
