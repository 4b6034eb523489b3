/*
 * Wraps the Java class com/mivoto/acom/io/IOManager and its nested RPDClient, RPDResult and
 * RPDStatus types so managed code can call them through JNI. Each wrapper method looks up its Java
 * method by a name-and-signature key in a shared JniPeerMembers table and invokes it on the
 * wrapped Java instance. Overridable methods also get a static n_ callback and a lazily built
 * delegate, so Java calls can reach a managed override. Arrays and strings travel as temporary JNI
 * local references that are freed after each call, and byte arrays are copied back in both
 * directions so writes on either side stay visible. IRPDClientInvoker wraps Java objects that
 * implement RPDClient but have no managed peer.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections;
using System.Collections.Generic;
using Object = Java.Lang.Object;


namespace Com.Mivoto.Acom.IO
{
    [Register("com/mivoto/acom/io/IOManager", DoNotGenerateAcw=true)]
    public partial class IOManager : Java.Lang.Object
    {

        /// <summary>
        /// Delegate caches, one per overridable Java method. Each starts null and is filled the
        /// first time its Get...Handler method is asked for it, and the same delegate is returned
        /// on every later request.
        /// </summary>
        static Delegate cb_getConfigCopy;
        static Delegate cb_getTonePlayer;
        static Delegate cb_deleteLogs;
        static Delegate cb_processParsedData_arrayB;
        static Delegate cb_recordPlayDecode_Lcom_mivoto_acom_io_IOManager_RPDClient_arrayBDZZ;
        static Delegate cb_release;
        static Delegate cb_setConfig_LIDTech_MSR_XMLManager_ConfigParameters_;
        static Delegate cb_setDeviceMediaVolumeAutoConfig;
        static Delegate cb_setDeviceMediaVolumeToMax;
        static Delegate cb_setDeviceMediaVolumeToMaxMinusArg_I;
        static Delegate cb_setDeviceMediaVolumeToMaxMinusArgAutoConfig_I;
        static Delegate cb_setSaveLog_Z;
        static Delegate cb_soundDetected;

        /// <summary>
        /// JNI handle of the Java class, resolved by _members from the class name it was built
        /// with.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Lets the Java.Lang.Object base class reach this type's shared member table for its own
        /// method and field lookups.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// With ThresholdType, tells the base class which Java class and managed type this wrapper
        /// stands for; both are read from _members.
        /// </summary>
        protected override IntPtr ThresholdClass {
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
        /// Wraps a Java object that already exists. transfer says whether this wrapper takes over
        /// the given JNI reference or leaves it with the caller.
        /// </summary>
        protected IOManager(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java IOManager from a Context and a command encoder. Either argument may
        /// be null, and a null one is passed to the Java constructor as a null reference.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Lcom/mivoto/acom/AcomManagerMsg$CommandEncoder;)V", "")]
        public unsafe IOManager (global::Android.Content.Context p0, global::Com.Mivoto.Acom.IAcomManagerMsgCommandEncoder p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If the base constructor already left a handle on this object, the Java instance
            // exists and none is created here.
            if (Handle != IntPtr.Zero)
                return;

            // JNI signature of the Java constructor: a Context and an
            // AcomManagerMsg$CommandEncoder, returning void. It must match the Java class exactly
            // or the constructor lookup fails.
            const string __id = "(Landroid/content/Context;Lcom/mivoto/acom/AcomManagerMsg$CommandEncoder;)V";
            // Two argument slots on the stack, in the order of the signature: slot 0 holds the
            // Context and slot 1 the encoder.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // Only the existing handle is passed, so no new reference is created that would need
            // freeing afterwards.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            // Creation is split into StartCreateInstance and FinishCreateInstance, with SetHandle
            // in between. Both steps receive the same signature, the runtime type and the same
            // arguments.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
            // TransferLocalRef: this wrapper takes over the local reference returned by
            // StartCreateInstance, so nothing else may delete it.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }


        /// <summary>
        /// Returns the cached delegate for the ConfigCopy getter; the Register attribute on that
        /// getter names this method. When a managed subclass overrides a wrapped member, a Java
        /// call to it arrives at the matching n_ method through such a delegate, and from there
        /// reaches the override.
        /// </summary>
        static Delegate GetGetConfigCopyHandler ()
        {
            if (cb_getConfigCopy == null)
                cb_getConfigCopy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConfigCopy);
            return cb_getConfigCopy;
        }

        /// <summary>
        /// Called when Java invokes getConfigCopy on an object with a managed peer. It finds the
        /// managed wrapper for the Java this and returns a local reference to the property value; a
        /// null value becomes a null reference.
        /// </summary>
        static IntPtr n_GetConfigCopy (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer: the this reference belongs to the JNI caller, so looking up the
            // wrapper must not take ownership of it.
            global::Com.Mivoto.Acom.IO.IOManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ConfigCopy);
        }

        /// <summary>
        /// Calls Java getConfigCopy. The returned ConfigParameters wrapper takes over the local
        /// reference from the call, and a null Java result gives null.
        /// </summary>
        public virtual unsafe global::MilaRex.MSR.XMLManager.ConfigParameters ConfigCopy {
            [Register ("getConfigCopy", "()LIDTech/MSR/XMLManager/ConfigParameters;", "GetGetConfigCopyHandler")]
            get {
                const string __id = "getConfigCopy.()LIDTech/MSR/XMLManager/ConfigParameters;";
                try {
                    // Looks up the method ID from the name-and-signature key and calls it with no
                    // arguments.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ConfigParameters> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }


        /// <summary>
        /// Cached delegate for the TonePlayer getter, built on first request.
        /// </summary>
        static Delegate GetGetTonePlayerHandler ()
        {
            if (cb_getTonePlayer == null)
                cb_getTonePlayer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTonePlayer);
            return cb_getTonePlayer;
        }

        /// <summary>
        /// Java-to-managed path for getTonePlayer: reads the managed TonePlayer property and
        /// returns a local reference to it, or a null reference for null.
        /// </summary>
        static IntPtr n_GetTonePlayer (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mivoto.Acom.IO.IOManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.TonePlayer);
        }

        /// <summary>
        /// Calls Java getTonePlayer and wraps the result. The wrapper owns the local reference, and
        /// a null Java result yields null.
        /// </summary>
        public virtual unsafe global::Com.Mivoto.Acom.IO.TonePlayer TonePlayer {
            [Register ("getTonePlayer", "()Lcom/mivoto/acom/io/TonePlayer;", "GetGetTonePlayerHandler")]
            get {
                const string __id = "getTonePlayer.()Lcom/mivoto/acom/io/TonePlayer;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.TonePlayer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }


        /// <summary>
        /// Cached delegate for DeleteLogs, built on first request.
        /// </summary>
        static Delegate GetDeleteLogsHandler ()
        {
            if (cb_deleteLogs == null)
                cb_deleteLogs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DeleteLogs);
            return cb_deleteLogs;
        }

        /// <summary>
        /// Returns the managed DeleteLogs result to Java unchanged, as a JNI int.
        /// </summary>
        static int n_DeleteLogs (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mivoto.Acom.IO.IOManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DeleteLogs ();
        }

        /// <summary>
        /// Calls Java deleteLogs and returns its int result unchanged. The meaning of the number is
        /// decided by the Java method.
        /// </summary>
        [Register ("deleteLogs", "()I", "GetDeleteLogsHandler")]
        public virtual unsafe int DeleteLogs ()
        {
            const string __id = "deleteLogs.()I";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            } finally {
            }
        }


        /// <summary>
        /// Cached delegate for the byte-array ProcessParsedData callback.
        /// </summary>
        static Delegate GetProcessParsedData_arrayBHandler ()
        {
            if (cb_processParsedData_arrayB == null)
                cb_processParsedData_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ProcessParsedData_arrayB);
            return cb_processParsedData_arrayB;
        }

        /// <summary>
        /// Java-to-managed path for processParsedData. The Java byte array is copied into a new
        /// managed array and the managed override runs on that copy. Any changes are then copied
        /// back into the Java array before returning, so the Java caller sees writes made by the
        /// override.
        /// </summary>
        static bool n_ProcessParsedData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Mivoto.Acom.IO.IOManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // For a null Java array GetArray gives null, and that null is passed on to
            // ProcessParsedData as is.
            byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            bool __ret = __this.ProcessParsedData (p0);
            // Skipped for a null array, since there is nothing to copy back.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return __ret;
        }

        /// <summary>
        /// Calls Java processParsedData on a temporary Java copy of p0. Example: with p0 = {1, 2,
        /// 3}, NewArray builds a Java byte[3] holding 1, 2, 3. If the Java method sets element 0 to
        /// 9, the copy-back in finally leaves p0 as {9, 2, 3}.
        /// </summary>
        [Register ("processParsedData", "([B)Z", "GetProcessParsedData_arrayBHandler")]
        public virtual unsafe bool ProcessParsedData (byte[] p0)
        {
            const string __id = "processParsedData.([B)Z";
            // Creates a new local reference on each call. It must be deleted below, or it stays
            // alive until the current JNI frame ends.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // Passes the temporary array's handle, not p0, so Java works only on the copy
                // until it is copied back.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // For a null p0 no Java array was made, so there is nothing to copy or delete.
                // Because this runs in finally, the copy-back and delete also happen when the Java
                // call throws.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
        }


        /// <summary>
        /// Cached delegate for the RecordPlayDecode callback, built on first request.
        /// </summary>
        static Delegate GetRecordPlayDecode_Lcom_mivoto_acom_io_IOManager_RPDClient_arrayBDZZHandler ()
        {
            if (cb_recordPlayDecode_Lcom_mivoto_acom_io_IOManager_RPDClient_arrayBDZZ == null)
                cb_recordPlayDecode_Lcom_mivoto_acom_io_IOManager_RPDClient_arrayBDZZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, double, bool, bool, IntPtr>) n_RecordPlayDecode_Lcom_mivoto_acom_io_IOManager_RPDClient_arrayBDZZ);
            return cb_recordPlayDecode_Lcom_mivoto_acom_io_IOManager_RPDClient_arrayBDZZ;
        }

        /// <summary>
        /// Java-to-managed path for recordPlayDecode. It wraps the client and the byte array,
        /// passes the double and both booleans through by value, and returns a local reference to
        /// the managed RPDResult.
        /// </summary>
        static IntPtr n_RecordPlayDecode_Lcom_mivoto_acom_io_IOManager_RPDClient_arrayBDZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, double p2, bool p3, bool p4)
        {
            global::Com.Mivoto.Acom.IO.IOManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the client without taking ownership of its reference. A Java RPDClient with no
            // managed peer is wrapped through IRPDClientInvoker, the type named on the IRPDClient
            // Register attribute.
            global::Com.Mivoto.Acom.IO.IOManager.IRPDClient p0 = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.IRPDClient> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Managed copy of the Java byte array; null stays null.
            byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The RPDResult is converted to a local reference before the array copy-back, so the
            // override's changes to p1 are written to Java after it has returned.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RecordPlayDecode (p0, p1, p2, p3, p4));
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
            return __ret;
        }

        /// <summary>
        /// Calls Java recordPlayDecode with a client, a byte array, a double and two booleans, and
        /// wraps the returned IOManager$RPDResult. The byte array goes out as a temporary Java copy
        /// and is copied back afterwards, as in ProcessParsedData.
        /// </summary>
        [Register ("recordPlayDecode", "(Lcom/mivoto/acom/io/IOManager$RPDClient;[BDZZ)Lcom/mivoto/acom/io/IOManager$RPDResult;", "GetRecordPlayDecode_Lcom_mivoto_acom_io_IOManager_RPDClient_arrayBDZZHandler")]
        public virtual unsafe global::Com.Mivoto.Acom.IO.IOManager.RPDResult RecordPlayDecode (global::Com.Mivoto.Acom.IO.IOManager.IRPDClient p0, byte[] p1, double p2, bool p3, bool p4)
        {
            const string __id = "recordPlayDecode.(Lcom/mivoto/acom/io/IOManager$RPDClient;[BDZZ)Lcom/mivoto/acom/io/IOManager$RPDResult;";
            // Temporary Java copy of p1, or none when p1 is null. Deleted in finally.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                // Five slots in the order of the signature (RPDClient;[BDZZ): slot 0 is the
                // client, 1 the byte array, 2 the double, and 3 and 4 the two booleans. Reordering
                // them would hand values to the wrong Java parameters.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                // A null client becomes a null Java reference. Otherwise its existing handle is
                // passed, so nothing extra needs freeing.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (p2);
                __args [3] = new JniArgumentValue (p3);
                __args [4] = new JniArgumentValue (p4);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The result wrapper takes over the local reference from the call; a null Java
                // result yields null.
                return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Copy-back and delete run only when a temporary array exists, and they also run
                // if the call throws.
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
            }
        }


        /// <summary>
        /// Cached delegate for Release, built on first request.
        /// </summary>
        static Delegate GetReleaseHandler ()
        {
            if (cb_release == null)
                cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
            return cb_release;
        }

        /// <summary>
        /// Java-to-managed path for release: forwards to the managed Release.
        /// </summary>
        static void n_Release (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mivoto.Acom.IO.IOManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Release ();
        }

        /// <summary>
        /// Calls Java release with no arguments. This wrapper's own handle is left untouched;
        /// disposing the wrapper is a separate step.
        /// </summary>
        [Register ("release", "()V", "GetReleaseHandler")]
        public virtual unsafe void Release ()
        {
            const string __id = "release.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }


        /// <summary>
        /// Cached delegate for SetConfig, built on first request.
        /// </summary>
        static Delegate GetSetConfig_LIDTech_MSR_XMLManager_ConfigParameters_Handler ()
        {
            if (cb_setConfig_LIDTech_MSR_XMLManager_ConfigParameters_ == null)
                cb_setConfig_LIDTech_MSR_XMLManager_ConfigParameters_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConfig_LIDTech_MSR_XMLManager_ConfigParameters_);
            return cb_setConfig_LIDTech_MSR_XMLManager_ConfigParameters_;
        }

        /// <summary>
        /// Java-to-managed path for setConfig. It wraps the Java config object without taking its
        /// reference and passes it to the managed SetConfig.
        /// </summary>
        static void n_SetConfig_LIDTech_MSR_XMLManager_ConfigParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Mivoto.Acom.IO.IOManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::MilaRex.MSR.XMLManager.ConfigParameters p0 = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ConfigParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetConfig (p0);
        }

        /// <summary>
        /// Passes a ConfigParameters to Java setConfig.
        /// </summary>
        [Register ("setConfig", "(LIDTech/MSR/XMLManager/ConfigParameters;)V", "GetSetConfig_LIDTech_MSR_XMLManager_ConfigParameters_Handler")]
        public virtual unsafe void SetConfig (global::MilaRex.MSR.XMLManager.ConfigParameters p0)
        {
            const string __id = "setConfig.(LIDTech/MSR/XMLManager/ConfigParameters;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null config becomes a null Java reference; any check on it is left to the Java
                // method.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }


        /// <summary>
        /// Cached delegate for SetDeviceMediaVolumeAutoConfig.
        /// </summary>
        static Delegate GetSetDeviceMediaVolumeAutoConfigHandler ()
        {
            if (cb_setDeviceMediaVolumeAutoConfig == null)
                cb_setDeviceMediaVolumeAutoConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SetDeviceMediaVolumeAutoConfig);
            return cb_setDeviceMediaVolumeAutoConfig;
        }

        static bool n_SetDeviceMediaVolumeAutoConfig (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mivoto.Acom.IO.IOManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed result to Java as a JNI boolean.
            return __this.SetDeviceMediaVolumeAutoConfig ();
        }

        /// <summary>
        /// Calls Java setDeviceMediaVolumeAutoConfig with no arguments and returns its boolean
        /// result.
        /// </summary>
        [Register ("setDeviceMediaVolumeAutoConfig", "()Z", "GetSetDeviceMediaVolumeAutoConfigHandler")]
        public virtual unsafe bool SetDeviceMediaVolumeAutoConfig ()
        {
            const string __id = "setDeviceMediaVolumeAutoConfig.()Z";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            } finally {
            }
        }


        /// <summary>
        /// Cached delegate for SetDeviceMediaVolumeToMax.
        /// </summary>
        static Delegate GetSetDeviceMediaVolumeToMaxHandler ()
        {
            if (cb_setDeviceMediaVolumeToMax == null)
                cb_setDeviceMediaVolumeToMax = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetDeviceMediaVolumeToMax);
            return cb_setDeviceMediaVolumeToMax;
        }

        static void n_SetDeviceMediaVolumeToMax (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mivoto.Acom.IO.IOManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetDeviceMediaVolumeToMax ();
        }

        /// <summary>
        /// Calls Java setDeviceMediaVolumeToMax with no arguments; nothing is returned.
        /// </summary>
        [Register ("setDeviceMediaVolumeToMax", "()V", "GetSetDeviceMediaVolumeToMaxHandler")]
        public virtual unsafe void SetDeviceMediaVolumeToMax ()
        {
            const string __id = "setDeviceMediaVolumeToMax.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }


        /// <summary>
        /// Cached delegate for SetDeviceMediaVolumeToMaxMinusArg.
        /// </summary>
        static Delegate GetSetDeviceMediaVolumeToMaxMinusArg_IHandler ()
        {
            if (cb_setDeviceMediaVolumeToMaxMinusArg_I == null)
                cb_setDeviceMediaVolumeToMaxMinusArg_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDeviceMediaVolumeToMaxMinusArg_I);
            return cb_setDeviceMediaVolumeToMaxMinusArg_I;
        }

        static void n_SetDeviceMediaVolumeToMaxMinusArg_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Mivoto.Acom.IO.IOManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetDeviceMediaVolumeToMaxMinusArg (p0);
        }

        /// <summary>
        /// Calls Java setDeviceMediaVolumeToMaxMinusArg with one int.
        /// </summary>
        [Register ("setDeviceMediaVolumeToMaxMinusArg", "(I)V", "GetSetDeviceMediaVolumeToMaxMinusArg_IHandler")]
        public virtual unsafe void SetDeviceMediaVolumeToMaxMinusArg (int p0)
        {
            const string __id = "setDeviceMediaVolumeToMaxMinusArg.(I)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // p0 goes to Java by value as a JNI int. Any range check is left to the Java
                // method.
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }


        /// <summary>
        /// Cached delegate for SetDeviceMediaVolumeToMaxMinusArgAutoConfig.
        /// </summary>
        static Delegate GetSetDeviceMediaVolumeToMaxMinusArgAutoConfig_IHandler ()
        {
            if (cb_setDeviceMediaVolumeToMaxMinusArgAutoConfig_I == null)
                cb_setDeviceMediaVolumeToMaxMinusArgAutoConfig_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_SetDeviceMediaVolumeToMaxMinusArgAutoConfig_I);
            return cb_setDeviceMediaVolumeToMaxMinusArgAutoConfig_I;
        }

        static bool n_SetDeviceMediaVolumeToMaxMinusArgAutoConfig_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Mivoto.Acom.IO.IOManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SetDeviceMediaVolumeToMaxMinusArgAutoConfig (p0);
        }

        /// <summary>
        /// Calls Java setDeviceMediaVolumeToMaxMinusArgAutoConfig with one int and returns its
        /// boolean result. p0 is passed by value with no check here.
        /// </summary>
        [Register ("setDeviceMediaVolumeToMaxMinusArgAutoConfig", "(I)Z", "GetSetDeviceMediaVolumeToMaxMinusArgAutoConfig_IHandler")]
        public virtual unsafe bool SetDeviceMediaVolumeToMaxMinusArgAutoConfig (int p0)
        {
            const string __id = "setDeviceMediaVolumeToMaxMinusArgAutoConfig.(I)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
            }
        }


        /// <summary>
        /// Cached delegate for SetSaveLog.
        /// </summary>
        static Delegate GetSetSaveLog_ZHandler ()
        {
            if (cb_setSaveLog_Z == null)
                cb_setSaveLog_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSaveLog_Z);
            return cb_setSaveLog_Z;
        }

        static void n_SetSaveLog_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Mivoto.Acom.IO.IOManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetSaveLog (p0);
        }

        /// <summary>
        /// Passes one boolean to Java setSaveLog; nothing is returned.
        /// </summary>
        [Register ("setSaveLog", "(Z)V", "GetSetSaveLog_ZHandler")]
        public virtual unsafe void SetSaveLog (bool p0)
        {
            const string __id = "setSaveLog.(Z)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }


        /// <summary>
        /// Cached delegate for SoundDetected.
        /// </summary>
        static Delegate GetSoundDetectedHandler ()
        {
            if (cb_soundDetected == null)
                cb_soundDetected = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SoundDetected);
            return cb_soundDetected;
        }

        static void n_SoundDetected (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mivoto.Acom.IO.IOManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SoundDetected ();
        }

        /// <summary>
        /// Calls Java soundDetected with no arguments.
        /// </summary>
        [Register ("soundDetected", "()V", "GetSoundDetectedHandler")]
        public virtual unsafe void SoundDetected ()
        {
            const string __id = "soundDetected.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Shared member table for IOManager. Every wrapper method above looks up its Java method
        /// through it by name-and-signature key, and class_ref, ThresholdClass, ThresholdType and
        /// JniPeerMembers all read from it. Because it is a static readonly initializer, it is set
        /// before any member of the class uses it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/io/IOManager", typeof (IOManager));
        [global::Android.Runtime.Register ("com/mivoto/acom/io/IOManager$RPDClient", DoNotGenerateAcw=true)]
        internal partial class IRPDClientInvoker : global::Java.Lang.Object, global::Com.Mivoto.Acom.IO.IOManager.IRPDClient {

            /// <summary>
            /// Global reference to the runtime Java class of the wrapped object. It is made in the
            /// constructor and freed in Dispose. Method IDs are looked up on this class, and
            /// holding it keeps that class alive while the IDs are in use.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Class handle of the RPDClient interface itself. Validate uses it to check that a
            /// handle implements the interface.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Cached delegate for isCanceled, built on first request.
            /// </summary>
            static Delegate cb_isCanceled;
#pragma warning disable 0169
            /// <summary>
            /// Handler named in the IsCanceled Register attribute on IRPDClient. It is found by
            /// that name rather than called directly, and it lets Java call isCanceled on an object
            /// backed by a managed IRPDClient implementation.
            /// </summary>
            static Delegate GetIsCanceledHandler ()
            {
                if (cb_isCanceled == null)
                    cb_isCanceled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCanceled);
                return cb_isCanceled;
            }

            /// <summary>
            /// Finds the managed IRPDClient behind the Java this without taking the reference, and
            /// returns its IsCanceled value.
            /// </summary>
            static bool n_IsCanceled (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Mivoto.Acom.IO.IOManager.IRPDClient __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.IRPDClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsCanceled;
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for isCanceled. It is zero until first use and then reused for this
            /// instance.
            /// </summary>
            IntPtr id_isCanceled;

            /// <summary>
            /// Calls isCanceled on the wrapped Java object. Example: the first read finds
            /// id_isCanceled at zero and looks it up on class_ref; a second read skips the lookup
            /// and calls at once.
            /// </summary>
            public bool IsCanceled {
                get {
                    if (id_isCanceled == IntPtr.Zero)
                        id_isCanceled = JNIEnv.GetMethodID (class_ref, "isCanceled", "()Z");
                    return JNIEnv.CallBooleanMethod  (Handle, id_isCanceled);
                }
            }

            /// <summary>
            /// Cached delegate for processResponse, built on first request.
            /// </summary>
            static Delegate cb_processResponse_Ljava_util_List_;
#pragma warning disable 0169
            static Delegate GetProcessResponse_Ljava_util_List_Handler ()
            {
                if (cb_processResponse_Ljava_util_List_ == null)
                    cb_processResponse_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ProcessResponse_Ljava_util_List_);
                return cb_processResponse_Ljava_util_List_;
            }

            /// <summary>
            /// Java-to-managed path for processResponse: wraps the Java list and returns the
            /// managed implementation's answer.
            /// </summary>
            static bool n_ProcessResponse_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Mivoto.Acom.IO.IOManager.IRPDClient __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.IRPDClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Java list is wrapped as a JavaList of byte arrays without taking ownership
                // of the reference, and handed on as an IList.
                global::System.Collections.Generic.IList<byte[]> p0 = global::Android.Runtime.JavaList<byte[]>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.ProcessResponse (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for processResponse. It is zero until first use and then cached per
            /// instance.
            /// </summary>
            IntPtr id_processResponse_Ljava_util_List_;

            /// <summary>
            /// Calls processResponse on the wrapped Java object with p0 turned into a Java list,
            /// and returns its boolean result.
            /// </summary>
            public unsafe bool ProcessResponse (global::System.Collections.Generic.IList<byte[]> p0)
            {
                if (id_processResponse_Ljava_util_List_ == IntPtr.Zero)
                    id_processResponse_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "processResponse", "(Ljava/util/List;)Z");
                // Local reference to a Java list for p0. It is deleted right after the call.
                IntPtr native_p0 = global::Android.Runtime.JavaList<byte[]>.ToLocalJniHandle (p0);
                // Uses JValue with JNIEnv calls, because this invoker calls through method IDs it
                // looked up itself rather than through _members.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                bool __rm = JNIEnv.CallBooleanMethod (Handle, id_processResponse_Ljava_util_List_, __args);
                // Freed after the call so that repeated calls do not pile up local references in
                // the current JNI frame.
                JNIEnv.DeleteLocalRef (native_p0);
                return __rm;
            }

            /// <summary>
            /// Cached delegate for processSound, built on first request.
            /// </summary>
            static Delegate cb_processSound;
#pragma warning disable 0169
            static Delegate GetProcessSoundHandler ()
            {
                if (cb_processSound == null)
                    cb_processSound = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ProcessSound);
                return cb_processSound;
            }

            /// <summary>
            /// Java-to-managed path for processSound: forwards to the managed implementation.
            /// </summary>
            static void n_ProcessSound (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Mivoto.Acom.IO.IOManager.IRPDClient __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.IRPDClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ProcessSound ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for processSound, looked up on first use.
            /// </summary>
            IntPtr id_processSound;

            /// <summary>
            /// Calls processSound on the wrapped Java object with no arguments.
            /// </summary>
            public void ProcessSound ()
            {
                if (id_processSound == IntPtr.Zero)
                    id_processSound = JNIEnv.GetMethodID (class_ref, "processSound", "()V");
                JNIEnv.CallVoidMethod (Handle, id_processSound);
            }

            /// <summary>
            /// Member table for the RPDClient interface, keyed by its Java name. java_class_ref and
            /// JniPeerMembers come from it, while the calls above use the per-instance class_ref.
            /// </summary>
            internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/mivoto/acom/io/IOManager$RPDClient", typeof (IRPDClientInvoker));
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Unlike the other wrappers here, reports the runtime class of the wrapped object
            /// rather than the class from the member table.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Looks up or creates the managed IRPDClient for handle; transfer decides who owns the
            /// reference.
            /// </summary>
            public static global::Com.Mivoto.Acom.IO.IOManager.IRPDClient GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.IRPDClient> (handle, transfer);
            }

            /// <summary>
            /// Runs as the base constructor's argument, so a handle that does not implement
            /// RPDClient is rejected before any wrapper takes it over. The error message names the
            /// Java class that was found and the type that was expected.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.mivoto.acom.io.IOManager.RPDClient"));
                return handle;
            }

            /// <summary>
            /// Frees the global class reference before the base class releases the object handle.
            /// Zeroing class_ref stops a second Dispose call from deleting it twice.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Wraps a Java RPDClient. Validate checks the type first, then the object's runtime
            /// class is kept as a global reference for later method ID lookups.
            /// </summary>
            public IRPDClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference, which is valid only in the current JNI
                // frame. So it is promoted to a global one and the local one is deleted.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

        }

        [global::Android.Runtime.Register ("com/mivoto/acom/io/IOManager$RPDResult", DoNotGenerateAcw=true)]
        public partial class RPDResult : global::Java.Lang.Object {
            /// <summary>
            /// Member table for IOManager$RPDResult. All field and method wrappers of this class go
            /// through it.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/io/IOManager$RPDResult", typeof (RPDResult));

            /// <summary>
            /// Reads and writes the Java field data, of type java.util.List, directly rather than
            /// through a getter.
            /// </summary>
            [Register ("data")]
            public global::System.Collections.IList Data {
                get {
                    // Each read fetches the field again and wraps the returned local reference in
                    // a new JavaList, which takes ownership of it.
                    return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("data.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // Converts value to a Java list, stores it in the field and deletes its own
                    // local reference. From then on the field keeps the Java object alive.
                    IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("data.Ljava/util/List;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }
            /// <summary>
            /// Java field lastMatch, of type byte[], exposed as a list of bytes.
            /// </summary>
            [Register ("lastMatch")]
            public global::System.Collections.Generic.IList<byte> LastMatch {
                get {
                    // Each read wraps the array currently in the field. A wrapper taken before the
                    // field is replaced keeps pointing at the old array.
                    return global::Android.Runtime.JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("lastMatch.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // Converts value to a Java byte array, stores it and frees the temporary local
                    // reference, even if setting the field throws.
                    IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("lastMatch.[B", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }
            /// <summary>
            /// Boolean field packetDetected, read and written as a JNI boolean with no references
            /// to manage.
            /// </summary>
            [Register ("packetDetected")]
            public bool PacketDetected {
                get {
                    return _members.InstanceFields.GetBooleanValue ("packetDetected.Z", this);
                }
                set {
                    _members.InstanceFields.SetValue ("packetDetected.Z", this, value);
                }
            }
            /// <summary>
            /// Field status, holding an RPDStatus constant or null.
            /// </summary>
            [Register ("status")]
            public global::Com.Mivoto.Acom.IO.IOManager.RPDStatus Status {
                get {
                    // Each read wraps the local reference returned for the field, and the wrapper
                    // owns it.
                    return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDStatus> (_members.InstanceFields.GetObjectValue ("status.Lcom/mivoto/acom/io/IOManager$RPDStatus;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // A new local reference for the enum object, or a null reference for null. It
                    // is deleted once the field is set.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("status.Lcom/mivoto/acom/io/IOManager$RPDStatus;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }
            internal static IntPtr class_ref {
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
            /// Wraps an existing Java RPDResult; transfer decides who owns the reference.
            /// </summary>
            protected RPDResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Cached delegate for isCanceledOrFailed.
            /// </summary>
            static Delegate cb_isCanceledOrFailed;
#pragma warning disable 0169
            static Delegate GetIsCanceledOrFailedHandler ()
            {
                if (cb_isCanceledOrFailed == null)
                    cb_isCanceledOrFailed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCanceledOrFailed);
                return cb_isCanceledOrFailed;
            }

            /// <summary>
            /// Java-to-managed path for isCanceledOrFailed: returns the managed property value.
            /// </summary>
            static bool n_IsCanceledOrFailed (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Mivoto.Acom.IO.IOManager.RPDResult __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsCanceledOrFailed;
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java isCanceledOrFailed. The decision is made by the Java method, not by
            /// reading Status here.
            /// </summary>
            public virtual unsafe bool IsCanceledOrFailed {
                [Register ("isCanceledOrFailed", "()Z", "GetIsCanceledOrFailedHandler")]
                get {
                    const string __id = "isCanceledOrFailed.()Z";
                    try {
                        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                        return __rm;
                    } finally {
                    }
                }
            }

            /// <summary>
            /// Cached delegate for isParsed.
            /// </summary>
            static Delegate cb_isParsed;
#pragma warning disable 0169
            static Delegate GetIsParsedHandler ()
            {
                if (cb_isParsed == null)
                    cb_isParsed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsParsed);
                return cb_isParsed;
            }

            static bool n_IsParsed (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Mivoto.Acom.IO.IOManager.RPDResult __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsParsed;
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java isParsed and returns its answer.
            /// </summary>
            public virtual unsafe bool IsParsed {
                [Register ("isParsed", "()Z", "GetIsParsedHandler")]
                get {
                    const string __id = "isParsed.()Z";
                    try {
                        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                        return __rm;
                    } finally {
                    }
                }
            }

            /// <summary>
            /// Cached delegate for isTimedOut.
            /// </summary>
            static Delegate cb_isTimedOut;
#pragma warning disable 0169
            static Delegate GetIsTimedOutHandler ()
            {
                if (cb_isTimedOut == null)
                    cb_isTimedOut = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTimedOut);
                return cb_isTimedOut;
            }

            static bool n_IsTimedOut (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Mivoto.Acom.IO.IOManager.RPDResult __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.IsTimedOut;
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls Java isTimedOut and returns its answer.
            /// </summary>
            public virtual unsafe bool IsTimedOut {
                [Register ("isTimedOut", "()Z", "GetIsTimedOutHandler")]
                get {
                    const string __id = "isTimedOut.()Z";
                    try {
                        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                        return __rm;
                    } finally {
                    }
                }
            }

            /// <summary>
            /// Cached delegate for containsStr.
            /// </summary>
            static Delegate cb_containsStr_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetContainsStr_Ljava_lang_String_Handler ()
            {
                if (cb_containsStr_Ljava_lang_String_ == null)
                    cb_containsStr_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ContainsStr_Ljava_lang_String_);
                return cb_containsStr_Ljava_lang_String_;
            }

            /// <summary>
            /// Converts the Java string to a managed string without taking the reference, then
            /// calls the managed ContainsStr.
            /// </summary>
            static bool n_ContainsStr_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Mivoto.Acom.IO.IOManager.RPDResult __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.ContainsStr (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Passes p0 to Java containsStr as a new Java string and returns its answer.
            /// </summary>
            [Register ("containsStr", "(Ljava/lang/String;)Z", "GetContainsStr_Ljava_lang_String_Handler")]
            public virtual unsafe bool ContainsStr (string p0)
            {
                const string __id = "containsStr.(Ljava/lang/String;)Z";
                // Local reference for the string. It is deleted in finally, even when the call
                // throws.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                    return __rm;
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Cached delegate for the byte-array matches overload.
            /// </summary>
            static Delegate cb_matches_arrayB;
#pragma warning disable 0169
            static Delegate GetMatches_arrayBHandler ()
            {
                if (cb_matches_arrayB == null)
                    cb_matches_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Matches_arrayB);
                return cb_matches_arrayB;
            }

            /// <summary>
            /// Java-to-managed path for matches([B). As with processParsedData, the managed
            /// override works on a copy that is written back to the Java array afterwards.
            /// </summary>
            static bool n_Matches_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Mivoto.Acom.IO.IOManager.RPDResult __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
                bool __ret = __this.Matches (p0);
                if (p0 != null)
                    JNIEnv.CopyArray (p0, native_p0);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// The overload is chosen by argument type: a byte[] goes to matches([B)Z and a string
            /// to matches(Ljava/lang/String;)Z. Each has its own key and its own callback.
            /// </summary>
            [Register ("matches", "([B)Z", "GetMatches_arrayBHandler")]
            public virtual unsafe bool Matches (byte[] p0)
            {
                const string __id = "matches.([B)Z";
                // Temporary Java copy of p0; none is made when p0 is null.
                IntPtr native_p0 = JNIEnv.NewArray (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                    return __rm;
                } finally {
                    // Copies any Java-side changes back into p0 and frees the temporary array.
                    // Skipped when p0 is null.
                    if (p0 != null) {
                        JNIEnv.CopyArray (native_p0, p0);
                        JNIEnv.DeleteLocalRef (native_p0);
                    }
                }
            }

            /// <summary>
            /// Cached delegate for the string matches overload.
            /// </summary>
            static Delegate cb_matches_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetMatches_Ljava_lang_String_Handler ()
            {
                if (cb_matches_Ljava_lang_String_ == null)
                    cb_matches_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Matches_Ljava_lang_String_);
                return cb_matches_Ljava_lang_String_;
            }

            /// <summary>
            /// Converts the Java string without taking the reference, then calls the managed string
            /// Matches.
            /// </summary>
            static bool n_Matches_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Mivoto.Acom.IO.IOManager.RPDResult __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.Matches (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Passes p0 as a new Java string to matches(String) and returns its answer. The local
            /// reference is freed in finally.
            /// </summary>
            [Register ("matches", "(Ljava/lang/String;)Z", "GetMatches_Ljava_lang_String_Handler")]
            public virtual unsafe bool Matches (string p0)
            {
                const string __id = "matches.(Ljava/lang/String;)Z";
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                    return __rm;
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Creates a new Java RPDResult with its no-argument constructor; its fields start with
            /// whatever that constructor sets.
            /// </summary>
            [Register (".ctor", "()V", "")]
            public unsafe RPDResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // If a handle is already present, the Java object exists and none is created here.
                if (Handle != IntPtr.Zero)
                    return;

                const string __id = "()V";
                try {
                    // null arguments, since the constructor takes none. The wrapper then takes
                    // over the returned local reference.
                    var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance (__id, this, null);
                } finally {
                }
            }

        }

        [global::Android.Runtime.Register ("com/mivoto/acom/io/IOManager$RPDStatus", DoNotGenerateAcw=true)]
        public sealed partial class RPDStatus : global::Java.Lang.Enum {
            /// <summary>
            /// Member table for the Java enum IOManager$RPDStatus. The constant getters, ValueOf
            /// and Values use its static fields and methods.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/io/IOManager$RPDStatus", typeof (RPDStatus));

            /// <summary>
            /// Each of the four constant getters reads its Java static field on every call and
            /// wraps the returned local reference.
            /// </summary>
            [Register ("CANCELED")]
            public static global::Com.Mivoto.Acom.IO.IOManager.RPDStatus Canceled {
                get {
                    return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDStatus> (_members.StaticFields.GetObjectValue ("CANCELED.Lcom/mivoto/acom/io/IOManager$RPDStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register ("FAILED")]
            public static global::Com.Mivoto.Acom.IO.IOManager.RPDStatus Failed {
                get {
                    return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDStatus> (_members.StaticFields.GetObjectValue ("FAILED.Lcom/mivoto/acom/io/IOManager$RPDStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register ("PARSED")]
            public static global::Com.Mivoto.Acom.IO.IOManager.RPDStatus Parsed {
                get {
                    return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDStatus> (_members.StaticFields.GetObjectValue ("PARSED.Lcom/mivoto/acom/io/IOManager$RPDStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register ("TIMEDOUT")]
            public static global::Com.Mivoto.Acom.IO.IOManager.RPDStatus Timedout {
                get {
                    return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDStatus> (_members.StaticFields.GetObjectValue ("TIMEDOUT.Lcom/mivoto/acom/io/IOManager$RPDStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// JNI handle of the enum class, taken from _members.
            /// </summary>
            internal static IntPtr class_ref {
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
            /// Internal, so outside code cannot make new constants; wrappers come only from Java
            /// values.
            /// </summary>
            internal RPDStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Calls the enum's static valueOf with p0 as a Java string. Java's Enum.valueOf
            /// accepts only an exact constant name, such as PARSED, and throws for any other name
            /// or for null.
            /// </summary>
            [Register ("valueOf", "(Ljava/lang/String;)Lcom/mivoto/acom/io/IOManager$RPDStatus;", "")]
            public static unsafe global::Com.Mivoto.Acom.IO.IOManager.RPDStatus ValueOf (string p0)
            {
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/mivoto/acom/io/IOManager$RPDStatus;";
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    // A static call, so no instance is passed, only the one string argument.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager.RPDStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Returns every RPDStatus constant in the order Java declares them.
            /// </summary>
            [Register ("values", "()[Lcom/mivoto/acom/io/IOManager$RPDStatus;", "")]
            public static unsafe global::Com.Mivoto.Acom.IO.IOManager.RPDStatus[] Values ()
            {
                const string __id = "values.()[Lcom/mivoto/acom/io/IOManager$RPDStatus;";
                try {
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    // Java's values returns a new array on each call. GetArray turns it into a
                    // managed RPDStatus[] and takes over the local reference.
                    return (global::Com.Mivoto.Acom.IO.IOManager.RPDStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivoto.Acom.IO.IOManager.RPDStatus));
                } finally {
                }
            }

        }

        [global::Android.Runtime.Register ("com/mivoto/acom/io/IOManager$RPDClient", "", "Com.Mivoto.Acom.IO.IOManager/IRPDClientInvoker")]
        public partial interface IRPDClient : IJavaObject, IDisposable {

            /// <summary>
            /// Each member's Register attribute gives its Java method, its signature and the
            /// IRPDClientInvoker handler Java uses to reach a managed implementation. IsCanceled
            /// maps to isCanceled with no arguments.
            /// </summary>
            bool IsCanceled {
                [global::Android.Runtime.Register ("isCanceled", "()Z", "GetIsCanceledHandler:Com.Mivoto.Acom.IO.IOManager/IRPDClientInvoker, LorvoNex")] get;
            }

            /// <summary>
            /// processResponse receives a java.util.List, seen here as an IList of byte arrays, and
            /// returns a boolean to Java.
            /// </summary>
            [global::Android.Runtime.Register ("processResponse", "(Ljava/util/List;)Z", "GetProcessResponse_Ljava_util_List_Handler:Com.Mivoto.Acom.IO.IOManager/IRPDClientInvoker, LorvoNex")]
            bool ProcessResponse (global::System.Collections.Generic.IList<byte[]> p0);

            /// <summary>
            /// processSound takes no arguments and returns nothing.
            /// </summary>
            [global::Android.Runtime.Register ("processSound", "()V", "GetProcessSoundHandler:Com.Mivoto.Acom.IO.IOManager/IRPDClientInvoker, LorvoNex")]
            void ProcessSound ();

        }
    }
}
