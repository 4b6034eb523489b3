/*
 * Binds a Java card-reader task that clears the device's buffer to a managed class, so C# code can
 * build it for a reader and read its task type and main routine. Managed calls to Type and
 * TaskMain go through the shared _members table to the Java methods. The static n_ callbacks let
 * Java reach those members back in managed code. The constructor creates the Java object first and
 * then attaches this peer to it.
 */
using Android.Runtime;
using Java.Interop;
using System;

#nullable enable

namespace Com.Mivoto.Unimagsdk.Task
{
	/// <summary>
	/// <para>A Task meant to Clear the Device's Buffer. 
	///           </para>
	/// </summary>
	/// <java-name>
	/// com/mivoto/unimagsdk/task/ClearBufferTask
	/// </java-name>
	[global::Android.Runtime.Register ("com/mivoto/unimagsdk/task/ClearBufferTask", DoNotGenerateAcw=true)]
	public partial class ClearBufferTask : global::Com.Mivoto.Acom.Tasks.Task {
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Cached callback delegate, created on the first GetGetTypeHandler call and reused
		/// afterwards, so every registration gets the same instance.
		/// </summary>
		static global::System.Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Entry point when Java calls getType: finds the managed peer for native__this without
		/// taking over that reference, reads Type and hands back a fresh local handle.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Mivoto.Unimagsdk.Task.ClearBufferTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Type);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_taskMain;
#pragma warning disable 0169
		static Delegate GetTaskMainHandler ()
		{
			if (cb_taskMain == null)
				cb_taskMain = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TaskMain);
			return cb_taskMain;
		}

		/// <summary>
		/// Mirrors n_GetType for taskMain, returning the peer's Runnable as a local handle.
		/// </summary>
		static IntPtr n_TaskMain (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Mivoto.Unimagsdk.Task.ClearBufferTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.TaskMain ());
		}
#pragma warning restore 0169

		public override unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='ClearBufferTask']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/mivoto/acom/tasks/Task$TaskType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/mivoto/acom/tasks/Task$TaskType;";
				// Calls getType virtually, so an override on the Java side runs; the returned
				// local reference is then owned and released by GetObject.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task.TaskType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='ClearBufferTask']/constructor[@name='ClearBufferTask' and count(parameter)=1 and parameter[1][@type='uniMagReader.TaskExport']]"
		[Register (".ctor", "(LIDTech/MSR/uniMag/uniMagReader$TaskExport;)V", "")]
		public unsafe ClearBufferTask (global::MilaRex.MSR.UniMag.UniMagReader.TaskExport? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(LIDTech/MSR/uniMag/uniMagReader$TaskExport;)V";

			// A nonzero Handle means a Java object is already bound to this peer, so no second one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __jarray = stackalloc JniArgumentValue [1];
			__jarray [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Creates the Java object for the runtime type and binds its local reference to this
			// peer, then completes construction with the same arguments; the handle has to be set
			// before the finishing step.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __jarray);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __jarray);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.unimagsdk.task']/class[@name='ClearBufferTask']/method[@name='taskMain' and count(parameter)=0]"
		[Register ("taskMain", "()Ljava/lang/Runnable;", "GetTaskMainHandler")]
		protected override unsafe global::Java.Lang.IRunnable? TaskMain ()
		{
			const string __id = "taskMain.()Ljava/lang/Runnable;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Unlike Type, the result is nullable, so there is no null-forgiving operator here.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Holds the JNI class and method lookups shared by every member above.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/unimagsdk/task/ClearBufferTask", typeof (ClearBufferTask));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this peer takes ownership of it.
		/// </summary>
		protected ClearBufferTask (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
