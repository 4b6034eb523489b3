/*
 * Lets managed code build a Java test task from a single TaskExport, and read its task kind and
 * main runnable. The static _members table links the Java class name to this type and resolves
 * each member by JNI signature. Managed-to-Java calls go through the Type and TaskMain wrappers.
 * Java-to-managed calls for overridden members come in through the cached handler delegates, which
 * find the managed peer and forward to those same virtual members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Unimagsdk.Task {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='CommandTestTask']"
	[global::Android.Runtime.Register ("com/mivoto/unimagsdk/task/CommandTestTask", DoNotGenerateAcw=true)]
	public partial class CommandTestTask : global::Com.Mivoto.Acom.Tasks.Task {
		/// <summary>
		/// Shadows the parent's member with this class's own Java class handle.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class member lookups use this table, so they target this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Supplies the Java class that the runtime compares against when choosing between virtual
		/// and class-specific dispatch. ThresholdType is the managed counterpart.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer argument says whether this object now
		/// owns that reference.
		/// </summary>
		protected CommandTestTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='CommandTestTask']/constructor[@name='CommandTestTask' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.UniMag.UniMagReader.TaskExport']]"
		[Register (".ctor", "(LIDTech/MSR/uniMag/uniMagReader$TaskExport;)V", "")]
		public unsafe CommandTestTask (global::MilaRex.MSR.UniMag.UniMagReader.TaskExport p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object was created first and is only being
			// attached, so building another is skipped.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The only argument. When p0 is null, a zero handle is passed and Java receives null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Allocation uses the runtime type, so a managed subclass gets its own Java class. The
			// Java constructor runs in FinishCreateInstance, after SetHandle has recorded the
			// handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("(LIDTech/MSR/uniMag/uniMagReader$TaskExport;)V", GetType (), __args);
			// Hands the fresh local reference to this wrapper, which takes ownership of it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(LIDTech/MSR/uniMag/uniMagReader$TaskExport;)V", this, __args);
		}
		/// <summary>
		/// Cached callback delegate for getType, created lazily on the first request.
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
		/// Java-side entry for a managed override of Type. The peer is fetched without taking
		/// ownership of the caller's reference, and the task type is returned as a new local
		/// handle.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mivoto.Unimagsdk.Task.CommandTestTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		public override unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='CommandTestTask']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/mivoto/acom/tasks/Task$TaskType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/mivoto/acom/tasks/Task$TaskType;";
				// Runs Java getType with virtual dispatch, then wraps the result. A null result
				// comes back as null.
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
		/// Java-side entry for a managed override of TaskMain. It converts the returned runnable to
		/// a local handle.
		/// </summary>
		static IntPtr n_TaskMain (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mivoto.Unimagsdk.Task.CommandTestTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TaskMain ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='CommandTestTask']/method[@name='taskMain' and count(parameter)=0]"
		[Register ("taskMain", "()Ljava/lang/Runnable;", "GetTaskMainHandler")]
		protected override unsafe global::Java.Lang.IRunnable TaskMain ()
		{
			const string __id = "taskMain.()Ljava/lang/Runnable;";
			// Looks up taskMain by signature, calls it virtually, and gives the returned local
			// reference to the runnable wrapper.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static table binding the Java class name to CommandTestTask. It must exist before any
		/// member above is used, and static initialization ensures that.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/unimagsdk/task/CommandTestTask", typeof (CommandTestTask));
	}
}
