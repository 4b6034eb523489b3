/*
 * Lets managed code build a Java command task from a TaskExport, a byte array and an int, and read
 * back its task kind and main runnable. Every call is routed through the static _members table,
 * which binds the Java class name to this managed type. The constructor, Type and TaskMain look up
 * their Java members in that table by JNI signature. When Java calls into a managed subclass that
 * overrides Type or TaskMain, the cached handler delegates unwrap the Java object and forward to
 * the same virtual members. Apart from the Java handle held by the base class, no instance state
 * is kept.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Unimagsdk.Task {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='CommandTask']"
	[global::Android.Runtime.Register ("com/mivoto/unimagsdk/task/CommandTask", DoNotGenerateAcw=true)]
	public partial class CommandTask : global::Com.Mivoto.Acom.Tasks.Task {
		/// <summary>
		/// Hides the base class member so this class hands out its own Java class handle, which it
		/// reads from _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table makes lookups done by the base class resolve against this
		/// Java class, not the parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime's method dispatch where this class's
		/// own Java methods end and a managed subclass begins.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. The transfer argument
		/// decides whether this wrapper takes over the passed reference.
		/// </summary>
		protected CommandTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='CommandTask']/constructor[@name='CommandTask' and count(parameter)=3 and parameter[1][@type='MilaRex.MSR.UniMag.UniMagReader.TaskExport'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register (".ctor", "(LIDTech/MSR/uniMag/uniMagReader$TaskExport;[BI)V", "")]
		public unsafe CommandTask (global::MilaRex.MSR.UniMag.UniMagReader.TaskExport p0, byte[] p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and is only being bound to
			// this wrapper, so a second one is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies p1 into a new Java byte array, so Java works on that copy and never on the
			// managed array.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				// The three slots follow the signature order: object, byte array, int. A null p0
				// is sent as a zero handle, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				// Passing GetType() lets a managed subclass allocate its own Java class.
				// Allocation comes first, and the Java constructor runs only in
				// FinishCreateInstance, after the handle has been set.
				var __r = _members.InstanceMethods.StartCreateInstance ("(LIDTech/MSR/uniMag/uniMagReader$TaskExport;[BI)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(LIDTech/MSR/uniMag/uniMagReader$TaskExport;[BI)V", this, __args);
			} finally {
				// This runs even when construction throws. Any changes Java made to its array are
				// copied back into p1, then the local reference is released. Both steps are
				// skipped when p1 is null.
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}
		/// <summary>
		/// Delegate through which Java calls getType. It is built on the first request and reused
		/// after that.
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
		/// Java calls this when a managed subclass overrides Type. The peer is looked up without
		/// taking ownership because the reference belongs to the calling frame, and the result goes
		/// back as a new local handle.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mivoto.Unimagsdk.Task.CommandTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		public override unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='CommandTask']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/mivoto/acom/tasks/Task$TaskType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/mivoto/acom/tasks/Task$TaskType;";
				// Dispatch is virtual on the Java side, so a Java subclass's getType runs. The
				// wrapper takes ownership of the returned local reference, and a null result gives
				// null.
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
		/// Bridges TaskMain the same way n_GetType bridges Type: a managed override's runnable is
		/// returned to Java as a local handle.
		/// </summary>
		static IntPtr n_TaskMain (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mivoto.Unimagsdk.Task.CommandTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TaskMain ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='CommandTask']/method[@name='taskMain' and count(parameter)=0]"
		[Register ("taskMain", "()Ljava/lang/Runnable;", "GetTaskMainHandler")]
		protected override unsafe global::Java.Lang.IRunnable TaskMain ()
		{
			const string __id = "taskMain.()Ljava/lang/Runnable;";
			// Calls Java taskMain virtually and wraps the runnable it returns, handing ownership
			// of the local reference to the wrapper.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Created once for the type. It binds the Java class name to CommandTask, backs every
		/// lookup above, and hides the base class's table.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/unimagsdk/task/CommandTask", typeof (CommandTask));
	}
}
