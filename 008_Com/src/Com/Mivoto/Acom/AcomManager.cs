/*
 * Exposes a Java class to .NET as a managed peer and lets calls cross between the two runtimes in
 * both directions. Each public virtual member calls its Java method through the shared _members
 * table. It uses a call ID made of the Java method name plus its JNI signature, and it converts
 * arguments and results between managed objects and JNI handles. Each member also has a lazily
 * cached delegate, a handler getter and a static n_ callback, so Java can call back into a managed
 * subclass that overrides the member. The nested UMListener does the same for a BroadcastReceiver
 * whose OnReceive runs in Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Acom {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']"
	[global::Android.Runtime.Register ("com/mivoto/acom/AcomManager", DoNotGenerateAcw=true)]
	public class AcomManager : global::Java.Lang.Object {

		/// <summary>
		/// Per-type table of JNI class and method lookups shared by every member of this class.
		/// Call IDs such as "release.()V" are resolved against it, so the Java class name here must
		/// match the Register attribute on the class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/AcomManager", typeof (AcomManager));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same peer table that the instance calls
		/// use.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Part of public API.")]
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the static table routes every InstanceMethods call on this object through this
		/// class's Java type rather than a base type's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares a subclass against this class handle to decide whether a virtual
		/// call may go straight to Java or must dispatch to a managed override.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Part of public API.")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; both must describe this class, or override
		/// dispatch in subclasses is decided against the wrong type.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Part of public API.")]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this peer takes over and later frees the given JNI reference.
		/// </summary>
		protected AcomManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/constructor[@name='AcomManager' and count(parameter)=3 and parameter[1][@type='com.mivoto.acom.AcomManagerMsg'] and parameter[2][@type='com.mivoto.acom.AcomManagerMsg.CommandEncoder'] and parameter[3][@type='android.content.Context']]"
		[Register (".ctor", "(Lcom/mivoto/acom/AcomManagerMsg;Lcom/mivoto/acom/AcomManagerMsg$CommandEncoder;Landroid/content/Context;)V", "")]
		public unsafe AcomManager (global::Com.Mivoto.Acom.IAcomManagerMsg p0, global::Com.Mivoto.Acom.IAcomManagerMsgCommandEncoder p1, global::Android.Content.Context p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already bound to this peer, return at once so a second Java
			// object is not created.
			if (Handle != IntPtr.Zero)
				return;

			// The JNI signature picks the three-argument Java constructor; a different signature
			// would select another overload or fail lookup.
			const string __id = "(Lcom/mivoto/acom/AcomManagerMsg;Lcom/mivoto/acom/AcomManagerMsg$CommandEncoder;Landroid/content/Context;)V";
			// Three slots, one per constructor argument, on the stack so nothing has to be freed
			// after the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null managed argument becomes IntPtr.Zero, which Java receives as null; otherwise
			// the existing peer handle is passed without a new reference.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The cast to object makes the null test a plain reference check rather than any
			// equality operator defined on Context.
			__args [2] = new JniArgumentValue (((object) p2) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Passing the runtime type lets the library build the Java counterpart of a managed
			// subclass instead of the base Java class when this is called from a subclass.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The new local reference is handed to the peer, which turns it into its own lasting
			// reference; after this Handle is non-zero.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the two-step creation; it must run after SetHandle because it works on the
			// bound peer.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cached JNI callback delegate; it starts null and is built once on first request.
		/// </summary>
		static Delegate cb_getInfo_Manufacturer;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the Register attribute on Info_Manufacturer, so nothing in C#
		/// calls it and the unused-member warning is turned off around it.
		/// </summary>
		static Delegate GetGetInfo_ManufacturerHandler ()
		{
			// The null check makes creation lazy; a second call reuses the same delegate so the
			// marshaling wrapper is built only once.
			if (cb_getInfo_Manufacturer == null)
				cb_getInfo_Manufacturer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInfo_Manufacturer);
			return cb_getInfo_Manufacturer;
		}

		/// <summary>
		/// Entry point when Java calls getInfo_Manufacturer on an object backed by a managed
		/// subclass; it forwards to the virtual property so the override runs.
		/// </summary>
		static IntPtr n_GetInfo_Manufacturer (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference to this belongs to the Java caller and must not
			// be freed here; the null-forgiving operator assumes a peer can always be found.
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local string reference; a null managed result becomes a null Java
			// string.
			return JNIEnv.NewString (__this.Info_Manufacturer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='getInfo_Manufacturer' and count(parameter)=0]"
		public virtual unsafe string? Info_Manufacturer {
			// Ties the getter to the Java method and names the handler getter used when a subclass
			// overrides it.
			[Register ("getInfo_Manufacturer", "()Ljava/lang/String;", "GetGetInfo_ManufacturerHandler")]
			get {
				const string __id = "getInfo_Manufacturer.()Ljava/lang/String;";
				// Virtual dispatch on the Java side, so a Java subclass's version of the method is
				// the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java string and releases its local reference; a null Java
				// result gives a null managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy callback cache as the manufacturer property, bound to getInfo_Model.
		/// </summary>
		static Delegate cb_getInfo_Model;
#pragma warning disable 0169
		static Delegate GetGetInfo_ModelHandler ()
		{
			if (cb_getInfo_Model == null)
				cb_getInfo_Model = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInfo_Model);
			return cb_getInfo_Model;
		}

		/// <summary>
		/// Java-to-managed path for getInfo_Model; the result is marshaled back as a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetInfo_Model (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Info_Model);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='getInfo_Model' and count(parameter)=0]"
		public virtual unsafe string? Info_Model {
			// Registered getter; calls from Java into a managed override go through
			// GetGetInfo_ModelHandler.
			[Register ("getInfo_Model", "()Ljava/lang/String;", "GetGetInfo_ModelHandler")]
			get {
				const string __id = "getInfo_Model.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef frees the returned string reference once it has been copied
				// into a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getInfo_loadedXmlVersion, created on first use by the getter below.
		/// </summary>
		static Delegate cb_getInfo_loadedXmlVersion;
#pragma warning disable 0169
		static Delegate GetGetInfo_loadedXmlVersionHandler ()
		{
			if (cb_getInfo_loadedXmlVersion == null)
				cb_getInfo_loadedXmlVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInfo_loadedXmlVersion);
			return cb_getInfo_loadedXmlVersion;
		}

		/// <summary>
		/// Forwards a Java call to the managed Info_loadedXmlVersion, which may be overridden.
		/// </summary>
		static IntPtr n_GetInfo_loadedXmlVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Info_loadedXmlVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='getInfo_loadedXmlVersion' and count(parameter)=0]"
		public virtual unsafe string? Info_loadedXmlVersion {
			[Register ("getInfo_loadedXmlVersion", "()Ljava/lang/String;", "GetGetInfo_loadedXmlVersionHandler")]
			get {
				const string __id = "getInfo_loadedXmlVersion.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The value is read straight from Java on each access; nothing is cached on the
				// managed side.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for the getter that returns the message object given to the constructor's
		/// first parameter type.
		/// </summary>
		static Delegate cb_getIntern_AcomManagerMsg;
#pragma warning disable 0169
		static Delegate GetGetIntern_AcomManagerMsgHandler ()
		{
			if (cb_getIntern_AcomManagerMsg == null)
				cb_getIntern_AcomManagerMsg = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIntern_AcomManagerMsg);
			return cb_getIntern_AcomManagerMsg;
		}

		static IntPtr n_GetIntern_AcomManagerMsg (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java its own local reference to the managed result's Java
			// object, so the managed peer keeps its reference.
			return JNIEnv.ToLocalJniHandle (__this.Intern_AcomManagerMsg);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='getIntern_AcomManagerMsg' and count(parameter)=0]"
		public virtual unsafe global::Com.Mivoto.Acom.IAcomManagerMsg Intern_AcomManagerMsg {
			// The Java return type is the class named in the signature, while the managed type is
			// the matching interface.
			[Register ("getIntern_AcomManagerMsg", "()Lcom/mivoto/acom/AcomManagerMsg;", "GetGetIntern_AcomManagerMsgHandler")]
			get {
				const string __id = "getIntern_AcomManagerMsg.()Lcom/mivoto/acom/AcomManagerMsg;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java object as the interface type and takes over its local
				// reference; the null-forgiving operator means a null Java result is not flagged
				// at compile time.
				return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IAcomManagerMsg>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Callback cache for getIntern_ConfigParameters.
		/// </summary>
		static Delegate cb_getIntern_ConfigParameters;
#pragma warning disable 0169
		static Delegate GetGetIntern_ConfigParametersHandler ()
		{
			if (cb_getIntern_ConfigParameters == null)
				cb_getIntern_ConfigParameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIntern_ConfigParameters);
			return cb_getIntern_ConfigParameters;
		}

		/// <summary>
		/// Java-to-managed path; the managed result goes back to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_GetIntern_ConfigParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Intern_ConfigParameters);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='getIntern_ConfigParameters' and count(parameter)=0]"
		public virtual unsafe global::MilaRex.MSR.XMLManager.ConfigParameters Intern_ConfigParameters {
			// The Java class path in the signature is what JNI resolves; the managed type only
			// decides how the result is wrapped.
			[Register ("getIntern_ConfigParameters", "()LIDTech/MSR/XMLManager/ConfigParameters;", "GetGetIntern_ConfigParametersHandler")]
			get {
				const string __id = "getIntern_ConfigParameters.()LIDTech/MSR/XMLManager/ConfigParameters;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Finds or creates the managed wrapper for the returned object and takes over its
				// local reference.
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ConfigParameters>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Callback cache for getIntern_IOManager.
		/// </summary>
		static Delegate cb_getIntern_IOManager;
#pragma warning disable 0169
		static Delegate GetGetIntern_IOManagerHandler ()
		{
			if (cb_getIntern_IOManager == null)
				cb_getIntern_IOManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIntern_IOManager);
			return cb_getIntern_IOManager;
		}

		static IntPtr n_GetIntern_IOManager (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands the overriding property's result back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Intern_IOManager);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='getIntern_IOManager' and count(parameter)=0]"
		public virtual unsafe global::Com.Mivoto.Acom.IO.IOManager Intern_IOManager {
			[Register ("getIntern_IOManager", "()Lcom/mivoto/acom/io/IOManager;", "GetGetIntern_IOManagerHandler")]
			get {
				const string __id = "getIntern_IOManager.()Lcom/mivoto/acom/io/IOManager;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same return wrapping as the other object getters; the reference is owned by the
				// wrapper after this call.
				return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.IOManager>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Callback cache for getState_getRunningTask, whose result is a nested Java type.
		/// </summary>
		static Delegate cb_getState_getRunningTask;
#pragma warning disable 0169
		static Delegate GetGetState_getRunningTaskHandler ()
		{
			if (cb_getState_getRunningTask == null)
				cb_getState_getRunningTask = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetState_getRunningTask);
			return cb_getState_getRunningTask;
		}

		static IntPtr n_GetState_getRunningTask (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes the managed TaskType result back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.State_getRunningTask);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='getState_getRunningTask' and count(parameter)=0]"
		public virtual unsafe global::Com.Mivoto.Acom.Tasks.Task.TaskType State_getRunningTask {
			// The $ in the signature names a Java nested class, here TaskType inside Task.
			[Register ("getState_getRunningTask", "()Lcom/mivoto/acom/tasks/Task$TaskType;", "GetGetState_getRunningTaskHandler")]
			get {
				const string __id = "getState_getRunningTask.()Lcom/mivoto/acom/tasks/Task$TaskType;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is a Java object, not a primitive, so it is wrapped like any other
				// returned reference.
				return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task.TaskType>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Callback cache for getState_isAttached; the delegate returns bool rather than a handle.
		/// </summary>
		static Delegate cb_getState_isAttached;
#pragma warning disable 0169
		static Delegate GetGetState_isAttachedHandler ()
		{
			if (cb_getState_isAttached == null)
				cb_getState_isAttached = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetState_isAttached);
			return cb_getState_isAttached;
		}

		/// <summary>
		/// Boolean results cross JNI by value, so no reference is created or freed on this path.
		/// </summary>
		static bool n_GetState_isAttached (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.State_isAttached;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='getState_isAttached' and count(parameter)=0]"
		public virtual unsafe bool State_isAttached {
			[Register ("getState_isAttached", "()Z", "GetGetState_isAttachedHandler")]
			get {
				const string __id = "getState_isAttached.()Z";
				// InvokeVirtualBooleanMethod returns the Java boolean directly; there is nothing
				// to release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Callback cache for listener_register; Action because the Java method returns void.
		/// </summary>
		static Delegate cb_listener_register;
#pragma warning disable 0169
		static Delegate GetListener_registerHandler ()
		{
			if (cb_listener_register == null)
				cb_listener_register = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Listener_register);
			return cb_listener_register;
		}

		/// <summary>
		/// Forwards a Java call to listener_register into the managed method so a subclass override
		/// runs.
		/// </summary>
		static void n_Listener_register (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Listener_register ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='listener_register' and count(parameter)=0]"
		[Register ("listener_register", "()V", "GetListener_registerHandler")]
		public virtual unsafe void Listener_register ()
		{
			const string __id = "listener_register.()V";
			// Null argument pointer because the Java method takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback cache for listener_unregister.
		/// </summary>
		static Delegate cb_listener_unregister;
#pragma warning disable 0169
		static Delegate GetListener_unregisterHandler ()
		{
			if (cb_listener_unregister == null)
				cb_listener_unregister = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Listener_unregister);
			return cb_listener_unregister;
		}

		/// <summary>
		/// Java-to-managed path for listener_unregister.
		/// </summary>
		static void n_Listener_unregister (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Listener_unregister ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='listener_unregister' and count(parameter)=0]"
		[Register ("listener_unregister", "()V", "GetListener_unregisterHandler")]
		public virtual unsafe void Listener_unregister ()
		{
			const string __id = "listener_unregister.()V";
			// Void call with no arguments; any Java exception raised here comes back through the
			// library's invoke helper.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback cache for log_delete; the delegate returns int.
		/// </summary>
		static Delegate cb_log_delete;
#pragma warning disable 0169
		static Delegate GetLog_deleteHandler ()
		{
			if (cb_log_delete == null)
				cb_log_delete = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Log_delete);
			return cb_log_delete;
		}

		/// <summary>
		/// Returns the managed override's int unchanged to the Java caller.
		/// </summary>
		static int n_Log_delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Log_delete ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='log_delete' and count(parameter)=0]"
		[Register ("log_delete", "()I", "GetLog_deleteHandler")]
		public virtual unsafe int Log_delete ()
		{
			const string __id = "log_delete.()I";
			// The Java int is returned as it stands; the code puts no meaning on particular
			// values.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Callback cache for log_setEnableSave; the _Z suffix mirrors the single boolean
		/// parameter.
		/// </summary>
		static Delegate cb_log_setEnableSave_Z;
#pragma warning disable 0169
		static Delegate GetLog_setEnableSave_ZHandler ()
		{
			if (cb_log_setEnableSave_Z == null)
				cb_log_setEnableSave_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Log_setEnableSave_Z);
			return cb_log_setEnableSave_Z;
		}

		/// <summary>
		/// The boolean argument arrives by value and is passed straight to the managed method.
		/// </summary>
		static void n_Log_setEnableSave_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Log_setEnableSave (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='log_setEnableSave' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("log_setEnableSave", "(Z)V", "GetLog_setEnableSave_ZHandler")]
		public virtual unsafe void Log_setEnableSave (bool p0)
		{
			// "(Z)V" means one boolean in and void out.
			const string __id = "log_setEnableSave.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool goes by value, so no JNI reference has to be made or deleted.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback cache for log_setEnableVerbose.
		/// </summary>
		static Delegate cb_log_setEnableVerbose_Z;
#pragma warning disable 0169
		static Delegate GetLog_setEnableVerbose_ZHandler ()
		{
			if (cb_log_setEnableVerbose_Z == null)
				cb_log_setEnableVerbose_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Log_setEnableVerbose_Z);
			return cb_log_setEnableVerbose_Z;
		}

		/// <summary>
		/// Java-to-managed path for log_setEnableVerbose; same shape as the save flag.
		/// </summary>
		static void n_Log_setEnableVerbose_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Log_setEnableVerbose (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='log_setEnableVerbose' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("log_setEnableVerbose", "(Z)V", "GetLog_setEnableVerbose_ZHandler")]
		public virtual unsafe void Log_setEnableVerbose (bool p0)
		{
			const string __id = "log_setEnableVerbose.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// One-slot argument array holding the flag, then a virtual void call into Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback cache for release.
		/// </summary>
		static Delegate cb_release;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		/// <summary>
		/// Forwards a Java call to release into the managed method.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Release ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			const string __id = "release.()V";
			// Only calls the Java release method; the managed peer and its handle stay valid after
			// this call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback cache for setCfg_config; its name encodes both parameter types of the Java
		/// signature.
		/// </summary>
		static Delegate cb_setCfg_config_LIDTech_MSR_XMLManager_ConfigParameters_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCfg_config_LIDTech_MSR_XMLManager_ConfigParameters_Ljava_lang_String_Handler ()
		{
			if (cb_setCfg_config_LIDTech_MSR_XMLManager_ConfigParameters_Ljava_lang_String_ == null)
				cb_setCfg_config_LIDTech_MSR_XMLManager_ConfigParameters_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SetCfg_config_LIDTech_MSR_XMLManager_ConfigParameters_Ljava_lang_String_);
			return cb_setCfg_config_LIDTech_MSR_XMLManager_ConfigParameters_Ljava_lang_String_;
		}

		/// <summary>
		/// Two extra handles arrive from Java, one for the config object and one for the string,
		/// and both belong to the caller.
		/// </summary>
		static bool n_SetCfg_config_LIDTech_MSR_XMLManager_ConfigParameters_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming config reference without taking ownership; a zero handle gives
			// null.
			global::MilaRex.MSR.XMLManager.ConfigParameters? p0 = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ConfigParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed one without freeing the caller's reference; a
			// zero handle gives null.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The managed override's bool result is returned to Java by value.
			bool __ret = __this.SetCfg_config (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='setCfg_config' and count(parameter)=2 and parameter[1][@type='MilaRex.MSR.XMLManager.ConfigParameters'] and parameter[2][@type='java.lang.String']]"
		[Register ("setCfg_config", "(LIDTech/MSR/XMLManager/ConfigParameters;Ljava/lang/String;)Z", "GetSetCfg_config_LIDTech_MSR_XMLManager_ConfigParameters_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetCfg_config (global::MilaRex.MSR.XMLManager.ConfigParameters? p0, string? p1)
		{
			// "(...;Ljava/lang/String;)Z" means a config object and a string in and a boolean out.
			const string __id = "setCfg_config.(LIDTech/MSR/XMLManager/ConfigParameters;Ljava/lang/String;)Z";
			// Creates a local Java string that this method owns and must delete; a null p1 gives a
			// zero handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The try block makes sure the string reference is released even if the Java call
			// throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The config object goes as its existing handle, or IntPtr.Zero for null, with no
				// new reference to clean up.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Deletes only the string reference made above; the config handle belongs to its
				// peer and is left alone.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Callback cache for task_setAndStart.
		/// </summary>
		static Delegate cb_task_setAndStart_Lcom_mivoto_acom_tasks_Task_;
#pragma warning disable 0169
		static Delegate GetTask_setAndStart_Lcom_mivoto_acom_tasks_Task_Handler ()
		{
			if (cb_task_setAndStart_Lcom_mivoto_acom_tasks_Task_ == null)
				cb_task_setAndStart_Lcom_mivoto_acom_tasks_Task_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Task_setAndStart_Lcom_mivoto_acom_tasks_Task_);
			return cb_task_setAndStart_Lcom_mivoto_acom_tasks_Task_;
		}

		static void n_Task_setAndStart_Lcom_mivoto_acom_tasks_Task_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming task without taking its reference; a null Java task arrives as
			// null.
			global::Com.Mivoto.Acom.Tasks.Task? p0 = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.Tasks.Task> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Task_setAndStart (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='task_setAndStart' and count(parameter)=1 and parameter[1][@type='com.mivoto.acom.tasks.Task']]"
		[Register ("task_setAndStart", "(Lcom/mivoto/acom/tasks/Task;)V", "GetTask_setAndStart_Lcom_mivoto_acom_tasks_Task_Handler")]
		public virtual unsafe void Task_setAndStart (global::Com.Mivoto.Acom.Tasks.Task? p0)
		{
			const string __id = "task_setAndStart.(Lcom/mivoto/acom/tasks/Task;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null task is sent as IntPtr.Zero, which Java receives as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback cache for task_signalStoppedStatus.
		/// </summary>
		static Delegate cb_task_signalStoppedStatus;
#pragma warning disable 0169
		static Delegate GetTask_signalStoppedStatusHandler ()
		{
			if (cb_task_signalStoppedStatus == null)
				cb_task_signalStoppedStatus = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Task_signalStoppedStatus);
			return cb_task_signalStoppedStatus;
		}

		static void n_Task_signalStoppedStatus (IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-managed path for task_signalStoppedStatus.
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Task_signalStoppedStatus ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='task_signalStoppedStatus' and count(parameter)=0]"
		[Register ("task_signalStoppedStatus", "()V", "GetTask_signalStoppedStatusHandler")]
		public virtual unsafe void Task_signalStoppedStatus ()
		{
			// No arguments and no result; the call only reaches the Java method.
			const string __id = "task_signalStoppedStatus.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback cache for task_start_autoConfig, which takes a string and a boolean.
		/// </summary>
		static Delegate cb_task_start_autoConfig_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetTask_start_autoConfig_Ljava_lang_String_ZHandler ()
		{
			if (cb_task_start_autoConfig_Ljava_lang_String_Z == null)
				cb_task_start_autoConfig_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_Task_start_autoConfig_Ljava_lang_String_Z);
			return cb_task_start_autoConfig_Ljava_lang_String_Z;
		}

		static void n_Task_start_autoConfig_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the string argument; the boolean p1 is already a managed value.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Task_start_autoConfig (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='task_start_autoConfig' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("task_start_autoConfig", "(Ljava/lang/String;Z)V", "GetTask_start_autoConfig_Ljava_lang_String_ZHandler")]
		public virtual unsafe void Task_start_autoConfig (string? p0, bool p1)
		{
			const string __id = "task_start_autoConfig.(Ljava/lang/String;Z)V";
			// A new local string reference owned here; for example a null p0 yields a zero handle,
			// and deleting a zero handle in the finally block is skipped or ignored by the
			// library.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The string handle fills slot 0 and the boolean fills slot 1, matching the order
				// in the signature.
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs on both normal return and exception, so each call releases the one string
				// reference it made.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback cache for task_stop.
		/// </summary>
		static Delegate cb_task_stop;
#pragma warning disable 0169
		static Delegate GetTask_stopHandler ()
		{
			if (cb_task_stop == null)
				cb_task_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Task_stop);
			return cb_task_stop;
		}

		static void n_Task_stop (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer and calls its Task_stop so a subclass override runs.
			global::Com.Mivoto.Acom.AcomManager __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Task_stop ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager']/method[@name='task_stop' and count(parameter)=0]"
		[Register ("task_stop", "()V", "GetTask_stopHandler")]
		public virtual unsafe void Task_stop ()
		{
			const string __id = "task_stop.()V";
			// Virtual void call with no arguments into the Java task_stop.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager.UMListener']"
		[global::Android.Runtime.Register ("com/mivoto/acom/AcomManager$UMListener", DoNotGenerateAcw=true)]
		public class UMListener : global::Android.Content.BroadcastReceiver {

			/// <summary>
			/// Separate peer table for the nested Java class; the $ in its name matches the nested
			/// class in the Register attribute above.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/AcomManager$UMListener", typeof (UMListener));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Part of public API.")]
			internal static IntPtr class_ref {
				get {
					// JNI handle of the nested Java class, separate from the outer class handle.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Part of public API.")]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Part of public API.")]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Java listener; no public constructor is offered, so instances come
			/// only from existing Java objects or subclasses.
			/// </summary>
			protected UMListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached callback for onReceive, built on first request by the getter below.
			/// </summary>
			static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
			static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
			{
				if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
					cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
				return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
			}

			/// <summary>
			/// Called when Java delivers a broadcast to a listener backed by a managed subclass;
			/// all three references belong to the caller.
			/// </summary>
			static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Mivoto.Acom.AcomManager.UMListener __this = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager.UMListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Context and Intent are wrapped without taking ownership; a zero handle becomes
				// null.
				global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Content.Intent? p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p1, JniHandleOwnership.DoNotTransfer);
				// Dispatches to the virtual OnReceive, so an override in a managed subclass
				// handles the broadcast.
				__this.OnReceive (p0, p1);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/class[@name='AcomManager.UMListener']/method[@name='onReceive' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
			[Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
			public override unsafe void OnReceive (global::Android.Content.Context? p0, global::Android.Content.Intent? p1)
			{
				// Signature of BroadcastReceiver.onReceive, so this calls the nested Java class's
				// implementation.
				const string __id = "onReceive.(Landroid/content/Context;Landroid/content/Intent;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The cast to object forces a reference null check; null arguments are sent to
				// Java as zero handles.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Virtual void call with two arguments; no references are created here, so there
				// is nothing to free afterwards.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

		}
	}
}
