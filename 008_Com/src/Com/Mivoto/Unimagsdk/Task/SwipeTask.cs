/*
 * Managed binding for the Java class com/mivoto/unimagsdk/task/SwipeTask, giving access to its
 * two-argument constructor and its getType and taskMain methods. The constructor creates the Java
 * object with p0 and the double p1 and binds its handle. After that, Type and TaskMain invoke the
 * Java methods on that handle through _members. When Java calls getType or taskMain on an object
 * whose managed type overrides them, the registered handlers route the call to n_GetType or
 * n_TaskMain. These find the wrapper and call the managed member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Unimagsdk.Task {
	[global::Android.Runtime.Register ("com/mivoto/unimagsdk/task/SwipeTask", DoNotGenerateAcw=true)]
	public class SwipeTask : global::Com.Mivoto.Acom.Tasks.Task {
		/// <summary>
		/// Shared by every SwipeTask wrapper; class_ref and the Threshold members below all read
		/// the Java class handle from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/unimagsdk/task/SwipeTask", typeof (SwipeTask));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists instead of making a new one.
		/// </summary>
		protected SwipeTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='SwipeTask']/constructor[@name='SwipeTask' and count(parameter)=2 and parameter[1][@type='MilaRex.MSR.UniMag.UniMagReader.TaskExport'] and parameter[2][@type='double']]"
		[Register (".ctor", "(LIDTech/MSR/uniMag/uniMagReader$TaskExport;D)V", "")]
		public unsafe SwipeTask (global::MilaRex.MSR.UniMag.UniMagReader.TaskExport p0, double p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two slots, matching the two parameters in the signature
				// (LIDTech/MSR/uniMag/uniMagReader$TaskExport;D)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// p1 is passed unchanged as a JNI double, matching the D in the signature.
				__args [1] = new JniArgumentValue (p1);
				// Allocates the Java object for this.GetType(), so a managed subclass gets its own
				// Java peer class rather than SwipeTask.
				var __r = _members.InstanceMethods.StartCreateInstance ("(LIDTech/MSR/uniMag/uniMagReader$TaskExport;D)V", this.GetType (), __args);
				// Binding before FinishCreateInstance means a callback from inside the Java
				// constructor already finds this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(LIDTech/MSR/uniMag/uniMagReader$TaskExport;D)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves native__this owned by the Java caller.
			global::Com.Mivoto.Unimagsdk.Task.SwipeTask __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Unimagsdk.Task.SwipeTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( __this.Type);
		}
#pragma warning restore 0169

		public override unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='SwipeTask']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/mivoto/acom/tasks/Task$TaskType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/mivoto/acom/tasks/Task$TaskType;";
				
				try {
					// A virtual call, so the override in the Java object's actual class answers.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task.TaskType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_taskMain;
#pragma warning disable 0169
		static Delegate GetTaskMainHandler ()
		{
			if (cb_taskMain == null)
				cb_taskMain = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TaskMain);
			return cb_taskMain;
		}

		static IntPtr n_TaskMain (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Unimagsdk.Task.SwipeTask __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Unimagsdk.Task.SwipeTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( __this.TaskMain ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='SwipeTask']/method[@name='taskMain' and count(parameter)=0]"
		[Register ("taskMain", "()Ljava/lang/Runnable;", "GetTaskMainHandler")]
		protected override unsafe global::Java.Lang.IRunnable TaskMain ()
		{
			const string __id = "taskMain.()Ljava/lang/Runnable;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the IRunnable wrapper, which takes
				// ownership of it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
