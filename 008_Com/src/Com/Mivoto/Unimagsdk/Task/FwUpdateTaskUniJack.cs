/*
 * Lets managed code build and drive a Java task object, and lets Java call managed overrides of
 * its two methods. The public constructor marshals four arguments into a JNI call that creates the
 * Java object, copying the two byte arrays into temporary Java arrays and back again. Type and
 * TaskMain make virtual Java calls and wrap the references they return. The n_ methods, reached
 * through cached handler delegates, go the other way and forward Java's calls to those members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Unimagsdk.Task
{
    [Register("com/mivoto/unimagsdk/task/FwUpdateTaskUniJack", DoNotGenerateAcw = true)]
    public class FwUpdateTaskUniJack : global::Com.Mivoto.Acom.Tasks.Task
    {
        /// <summary>
        /// Binds this wrapper to its Java class; every lookup, instance creation and call below
        /// goes through it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/mivoto/unimagsdk/task/FwUpdateTaskUniJack", typeof(FwUpdateTaskUniJack));

        /// <summary>
        /// Callback delegates, built on first request by their Get...Handler methods and reused
        /// afterwards.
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
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes over the reference.
        /// </summary>
        protected FwUpdateTaskUniJack(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/mivoto/acom/AcomManager;LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;[B[B)V", "")]
        public unsafe FwUpdateTaskUniJack(global::Com.Mivoto.Acom.AcomManager p0, global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg p1, byte[] p2, byte[] p3)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Lcom/mivoto/acom/AcomManager;LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;[B[B)V";

            // A nonzero handle means the Java object already exists and this peer is only being
            // attached, so creating another would duplicate it.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr nativeFirstImage = JNIEnv.NewArray(p2);
            IntPtr nativeSecondImage = JNIEnv.NewArray(p3);
            try
            {
                // Slots follow the signature: the two objects' handles (zero when null), then the
                // two arrays.
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
                args[2] = new JniArgumentValue(nativeFirstImage);
                args[3] = new JniArgumentValue(nativeSecondImage);
                // The handle is stored before FinishCreateInstance runs the Java constructor, so
                // calls from that constructor into managed code can find this peer.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Runs even when construction throws: copying back makes Java's changes to the
                // arrays visible in p2 and p3, and deleting the local references releases them;
                // null arrays are skipped.
                if (p2 != null)
                {
                    JNIEnv.CopyArray(nativeFirstImage, p2);
                    JNIEnv.DeleteLocalRef(nativeFirstImage);
                }
                if (p3 != null)
                {
                    JNIEnv.CopyArray(nativeSecondImage, p3);
                    JNIEnv.DeleteLocalRef(nativeSecondImage);
                }
            }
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
            FwUpdateTaskUniJack task = Java.Lang.Object.GetObject<FwUpdateTaskUniJack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(task.Type);
        }

        public override unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType Type
        {
            [Register("getType", "()Lcom/mivoto/acom/tasks/Task$TaskType;", "GetGetTypeHandler")]
            get
            {
                // Virtual dispatch runs the Java class's own getType; the wrapper takes over and
                // releases the returned local reference.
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
        /// Same path as n_GetType, for taskMain, returning the runnable from TaskMain.
        /// </summary>
        private static IntPtr n_TaskMain(IntPtr jnienv, IntPtr native__this)
        {
            FwUpdateTaskUniJack task = Java.Lang.Object.GetObject<FwUpdateTaskUniJack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
