/*
 * Binds a Java task that configures a card reader, letting managed code construct it and call its
 * type and main-work members through JNI. The constructor hands the Java side a manager, a flag
 * and a list of configuration parameters, converting the list into a temporary Java list. Type and
 * TaskMain override members of the Task base, so calls on them reach the Java overrides through
 * this class's own _members table. The n_ callbacks route Java calls back to any managed override.
 * TaskMain only obtains a runnable from Java; running it is left to whoever receives it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Acom.Tasks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='AutoConfigTask']"
	[global::Android.Runtime.Register ("com/mivoto/acom/tasks/AutoConfigTask", DoNotGenerateAcw=true)]
	public partial class AutoConfigTask : global::Com.Mivoto.Acom.Tasks.Task {

		/// <summary>
		/// This class has its own member table, separate from the Task base's, so method IDs are
		/// resolved against this Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/tasks/AutoConfigTask", typeof (AutoConfigTask));

		internal new static IntPtr class_ref {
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
		/// The runtime uses this only to wrap an AutoConfigTask that Java already created.
		/// </summary>
		protected AutoConfigTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='AutoConfigTask']/constructor[@name='AutoConfigTask' and count(parameter)=3 and parameter[1][@type='com.mivoto.acom.AcomManager'] and parameter[2][@type='boolean'] and parameter[3][@type='java.util.List&lt;MilaRex.MSR.XMLManager.ConfigParameters&gt;']]"
		[Register (".ctor", "(Lcom/mivoto/acom/AcomManager;ZLjava/util/List;)V", "")]
		public unsafe AutoConfigTask (global::Com.Mivoto.Acom.AcomManager p0, bool p1, global::System.Collections.Generic.IList<global::MilaRex.MSR.XMLManager.ConfigParameters> p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skipping here stops a second Java object being made when Java constructs a managed
			// subclass.
			if (Handle != IntPtr.Zero)
				return;

			// The list is converted before the try so the finally can release it; a null list
			// becomes a null Java reference.
			IntPtr native_p2 = global::Android.Runtime.JavaList<global::MilaRex.MSR.XMLManager.ConfigParameters>.ToLocalJniHandle (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// This follows the same start, set-handle, finish order as the other bound
				// constructors; without SetHandle, FinishCreateInstance would have no Java object
				// to initialize.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/mivoto/acom/AcomManager;ZLjava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/mivoto/acom/AcomManager;ZLjava/util/List;)V", this, __args);
			} finally {
				// The Java constructor has returned by this point, so this local reference to the
				// list is no longer needed.
				JNIEnv.DeleteLocalRef (native_p2);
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
			global::Com.Mivoto.Acom.Tasks.AutoConfigTask __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.AutoConfigTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// TaskType is a Java object, so the managed result goes back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		public override unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='AutoConfigTask']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/mivoto/acom/tasks/Task$TaskType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/mivoto/acom/tasks/Task$TaskType;";
			
				// GetObject with TransferLocalRef wraps the returned TaskType instance and frees
				// the local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task.TaskType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
			global::Com.Mivoto.Acom.Tasks.AutoConfigTask __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.AutoConfigTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null runnable from a managed override goes back to Java as a null reference.
			return JNIEnv.ToLocalJniHandle (__this.TaskMain ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='AutoConfigTask']/method[@name='taskMain' and count(parameter)=0]"
		[Register ("taskMain", "()Ljava/lang/Runnable;", "GetTaskMainHandler")]
		protected override unsafe global::Java.Lang.IRunnable TaskMain ()
		{
			const string __id = "taskMain.()Ljava/lang/Runnable;";
		
			// This asks Java for the runnable without running it; the result can wrap any Java
			// Runnable.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
