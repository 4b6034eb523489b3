/*
 * Lets managed code build a Java task object from one object argument, and lets Java call managed
 * overrides of its two methods. The constructor creates the Java object through JNI; Type and
 * TaskMain make virtual Java calls and wrap the references they return. The n_ callbacks, reached
 * through lazily cached delegates, forward Java's calls to those members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Unimagsdk.Task
{
    [Register("com/mivoto/unimagsdk/task/GetReaderTypeTask", DoNotGenerateAcw = true)]
    public class GetReaderTypeTask : global::Com.Mivoto.Acom.Tasks.Task
    {
        /// <summary>
        /// Binds this wrapper to its Java class; all lookups, creation and calls use it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/mivoto/unimagsdk/task/GetReaderTypeTask", typeof(GetReaderTypeTask));

        /// <summary>
        /// Built on first request by the matching Get...Handler method and reused afterwards.
        /// </summary>
        private static Delegate cb_getType;
        private static Delegate cb_taskMain;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; transfer says who owns the
        /// reference.
        /// </summary>
        protected GetReaderTypeTask(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(LIDTech/MSR/uniMag/uniMagReader$TaskExport;)V", "")]
        public unsafe GetReaderTypeTask(global::MilaRex.MSR.UniMag.UniMagReader.TaskExport p0)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(LIDTech/MSR/uniMag/uniMagReader$TaskExport;)V";

            // A nonzero handle means the Java object already exists and this peer is only being
            // attached, so no second instance is made.
            if (Handle != IntPtr.Zero)
                return;

            // One slot holding the argument's handle, zero when p0 is null; no arrays are
            // involved, so nothing needs releasing afterwards.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            // The handle is stored before FinishCreateInstance runs the Java constructor, so
            // callbacks made during construction find this peer.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        private static Delegate GetGetTypeHandler()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetType));
            return cb_getType;
        }

        /// <summary>
        /// Java enters here for getType: finds the managed peer without taking its reference, reads
        /// Type so a managed override runs, and returns a new local reference.
        /// </summary>
        private static IntPtr n_GetType(IntPtr jnienv, IntPtr native__this)
        {
            GetReaderTypeTask task = Java.Lang.Object.GetObject<GetReaderTypeTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(task.Type);
        }

        public override unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType Type
        {
            [Register("getType", "()Lcom/mivoto/acom/tasks/Task$TaskType;", "GetGetTypeHandler")]
            get
            {
                // Virtual dispatch runs the Java class's getType; the returned local reference is
                // taken over and released by the wrapper.
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getType.()Lcom/mivoto/acom/tasks/Task$TaskType;", this, null);
                return Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task.TaskType>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetTaskMainHandler()
        {
            if (cb_taskMain == null)
                cb_taskMain = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_TaskMain));
            return cb_taskMain;
        }

        /// <summary>
        /// Same path as n_GetType, for taskMain.
        /// </summary>
        private static IntPtr n_TaskMain(IntPtr jnienv, IntPtr native__this)
        {
            GetReaderTypeTask task = Java.Lang.Object.GetObject<GetReaderTypeTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(task.TaskMain());
        }

        [Register("taskMain", "()Ljava/lang/Runnable;", "GetTaskMainHandler")]
        protected override unsafe Java.Lang.IRunnable TaskMain()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("taskMain.()Ljava/lang/Runnable;", this, null);
            return Java.Lang.Object.GetObject<Java.Lang.IRunnable>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
