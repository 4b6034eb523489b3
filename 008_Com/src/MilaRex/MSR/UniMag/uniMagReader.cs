/*
 * Lets C# code drive a Java card-reader object and lets Java call back into managed overrides of
 * its methods. Each Java method gets two paths. The first is a public virtual member that packs
 * its arguments into JniArgumentValue slots and invokes Java through the shared _members cache.
 * The second is a static n_ callback, built once by its Get…Handler and kept in a cb_ field, that
 * Java uses when a managed subclass overrides that member. String and array arguments become JNI
 * local references that are freed in finally blocks. Nested classes FwExport, TaskExport and
 * UmAcomMsgImpl, and three Java enum wrappers, follow the same scheme.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace MilaRex.MSR.UniMag {
	// Metadata.xml XPath class reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']"
	[global::Android.Runtime.Register ("MilaRex/MSR/uniMag/uniMagReader", DoNotGenerateAcw=true)]
	public class UniMagReader : global::Java.Lang.Object {

		/// <summary>
		/// Shared JNI lookup for this Java class, keyed by its Java name. Every member below hands
		/// it an id of the form name.signature, and it resolves and caches the Java class and
		/// method ids, so only the first call pays for the lookup. The managed type argument lets
		/// it tell an exact UniMagReader from a managed subclass.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("MilaRex/MSR/uniMag/uniMagReader", typeof (UniMagReader));

		/// <summary>
		/// Hides the inherited class_ref with this binding's own Java class handle. The handle is
		/// owned by _members, so callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives inherited Java.Lang.Object code this class's member cache, so base operations
		/// resolve members against this Java class rather than a parent class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this binding was
		/// made for. Runtime code compares an instance's real type against them to tell a plain
		/// wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of constructing one. The runtime uses it
		/// when a Java reference has to surface as this type, and transfer says whether the wrapper
		/// takes over the JNI reference it is given.
		/// </summary>
		protected UniMagReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// This constructor is generated (ctor="yes" or ctorWithSetup="yes" in class element) & not hand-editable.
		// Metadata.xml XPath constructor reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/constructor[@name='uniMagReader' and count(parameter)=3 and parameter[1][@type='MilaRex.MSR.UniMag.uniMagReaderMsg'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='MilaRex.MSR.UniMag.uniMagReader.ReaderType']]"
		[global::Android.Runtime.Register (".ctor", "(LIDTech/MSR/uniMag/uniMagReaderMsg;Landroid/content/Context;LIDTech/MSR/uniMag/uniMagReader$ReaderType;)V", "")]
		public unsafe UniMagReader (global::MilaRex.MSR.UniMag.IUniMagReaderMsg p0, global::Android.Content.Context p1, global::MilaRex.MSR.UniMag.UniMagReader.ReaderType p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Key for the three-argument Java constructor, which takes a message-callback object,
			// an Android Context and a reader-type constant, in that order.
			const string __id = "(LIDTech/MSR/uniMag/uniMagReaderMsg;Landroid/content/Context;LIDTech/MSR/uniMag/uniMagReader$ReaderType;)V";
			// Skips construction when a handle is already set. That happens when Java created the
			// object itself and the runtime is now attaching this managed peer; building a second
			// Java object here would leave the first without a wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// One stack slot per constructor argument. The slots only need to live until the Java
			// constructor returns, which happens before this method exits.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null callback is sent as a Java null. A non-null p0 must derive from
			// Java.Lang.Object, because otherwise the cast throws InvalidCastException before Java
			// is reached.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The reader-type constant is passed by its Java handle, and a null type is sent as a
			// Java null. No default constant is substituted here.
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Allocates the Java instance. Passing the runtime type rather than UniMagReader gives
			// a managed subclass its own generated Java class, so Java-side calls to its overrides
			// come back into managed code.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// Adopts the local reference returned by StartCreateInstance. The wrapper keeps its
			// own long-lived reference from here on, so the caller has nothing to free.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor when StartCreateInstance only allocated the object, which
			// is the case for a managed subclass. For an exact UniMagReader the object is already
			// fully built, so this step returns without running the constructor again.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// This constructor is generated (ctor="yes" or ctorWithSetup="yes" in class element) & not hand-editable.
		// Metadata.xml XPath constructor reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/constructor[@name='uniMagReader' and count(parameter)=2 and parameter[1][@type='MilaRex.MSR.UniMag.uniMagReaderMsg'] and parameter[2][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(LIDTech/MSR/uniMag/uniMagReaderMsg;Landroid/content/Context;)V", "")]
		public unsafe UniMagReader (global::MilaRex.MSR.UniMag.IUniMagReaderMsg p0, global::Android.Content.Context p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Key for the two-argument constructor, which takes only the callback object and the
			// Context.
			const string __id = "(LIDTech/MSR/uniMag/uniMagReaderMsg;Landroid/content/Context;)V";
			// Same guard as the other constructors: an existing handle means Java already made the
			// peer.
			if (Handle != IntPtr.Zero)
				return;

			// Two slots, filled callback first and Context second, which is the order of the Java
			// signature. Swapping them would hand Java a Context where the callback type is
			// expected.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// A null Context is sent to Java as null; nothing in this constructor rejects it.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// Ownership works as in the three-argument constructor: the wrapper takes the local
			// reference from StartCreateInstance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// This constructor is generated (ctor="yes" or ctorWithSetup="yes" in class element) & not hand-editable.
		// Metadata.xml XPath constructor reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/constructor[@name='uniMagReader' and count(parameter)=3 and parameter[1][@type='MilaRex.MSR.UniMag.uniMagReaderMsg'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(LIDTech/MSR/uniMag/uniMagReaderMsg;Landroid/content/Context;Z)V", "")]
		public unsafe UniMagReader (global::MilaRex.MSR.UniMag.IUniMagReaderMsg p0, global::Android.Content.Context p1, bool p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Key for the constructor whose third argument is a boolean instead of a reader type.
			// It is a separate Java overload, and the signature string, not the argument value,
			// selects it.
			const string __id = "(LIDTech/MSR/uniMag/uniMagReaderMsg;Landroid/content/Context;Z)V";
			if (Handle != IntPtr.Zero)
				return;

			// Three slots again, but only the first two hold references; the third holds a plain
			// value.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The bool is packed directly as a JNI boolean. No reference is created for it, so
			// nothing needs freeing afterwards.
			__args [2] = new JniArgumentValue (p2);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getAttachedReaderType. Keeping it in a
		/// static field means it is created only once and stays reachable for as long as Java may
		/// call its native entry point.
		/// </summary>
		static Delegate cb_getAttachedReaderType;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on AttachedReaderType. The runtime looks it up
		/// by that name when it registers native methods for a managed subclass, so nothing in this
		/// file calls it directly.
		/// </summary>
		static Delegate GetGetAttachedReaderTypeHandler ()
		{
			// The first call wraps n_GetAttachedReaderType in the runtime's exception-marshalling
			// wrapper, and later calls return that same cached delegate.
			if (cb_getAttachedReaderType == null)
				cb_getAttachedReaderType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAttachedReaderType);
			return cb_getAttachedReaderType;
		}

		/// <summary>
		/// Entry point Java reaches when a managed subclass overrides AttachedReaderType. It finds
		/// the managed peer for the Java this without taking ownership, reads the virtual property
		/// and returns a reference Java can use.
		/// </summary>
		static IntPtr n_GetAttachedReaderType (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java its own local reference. The returned value therefore
			// does not depend on the managed wrapper's handle, which may be released later.
			return JNIEnv.ToLocalJniHandle (__this.AttachedReaderType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reader type the Java object reports for the attached device. Each read makes a new JNI
		/// call, so keep the value if it is needed several times in a row.
		/// </summary>
		public virtual unsafe global::MilaRex.MSR.UniMag.UniMagReader.ReaderType AttachedReaderType {
			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='getAttachedReaderType' and count(parameter)=0]"
			[Register ("getAttachedReaderType", "()LIDTech/MSR/uniMag/uniMagReader$ReaderType;", "GetGetAttachedReaderTypeHandler")]
			get {
				const string __id = "getAttachedReaderType.()LIDTech/MSR/uniMag/uniMagReader$ReaderType;";
		
				// Uses ordinary virtual dispatch for an exact UniMagReader and a nonvirtual call
				// for a managed subclass. For example, an override that calls
				// base.AttachedReaderType reaches the Java getter instead of looping back through
				// n_GetAttachedReaderType.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the returned ReaderType wrapper adopt the local reference
				// and release it later.
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.ReaderType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getInfoManufacture callback. Like every cb_ field, it is created
		/// once and then kept.
		/// </summary>
		static Delegate cb_getInfoManufacture;
#pragma warning disable 0169
		static Delegate GetGetInfoManufactureHandler ()
		{
			if (cb_getInfoManufacture == null)
				cb_getInfoManufacture = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInfoManufacture);
			return cb_getInfoManufacture;
		}

		/// <summary>
		/// Java-side entry for an overridden InfoManufacture. The managed string the override
		/// returns becomes a new Java string, and the Java caller owns the reference to it.
		/// </summary>
		static IntPtr n_GetInfoManufacture (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.InfoManufacture);
		}
#pragma warning restore 0169

		/// <summary>
		/// Manufacturer text reported by the Java object. It is fetched again on every read.
		/// </summary>
		public virtual unsafe string InfoManufacture {
			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='getInfoManufacture' and count(parameter)=0]"
			[Register ("getInfoManufacture", "()Ljava/lang/String;", "GetGetInfoManufactureHandler")]
			get {
				const string __id = "getInfoManufacture.()Ljava/lang/String;";
		
				// A Java String is an object reference rather than a primitive, so the
				// object-returning variant is used.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string to a managed string and, because of TransferLocalRef,
				// deletes the local reference, so nothing is left for the caller to free.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getInfoModel override path.
		/// </summary>
		static Delegate cb_getInfoModel;
#pragma warning disable 0169
		static Delegate GetGetInfoModelHandler ()
		{
			if (cb_getInfoModel == null)
				cb_getInfoModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInfoModel);
			return cb_getInfoModel;
		}

		/// <summary>
		/// Same path as n_GetInfoManufacture, here for the model string: resolve the peer, read the
		/// override, return a new Java string.
		/// </summary>
		static IntPtr n_GetInfoModel (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.InfoModel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Model text as a managed string. Like the manufacturer string, it is converted and its
		/// JNI reference freed inside this getter.
		/// </summary>
		public virtual unsafe string InfoModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='getInfoModel' and count(parameter)=0]"
			[Register ("getInfoModel", "()Ljava/lang/String;", "GetGetInfoModelHandler")]
			get {
				const string __id = "getInfoModel.()Ljava/lang/String;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate for isReaderConnected. This is a primitive boolean case, so no
		/// references cross the boundary in either direction.
		/// </summary>
		static Delegate cb_isReaderConnected;
#pragma warning disable 0169
		static Delegate GetIsReaderConnectedHandler ()
		{
			if (cb_isReaderConnected == null)
				cb_isReaderConnected = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReaderConnected);
			return cb_isReaderConnected;
		}

		/// <summary>
		/// Passes the override's bool straight back to Java; JNI booleans need no handle
		/// conversion.
		/// </summary>
		static bool n_IsReaderConnected (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReaderConnected;
		}
#pragma warning restore 0169

		/// <summary>
		/// Connection state as the Java object reports it, read with one JNI boolean call per
		/// access. No managed copy is kept.
		/// </summary>
		public virtual unsafe bool IsReaderConnected {
			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='isReaderConnected' and count(parameter)=0]"
			[Register ("isReaderConnected", "()Z", "GetIsReaderConnectedHandler")]
			get {
				const string __id = "isReaderConnected.()Z";
		
				// The boolean variant of InvokeVirtual returns a plain bool, so there is nothing
				// to wrap or clean up.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for the isSwipeCardRunning callback, with the same boolean shape as
		/// isReaderConnected.
		/// </summary>
		static Delegate cb_isSwipeCardRunning;
#pragma warning disable 0169
		static Delegate GetIsSwipeCardRunningHandler ()
		{
			if (cb_isSwipeCardRunning == null)
				cb_isSwipeCardRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSwipeCardRunning);
			return cb_isSwipeCardRunning;
		}

		/// <summary>
		/// Forwards Java's query to the managed override and returns the override's answer
		/// unchanged.
		/// </summary>
		static bool n_IsSwipeCardRunning (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSwipeCardRunning;
		}
#pragma warning restore 0169

		/// <summary>
		/// Whether a swipe session is active, read from Java on every access. The managed side
		/// keeps no flag of its own.
		/// </summary>
		public virtual unsafe bool IsSwipeCardRunning {
			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='isSwipeCardRunning' and count(parameter)=0]"
			[Register ("isSwipeCardRunning", "()Z", "GetIsSwipeCardRunningHandler")]
			get {
				const string __id = "isSwipeCardRunning.()Z";
		
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for the getSDKVersionInfo override path.
		/// </summary>
		static Delegate cb_getSDKVersionInfo;
#pragma warning disable 0169
		static Delegate GetGetSDKVersionInfoHandler ()
		{
			if (cb_getSDKVersionInfo == null)
				cb_getSDKVersionInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSDKVersionInfo);
			return cb_getSDKVersionInfo;
		}

		/// <summary>
		/// Returns the override's version string to Java as a new Java string reference.
		/// </summary>
		static IntPtr n_GetSDKVersionInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SDKVersionInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Version string of the Java library. It is converted to a managed string on each read.
		/// </summary>
		public virtual unsafe string SDKVersionInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='getSDKVersionInfo' and count(parameter)=0]"
			[Register ("getSDKVersionInfo", "()Ljava/lang/String;", "GetGetSDKVersionInfoHandler")]
			get {
				const string __id = "getSDKVersionInfo.()Ljava/lang/String;";
		
				// Object call because the result is a Java String; GetString below converts it and
				// frees its reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getXMLVersionInfo override path.
		/// </summary>
		static Delegate cb_getXMLVersionInfo;
#pragma warning disable 0169
		static Delegate GetGetXMLVersionInfoHandler ()
		{
			if (cb_getXMLVersionInfo == null)
				cb_getXMLVersionInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetXMLVersionInfo);
			return cb_getXMLVersionInfo;
		}

		/// <summary>
		/// Same string-returning pattern as n_GetSDKVersionInfo.
		/// </summary>
		static IntPtr n_GetXMLVersionInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.XMLVersionInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// A second version string, fetched and converted exactly as SDKVersionInfo is.
		/// </summary>
		public virtual unsafe string XMLVersionInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='getXMLVersionInfo' and count(parameter)=0]"
			[Register ("getXMLVersionInfo", "()Ljava/lang/String;", "GetGetXMLVersionInfoHandler")]
			get {
				const string __id = "getXMLVersionInfo.()Ljava/lang/String;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the WriteLogIntoFile override path. The delegate is an Action because
		/// the Java method returns void.
		/// </summary>
		static Delegate cb_WriteLogIntoFile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWriteLogIntoFile_Ljava_lang_String_Handler ()
		{
			if (cb_WriteLogIntoFile_Ljava_lang_String_ == null)
				cb_WriteLogIntoFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteLogIntoFile_Ljava_lang_String_);
			return cb_WriteLogIntoFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the incoming Java string without taking ownership, because that local reference
		/// belongs to the Java caller's frame and is freed when the native call returns.
		/// </summary>
		static void n_WriteLogIntoFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteLogIntoFile (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='WriteLogIntoFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("WriteLogIntoFile", "(Ljava/lang/String;)V", "GetWriteLogIntoFile_Ljava_lang_String_Handler")]
		public virtual unsafe void WriteLogIntoFile (string p0)
		{
			// Key for the void method that takes one string.
			const string __id = "WriteLogIntoFile.(Ljava/lang/String;)V";
			// Creates a Java string local reference for the argument. The finally block deletes it
			// even if the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// A Java exception thrown by the call reaches the caller as a managed exception,
				// and the finally block still runs first.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the reference right away keeps repeated calls on one thread from
				// filling the local reference table before control returns to Java.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the connect callback, which returns a boolean.
		/// </summary>
		static Delegate cb_connect;
#pragma warning disable 0169
		static Delegate GetConnectHandler ()
		{
			if (cb_connect == null)
				cb_connect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Connect);
			return cb_connect;
		}

		/// <summary>
		/// Forwards a Java call of connect to the managed override and returns its bool unchanged.
		/// </summary>
		static bool n_Connect (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Connect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='connect' and count(parameter)=0]"
		[Register ("connect", "()Z", "GetConnectHandler")]
		public virtual unsafe bool Connect ()
		{
			// Key for the parameterless boolean connect method; ConnectWithProfile binds a
			// separate overload.
			const string __id = "connect.()Z";
		
			// The bool is the Java method's own result. This wrapper keeps no connection state, so
			// calling it again simply calls Java again.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for connectWithProfile. The field name spells out the parameter type from
		/// the Java signature.
		/// </summary>
		static Delegate cb_connectWithProfile_LIDTech_MSR_XMLManager_StructConfigParameters_;
#pragma warning disable 0169
		static Delegate GetConnectWithProfile_LIDTech_MSR_XMLManager_StructConfigParameters_Handler ()
		{
			if (cb_connectWithProfile_LIDTech_MSR_XMLManager_StructConfigParameters_ == null)
				cb_connectWithProfile_LIDTech_MSR_XMLManager_StructConfigParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ConnectWithProfile_LIDTech_MSR_XMLManager_StructConfigParameters_);
			return cb_connectWithProfile_LIDTech_MSR_XMLManager_StructConfigParameters_;
		}

		/// <summary>
		/// Wraps both the Java this and the incoming configuration object without owning them, then
		/// calls the managed override.
		/// </summary>
		static bool n_ConnectWithProfile_LIDTech_MSR_XMLManager_StructConfigParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Uses DoNotTransfer because the argument's reference belongs to the Java caller and
			// is released when the native call returns.
			global::MilaRex.MSR.XMLManager.StructConfigParameters p0 = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.ConnectWithProfile (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='connectWithProfile' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.XMLManager.StructConfigParameters']]"
		[Register ("connectWithProfile", "(LIDTech/MSR/XMLManager/StructConfigParameters;)Z", "GetConnectWithProfile_LIDTech_MSR_XMLManager_StructConfigParameters_Handler")]
		public virtual unsafe bool ConnectWithProfile (global::MilaRex.MSR.XMLManager.StructConfigParameters p0)
		{
			// Key for the connect variant that takes a configuration-parameters object.
			const string __id = "connectWithProfile.(LIDTech/MSR/XMLManager/StructConfigParameters;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null profile is passed as a Java null; no managed check stops it.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for deleteLogs, the only reader method in this class that returns an int.
		/// </summary>
		static Delegate cb_deleteLogs;
#pragma warning disable 0169
		static Delegate GetDeleteLogsHandler ()
		{
			if (cb_deleteLogs == null)
				cb_deleteLogs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DeleteLogs);
			return cb_deleteLogs;
		}

		/// <summary>
		/// Returns the override's int directly as a JNI int.
		/// </summary>
		static int n_DeleteLogs (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeleteLogs ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='deleteLogs' and count(parameter)=0]"
		[Register ("deleteLogs", "()I", "GetDeleteLogsHandler")]
		public virtual unsafe int DeleteLogs ()
		{
			// Key for deleteLogs, which has an int result.
			const string __id = "deleteLogs.()I";
		
			// The Int32 variant passes the Java result through unchanged; for example, 3 from Java
			// reaches the caller as 3.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for the disconnect callback, shaped as an Action because nothing is
		/// returned.
		/// </summary>
		static Delegate cb_disconnect;
#pragma warning disable 0169
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Disconnect);
			return cb_disconnect;
		}

		/// <summary>
		/// Because the callback is void, this only resolves the peer and calls the override.
		/// </summary>
		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Disconnect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()V", "GetDisconnectHandler")]
		public virtual unsafe void Disconnect ()
		{
			// Key for the parameterless disconnect method.
			const string __id = "disconnect.()V";
		
			// With no arguments, null is passed instead of an argument buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the parameterless getSupportStatus. The overload that takes a reader
		/// type has its own field, because connectors are kept per signature.
		/// </summary>
		static Delegate cb_getSupportStatus;
#pragma warning disable 0169
		static Delegate GetGetSupportStatusHandler ()
		{
			if (cb_getSupportStatus == null)
				cb_getSupportStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSupportStatus);
			return cb_getSupportStatus;
		}

		/// <summary>
		/// Resolves the peer and calls the parameterless GetSupportStatus override.
		/// </summary>
		static IntPtr n_GetSupportStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the constant the override returned.
			return JNIEnv.ToLocalJniHandle (__this.GetSupportStatus ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='getSupportStatus' and count(parameter)=0]"
		[Register ("getSupportStatus", "()LIDTech/MSR/uniMag/uniMagReader$SupportStatus;", "GetGetSupportStatusHandler")]
		public virtual unsafe global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus GetSupportStatus ()
		{
			// Key for the overload without arguments. The other overload differs only in its
			// parameter list, so the signature in this key is what picks the method.
			const string __id = "getSupportStatus.()LIDTech/MSR/uniMag/uniMagReader$SupportStatus;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The returned constant is wrapped with TransferLocalRef, so the wrapper owns and
			// later frees its local reference.
			return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the getSupportStatus overload that takes a reader type.
		/// </summary>
		static Delegate cb_getSupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_;
#pragma warning disable 0169
		static Delegate GetGetSupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_Handler ()
		{
			if (cb_getSupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_ == null)
				cb_getSupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_);
			return cb_getSupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_;
		}

		/// <summary>
		/// Unwraps the Java this and the reader-type argument, asks the managed override, and hands
		/// the resulting constant back as a local reference.
		/// </summary>
		static IntPtr n_GetSupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming constant is wrapped without ownership; its reference stays with the
			// Java caller.
			global::MilaRex.MSR.UniMag.UniMagReader.ReaderType p0 = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.ReaderType> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSupportStatus (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='getSupportStatus' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.UniMag.uniMagReader.ReaderType']]"
		[Register ("getSupportStatus", "(LIDTech/MSR/uniMag/uniMagReader$ReaderType;)LIDTech/MSR/uniMag/uniMagReader$SupportStatus;", "GetGetSupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_Handler")]
		public virtual unsafe global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus GetSupportStatus (global::MilaRex.MSR.UniMag.UniMagReader.ReaderType p0)
		{
			// Key for the getSupportStatus overload that takes a reader type and returns a support
			// status.
			const string __id = "getSupportStatus.(LIDTech/MSR/uniMag/uniMagReader$ReaderType;)LIDTech/MSR/uniMag/uniMagReader$SupportStatus;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null reader type reaches Java as null; no constant is put in its place here.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for loadingConfigurationXMLFile, whose delegate takes a bool and returns
		/// a bool.
		/// </summary>
		static Delegate cb_loadingConfigurationXMLFile_Z;
#pragma warning disable 0169
		static Delegate GetLoadingConfigurationXMLFile_ZHandler ()
		{
			if (cb_loadingConfigurationXMLFile_Z == null)
				cb_loadingConfigurationXMLFile_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_LoadingConfigurationXMLFile_Z);
			return cb_loadingConfigurationXMLFile_Z;
		}

		/// <summary>
		/// Passes Java's boolean argument to the override and returns the override's result.
		/// </summary>
		static bool n_LoadingConfigurationXMLFile_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LoadingConfigurationXMLFile (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='loadingConfigurationXMLFile' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("loadingConfigurationXMLFile", "(Z)Z", "GetLoadingConfigurationXMLFile_ZHandler")]
		public virtual unsafe bool LoadingConfigurationXMLFile (bool p0)
		{
			// Key for the method that takes and returns a boolean.
			const string __id = "loadingConfigurationXMLFile.(Z)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The flag goes into the single slot as a JNI boolean.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for the registerListen callback.
		/// </summary>
		static Delegate cb_registerListen;
#pragma warning disable 0169
		static Delegate GetRegisterListenHandler ()
		{
			if (cb_registerListen == null)
				cb_registerListen = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RegisterListen);
			return cb_registerListen;
		}

		/// <summary>
		/// Void forwarder: resolves the peer and calls RegisterListen.
		/// </summary>
		static void n_RegisterListen (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RegisterListen ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='registerListen' and count(parameter)=0]"
		[Register ("registerListen", "()V", "GetRegisterListenHandler")]
		public virtual unsafe void RegisterListen ()
		{
			// Key for registerListen. UnregisterListen calls the matching Java method, and this
			// binding keeps no record of whether registration happened, so pairing the two calls
			// is the caller's job.
			const string __id = "registerListen.()V";
		
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the release callback.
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
		/// Forwards a Java call of release to the managed override.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			// Key for release. Calling it does not dispose the managed wrapper; the wrapper's own
			// JNI reference is freed only by Dispose or by collection.
			const string __id = "release.()V";
		
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for sendCommandClearBuffer. The sendCommand members that follow mostly
		/// share its shape: no arguments and a boolean result.
		/// </summary>
		static Delegate cb_sendCommandClearBuffer;
#pragma warning disable 0169
		static Delegate GetSendCommandClearBufferHandler ()
		{
			if (cb_sendCommandClearBuffer == null)
				cb_sendCommandClearBuffer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandClearBuffer);
			return cb_sendCommandClearBuffer;
		}

		/// <summary>
		/// Forwards the Java call to the override and returns its bool.
		/// </summary>
		static bool n_SendCommandClearBuffer (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandClearBuffer ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandClearBuffer' and count(parameter)=0]"
		[Register ("sendCommandClearBuffer", "()Z", "GetSendCommandClearBufferHandler")]
		public virtual unsafe bool SendCommandClearBuffer ()
		{
			// Key for sendCommandClearBuffer.
			const string __id = "sendCommandClearBuffer.()Z";
		
			// The bool is the Java method's return value as it stands. This wrapper does not wait
			// for a device reply and does not interpret the value.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandDefaultGeneralSettings.
		/// </summary>
		static Delegate cb_sendCommandDefaultGeneralSettings;
#pragma warning disable 0169
		static Delegate GetSendCommandDefaultGeneralSettingsHandler ()
		{
			if (cb_sendCommandDefaultGeneralSettings == null)
				cb_sendCommandDefaultGeneralSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandDefaultGeneralSettings);
			return cb_sendCommandDefaultGeneralSettings;
		}

		/// <summary>
		/// Boolean forwarder for an overridden SendCommandDefaultGeneralSettings.
		/// </summary>
		static bool n_SendCommandDefaultGeneralSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandDefaultGeneralSettings ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandDefaultGeneralSettings' and count(parameter)=0]"
		[Register ("sendCommandDefaultGeneralSettings", "()Z", "GetSendCommandDefaultGeneralSettingsHandler")]
		public virtual unsafe bool SendCommandDefaultGeneralSettings ()
		{
			// Key for sendCommandDefaultGeneralSettings. Like the other command wrappers, it
			// passes no arguments and returns Java's bool unchanged.
			const string __id = "sendCommandDefaultGeneralSettings.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandDisableErrNotification.
		/// </summary>
		static Delegate cb_sendCommandDisableErrNotification;
#pragma warning disable 0169
		static Delegate GetSendCommandDisableErrNotificationHandler ()
		{
			if (cb_sendCommandDisableErrNotification == null)
				cb_sendCommandDisableErrNotification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandDisableErrNotification);
			return cb_sendCommandDisableErrNotification;
		}

		/// <summary>
		/// Boolean forwarder for the managed override.
		/// </summary>
		static bool n_SendCommandDisableErrNotification (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandDisableErrNotification ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandDisableErrNotification' and count(parameter)=0]"
		[Register ("sendCommandDisableErrNotification", "()Z", "GetSendCommandDisableErrNotificationHandler")]
		public virtual unsafe bool SendCommandDisableErrNotification ()
		{
			// Key for sendCommandDisableErrNotification. It is distinct from the
			// sendCommandDisnableErrNotification key further down, so each name binds its own Java
			// method.
			const string __id = "sendCommandDisableErrNotification.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandDisableExpDate.
		/// </summary>
		static Delegate cb_sendCommandDisableExpDate;
#pragma warning disable 0169
		static Delegate GetSendCommandDisableExpDateHandler ()
		{
			if (cb_sendCommandDisableExpDate == null)
				cb_sendCommandDisableExpDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandDisableExpDate);
			return cb_sendCommandDisableExpDate;
		}

		/// <summary>
		/// Boolean forwarder for the managed override.
		/// </summary>
		static bool n_SendCommandDisableExpDate (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandDisableExpDate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandDisableExpDate' and count(parameter)=0]"
		[Register ("sendCommandDisableExpDate", "()Z", "GetSendCommandDisableExpDateHandler")]
		public virtual unsafe bool SendCommandDisableExpDate ()
		{
			// Key for sendCommandDisableExpDate. SendCommandEnableExpDate calls a separate Java
			// method, and the wrapper itself tracks neither setting.
			const string __id = "sendCommandDisableExpDate.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandDisableForceEncryption.
		/// </summary>
		static Delegate cb_sendCommandDisableForceEncryption;
#pragma warning disable 0169
		static Delegate GetSendCommandDisableForceEncryptionHandler ()
		{
			if (cb_sendCommandDisableForceEncryption == null)
				cb_sendCommandDisableForceEncryption = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandDisableForceEncryption);
			return cb_sendCommandDisableForceEncryption;
		}

		/// <summary>
		/// Boolean forwarder for the managed override.
		/// </summary>
		static bool n_SendCommandDisableForceEncryption (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandDisableForceEncryption ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandDisableForceEncryption' and count(parameter)=0]"
		[Register ("sendCommandDisableForceEncryption", "()Z", "GetSendCommandDisableForceEncryptionHandler")]
		public virtual unsafe bool SendCommandDisableForceEncryption ()
		{
			// Key for sendCommandDisableForceEncryption. Only Java's bool comes back; the binding
			// keeps no encryption state.
			const string __id = "sendCommandDisableForceEncryption.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandDisnableErrNotification, bound under the Java name exactly
		/// as spelled.
		/// </summary>
		static Delegate cb_sendCommandDisnableErrNotification;
#pragma warning disable 0169
		static Delegate GetSendCommandDisnableErrNotificationHandler ()
		{
			if (cb_sendCommandDisnableErrNotification == null)
				cb_sendCommandDisnableErrNotification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandDisnableErrNotification);
			return cb_sendCommandDisnableErrNotification;
		}

		/// <summary>
		/// Boolean forwarder for the managed override.
		/// </summary>
		static bool n_SendCommandDisnableErrNotification (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandDisnableErrNotification ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandDisnableErrNotification' and count(parameter)=0]"
		[Register ("sendCommandDisnableErrNotification", "()Z", "GetSendCommandDisnableErrNotificationHandler")]
		public virtual unsafe bool SendCommandDisnableErrNotification ()
		{
			// Key for sendCommandDisnableErrNotification. Its id differs from
			// sendCommandDisableErrNotification, so the two wrappers reach two different Java
			// methods.
			const string __id = "sendCommandDisnableErrNotification.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandEnableAES.
		/// </summary>
		static Delegate cb_sendCommandEnableAES;
#pragma warning disable 0169
		static Delegate GetSendCommandEnableAESHandler ()
		{
			if (cb_sendCommandEnableAES == null)
				cb_sendCommandEnableAES = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandEnableAES);
			return cb_sendCommandEnableAES;
		}

		/// <summary>
		/// Boolean forwarder for the managed override.
		/// </summary>
		static bool n_SendCommandEnableAES (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandEnableAES ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandEnableAES' and count(parameter)=0]"
		[Register ("sendCommandEnableAES", "()Z", "GetSendCommandEnableAESHandler")]
		public virtual unsafe bool SendCommandEnableAES ()
		{
			// Key for sendCommandEnableAES. SendCommandEnableTDES calls a separate Java method,
			// and nothing on the managed side records which one was sent last.
			const string __id = "sendCommandEnableAES.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandEnableErrNotification.
		/// </summary>
		static Delegate cb_sendCommandEnableErrNotification;
#pragma warning disable 0169
		static Delegate GetSendCommandEnableErrNotificationHandler ()
		{
			if (cb_sendCommandEnableErrNotification == null)
				cb_sendCommandEnableErrNotification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandEnableErrNotification);
			return cb_sendCommandEnableErrNotification;
		}

		/// <summary>
		/// Boolean forwarder for the managed override.
		/// </summary>
		static bool n_SendCommandEnableErrNotification (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandEnableErrNotification ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandEnableErrNotification' and count(parameter)=0]"
		[Register ("sendCommandEnableErrNotification", "()Z", "GetSendCommandEnableErrNotificationHandler")]
		public virtual unsafe bool SendCommandEnableErrNotification ()
		{
			// Key for sendCommandEnableErrNotification, the counterpart of the two disable
			// wrappers above.
			const string __id = "sendCommandEnableErrNotification.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandEnableExpDate.
		/// </summary>
		static Delegate cb_sendCommandEnableExpDate;
#pragma warning disable 0169
		static Delegate GetSendCommandEnableExpDateHandler ()
		{
			if (cb_sendCommandEnableExpDate == null)
				cb_sendCommandEnableExpDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandEnableExpDate);
			return cb_sendCommandEnableExpDate;
		}

		/// <summary>
		/// Boolean forwarder for the managed override.
		/// </summary>
		static bool n_SendCommandEnableExpDate (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandEnableExpDate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandEnableExpDate' and count(parameter)=0]"
		[Register ("sendCommandEnableExpDate", "()Z", "GetSendCommandEnableExpDateHandler")]
		public virtual unsafe bool SendCommandEnableExpDate ()
		{
			// Key for sendCommandEnableExpDate.
			const string __id = "sendCommandEnableExpDate.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandEnableForceEncryption.
		/// </summary>
		static Delegate cb_sendCommandEnableForceEncryption;
#pragma warning disable 0169
		static Delegate GetSendCommandEnableForceEncryptionHandler ()
		{
			if (cb_sendCommandEnableForceEncryption == null)
				cb_sendCommandEnableForceEncryption = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandEnableForceEncryption);
			return cb_sendCommandEnableForceEncryption;
		}

		/// <summary>
		/// Boolean forwarder for the managed override.
		/// </summary>
		static bool n_SendCommandEnableForceEncryption (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandEnableForceEncryption ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandEnableForceEncryption' and count(parameter)=0]"
		[Register ("sendCommandEnableForceEncryption", "()Z", "GetSendCommandEnableForceEncryptionHandler")]
		public virtual unsafe bool SendCommandEnableForceEncryption ()
		{
			// Key for sendCommandEnableForceEncryption.
			const string __id = "sendCommandEnableForceEncryption.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandEnableTDES.
		/// </summary>
		static Delegate cb_sendCommandEnableTDES;
#pragma warning disable 0169
		static Delegate GetSendCommandEnableTDESHandler ()
		{
			if (cb_sendCommandEnableTDES == null)
				cb_sendCommandEnableTDES = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandEnableTDES);
			return cb_sendCommandEnableTDES;
		}

		/// <summary>
		/// Boolean forwarder for the managed override.
		/// </summary>
		static bool n_SendCommandEnableTDES (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandEnableTDES ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandEnableTDES' and count(parameter)=0]"
		[Register ("sendCommandEnableTDES", "()Z", "GetSendCommandEnableTDESHandler")]
		public virtual unsafe bool SendCommandEnableTDES ()
		{
			// Key for sendCommandEnableTDES.
			const string __id = "sendCommandEnableTDES.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandGetBatteryLevel.
		/// </summary>
		static Delegate cb_sendCommandGetBatteryLevel;
#pragma warning disable 0169
		static Delegate GetSendCommandGetBatteryLevelHandler ()
		{
			if (cb_sendCommandGetBatteryLevel == null)
				cb_sendCommandGetBatteryLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandGetBatteryLevel);
			return cb_sendCommandGetBatteryLevel;
		}

		/// <summary>
		/// Boolean forwarder for the managed override.
		/// </summary>
		static bool n_SendCommandGetBatteryLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandGetBatteryLevel ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandGetBatteryLevel' and count(parameter)=0]"
		[Register ("sendCommandGetBatteryLevel", "()Z", "GetSendCommandGetBatteryLevelHandler")]
		public virtual unsafe bool SendCommandGetBatteryLevel ()
		{
			// Key for sendCommandGetBatteryLevel. The signature returns only a bool, so no battery
			// value comes back through this method.
			const string __id = "sendCommandGetBatteryLevel.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandGetNextKSN.
		/// </summary>
		static Delegate cb_sendCommandGetNextKSN;
#pragma warning disable 0169
		static Delegate GetSendCommandGetNextKSNHandler ()
		{
			if (cb_sendCommandGetNextKSN == null)
				cb_sendCommandGetNextKSN = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandGetNextKSN);
			return cb_sendCommandGetNextKSN;
		}

		/// <summary>
		/// Boolean forwarder for the managed override.
		/// </summary>
		static bool n_SendCommandGetNextKSN (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandGetNextKSN ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandGetNextKSN' and count(parameter)=0]"
		[Register ("sendCommandGetNextKSN", "()Z", "GetSendCommandGetNextKSNHandler")]
		public virtual unsafe bool SendCommandGetNextKSN ()
		{
			// Key for sendCommandGetNextKSN. As with the other Get commands, only a bool returns;
			// no data crosses back through this call.
			const string __id = "sendCommandGetNextKSN.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandGetSerialNumber.
		/// </summary>
		static Delegate cb_sendCommandGetSerialNumber;
#pragma warning disable 0169
		static Delegate GetSendCommandGetSerialNumberHandler ()
		{
			if (cb_sendCommandGetSerialNumber == null)
				cb_sendCommandGetSerialNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandGetSerialNumber);
			return cb_sendCommandGetSerialNumber;
		}

		/// <summary>
		/// Boolean forwarder for the managed override.
		/// </summary>
		static bool n_SendCommandGetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandGetSerialNumber ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandGetSerialNumber' and count(parameter)=0]"
		[Register ("sendCommandGetSerialNumber", "()Z", "GetSendCommandGetSerialNumberHandler")]
		public virtual unsafe bool SendCommandGetSerialNumber ()
		{
			// Key for sendCommandGetSerialNumber. The result is a bool, not the serial number
			// itself.
			const string __id = "sendCommandGetSerialNumber.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandGetSettings.
		/// </summary>
		static Delegate cb_sendCommandGetSettings;
#pragma warning disable 0169
		static Delegate GetSendCommandGetSettingsHandler ()
		{
			if (cb_sendCommandGetSettings == null)
				cb_sendCommandGetSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandGetSettings);
			return cb_sendCommandGetSettings;
		}

		/// <summary>
		/// Boolean forwarder for the managed override.
		/// </summary>
		static bool n_SendCommandGetSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandGetSettings ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandGetSettings' and count(parameter)=0]"
		[Register ("sendCommandGetSettings", "()Z", "GetSendCommandGetSettingsHandler")]
		public virtual unsafe bool SendCommandGetSettings ()
		{
			// Key for sendCommandGetSettings, which returns a bool and no settings data.
			const string __id = "sendCommandGetSettings.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandGetVersion.
		/// </summary>
		static Delegate cb_sendCommandGetVersion;
#pragma warning disable 0169
		static Delegate GetSendCommandGetVersionHandler ()
		{
			if (cb_sendCommandGetVersion == null)
				cb_sendCommandGetVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendCommandGetVersion);
			return cb_sendCommandGetVersion;
		}

		/// <summary>
		/// Boolean forwarder for the managed override.
		/// </summary>
		static bool n_SendCommandGetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandGetVersion ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandGetVersion' and count(parameter)=0]"
		[Register ("sendCommandGetVersion", "()Z", "GetSendCommandGetVersionHandler")]
		public virtual unsafe bool SendCommandGetVersion ()
		{
			// Key for sendCommandGetVersion. Unlike SDKVersionInfo and XMLVersionInfo, which
			// return strings, this returns only a bool.
			const string __id = "sendCommandGetVersion.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendCommandSetPrePAN, whose delegate takes a JNI int and returns a
		/// bool.
		/// </summary>
		static Delegate cb_sendCommandSetPrePAN_I;
#pragma warning disable 0169
		static Delegate GetSendCommandSetPrePAN_IHandler ()
		{
			if (cb_sendCommandSetPrePAN_I == null)
				cb_sendCommandSetPrePAN_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_SendCommandSetPrePAN_I);
			return cb_sendCommandSetPrePAN_I;
		}

		/// <summary>
		/// Passes Java's int to the override unchanged.
		/// </summary>
		static bool n_SendCommandSetPrePAN_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendCommandSetPrePAN (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='sendCommandSetPrePAN' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("sendCommandSetPrePAN", "(I)Z", "GetSendCommandSetPrePAN_IHandler")]
		public virtual unsafe bool SendCommandSetPrePAN (int p0)
		{
			// Key for the command that takes one int.
			const string __id = "sendCommandSetPrePAN.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int goes to Java as a 32-bit jint without any range check here: 6, 0 and -1 all
			// pass through as given, and any limit is applied on the Java side.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for setConnectReaderWithCommand, a void method that takes a boolean.
		/// </summary>
		static Delegate cb_setConnectReaderWithCommand_Z;
#pragma warning disable 0169
		static Delegate GetSetConnectReaderWithCommand_ZHandler ()
		{
			if (cb_setConnectReaderWithCommand_Z == null)
				cb_setConnectReaderWithCommand_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetConnectReaderWithCommand_Z);
			return cb_setConnectReaderWithCommand_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to the override; nothing is returned.
		/// </summary>
		static void n_SetConnectReaderWithCommand_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetConnectReaderWithCommand (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='setConnectReaderWithCommand' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setConnectReaderWithCommand", "(Z)V", "GetSetConnectReaderWithCommand_ZHandler")]
		public virtual unsafe void SetConnectReaderWithCommand (bool p0)
		{
			// Key for setConnectReaderWithCommand.
			const string __id = "setConnectReaderWithCommand.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The flag is stored as a JNI boolean. The setting lives only on the Java side; this
			// wrapper keeps no copy.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setSDKToolProxy.
		/// </summary>
		static Delegate cb_setSDKToolProxy_LIDTech_MSR_uniMag_uniMagReaderToolProxy_;
#pragma warning disable 0169
		static Delegate GetSetSDKToolProxy_LIDTech_MSR_uniMag_uniMagReaderToolProxy_Handler ()
		{
			if (cb_setSDKToolProxy_LIDTech_MSR_uniMag_uniMagReaderToolProxy_ == null)
				cb_setSDKToolProxy_LIDTech_MSR_uniMag_uniMagReaderToolProxy_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSDKToolProxy_LIDTech_MSR_uniMag_uniMagReaderToolProxy_);
			return cb_setSDKToolProxy_LIDTech_MSR_uniMag_uniMagReaderToolProxy_;
		}

		/// <summary>
		/// Unwraps the proxy argument without ownership and passes it to the managed override.
		/// </summary>
		static void n_SetSDKToolProxy_LIDTech_MSR_uniMag_uniMagReaderToolProxy_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject yields a managed object of the proxy interface type for the Java
			// reference.
			global::MilaRex.MSR.UniMag.IUniMagReaderToolProxy p0 = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.IUniMagReaderToolProxy> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSDKToolProxy (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='setSDKToolProxy' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.UniMag.uniMagReaderToolProxy']]"
		[Register ("setSDKToolProxy", "(LIDTech/MSR/uniMag/uniMagReaderToolProxy;)V", "GetSetSDKToolProxy_LIDTech_MSR_uniMag_uniMagReaderToolProxy_Handler")]
		public virtual unsafe void SetSDKToolProxy (global::MilaRex.MSR.UniMag.IUniMagReaderToolProxy p0)
		{
			// Key for setSDKToolProxy.
			const string __id = "setSDKToolProxy.(LIDTech/MSR/uniMag/uniMagReaderToolProxy;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A non-null proxy must derive from Java.Lang.Object for the cast to work; null is
			// sent as a Java null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setSaveLogEnable.
		/// </summary>
		static Delegate cb_setSaveLogEnable_Z;
#pragma warning disable 0169
		static Delegate GetSetSaveLogEnable_ZHandler ()
		{
			if (cb_setSaveLogEnable_Z == null)
				cb_setSaveLogEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSaveLogEnable_Z);
			return cb_setSaveLogEnable_Z;
		}

		/// <summary>
		/// Forwards Java's flag to the managed override.
		/// </summary>
		static void n_SetSaveLogEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSaveLogEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='setSaveLogEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSaveLogEnable", "(Z)V", "GetSetSaveLogEnable_ZHandler")]
		public virtual unsafe void SetSaveLogEnable (bool p0)
		{
			// Key for setSaveLogEnable. WriteLogIntoFile and DeleteLogs are separate Java calls,
			// and the wrapper does not link them to this flag.
			const string __id = "setSaveLogEnable.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the flag as a JNI boolean.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setTestModelForAutoConfig.
		/// </summary>
		static Delegate cb_setTestModelForAutoConfig_Z;
#pragma warning disable 0169
		static Delegate GetSetTestModelForAutoConfig_ZHandler ()
		{
			if (cb_setTestModelForAutoConfig_Z == null)
				cb_setTestModelForAutoConfig_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTestModelForAutoConfig_Z);
			return cb_setTestModelForAutoConfig_Z;
		}

		/// <summary>
		/// Forwards Java's flag to the managed override.
		/// </summary>
		static void n_SetTestModelForAutoConfig_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTestModelForAutoConfig (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='setTestModelForAutoConfig' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setTestModelForAutoConfig", "(Z)V", "GetSetTestModelForAutoConfig_ZHandler")]
		public virtual unsafe void SetTestModelForAutoConfig (bool p0)
		{
			// Key for setTestModelForAutoConfig, a void method that takes one boolean.
			const string __id = "setTestModelForAutoConfig.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setTimeoutOfSwipeCard, whose delegate takes an int and returns a
		/// bool.
		/// </summary>
		static Delegate cb_setTimeoutOfSwipeCard_I;
#pragma warning disable 0169
		static Delegate GetSetTimeoutOfSwipeCard_IHandler ()
		{
			if (cb_setTimeoutOfSwipeCard_I == null)
				cb_setTimeoutOfSwipeCard_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_SetTimeoutOfSwipeCard_I);
			return cb_setTimeoutOfSwipeCard_I;
		}

		/// <summary>
		/// Passes Java's int to the override and returns its bool.
		/// </summary>
		static bool n_SetTimeoutOfSwipeCard_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetTimeoutOfSwipeCard (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='setTimeoutOfSwipeCard' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTimeoutOfSwipeCard", "(I)Z", "GetSetTimeoutOfSwipeCard_IHandler")]
		public virtual unsafe bool SetTimeoutOfSwipeCard (int p0)
		{
			// Key for setTimeoutOfSwipeCard.
			const string __id = "setTimeoutOfSwipeCard.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The timeout passes as a raw jint: SetTimeoutOfSwipeCard(20) sends 20. No unit
			// conversion or range check happens here, and the returned bool is Java's verdict on
			// the value.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for setVerboseLoggingEnable.
		/// </summary>
		static Delegate cb_setVerboseLoggingEnable_Z;
#pragma warning disable 0169
		static Delegate GetSetVerboseLoggingEnable_ZHandler ()
		{
			if (cb_setVerboseLoggingEnable_Z == null)
				cb_setVerboseLoggingEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetVerboseLoggingEnable_Z);
			return cb_setVerboseLoggingEnable_Z;
		}

		/// <summary>
		/// Forwards Java's flag to the managed override.
		/// </summary>
		static void n_SetVerboseLoggingEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVerboseLoggingEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='setVerboseLoggingEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setVerboseLoggingEnable", "(Z)V", "GetSetVerboseLoggingEnable_ZHandler")]
		public virtual unsafe void SetVerboseLoggingEnable (bool p0)
		{
			// Key for setVerboseLoggingEnable.
			const string __id = "setVerboseLoggingEnable.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setXMLFileNameWithPath.
		/// </summary>
		static Delegate cb_setXMLFileNameWithPath_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetXMLFileNameWithPath_Ljava_lang_String_Handler ()
		{
			if (cb_setXMLFileNameWithPath_Ljava_lang_String_ == null)
				cb_setXMLFileNameWithPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetXMLFileNameWithPath_Ljava_lang_String_);
			return cb_setXMLFileNameWithPath_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the path string Java passed without owning its reference, then calls the override.
		/// </summary>
		static void n_SetXMLFileNameWithPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetXMLFileNameWithPath (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='setXMLFileNameWithPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setXMLFileNameWithPath", "(Ljava/lang/String;)V", "GetSetXMLFileNameWithPath_Ljava_lang_String_Handler")]
		public virtual unsafe void SetXMLFileNameWithPath (string p0)
		{
			// Key for setXMLFileNameWithPath. The string is handed over as is; nothing here checks
			// the path or the file.
			const string __id = "setXMLFileNameWithPath.(Ljava/lang/String;)V";
			// Creates the Java string for the path. The finally block below deletes it once the
			// call ends.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the path reference even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the one-argument startAutoConfig. The string-and-bool overload has
		/// its own field.
		/// </summary>
		static Delegate cb_startAutoConfig_Z;
#pragma warning disable 0169
		static Delegate GetStartAutoConfig_ZHandler ()
		{
			if (cb_startAutoConfig_Z == null)
				cb_startAutoConfig_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_StartAutoConfig_Z);
			return cb_startAutoConfig_Z;
		}

		/// <summary>
		/// Forwards Java's flag to the override and returns its bool.
		/// </summary>
		static bool n_StartAutoConfig_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StartAutoConfig (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='startAutoConfig' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("startAutoConfig", "(Z)Z", "GetStartAutoConfig_ZHandler")]
		public virtual unsafe bool StartAutoConfig (bool p0)
		{
			// Key for the startAutoConfig overload that takes only a boolean.
			const string __id = "startAutoConfig.(Z)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for the startAutoConfig overload that takes a string and a boolean.
		/// </summary>
		static Delegate cb_startAutoConfig_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetStartAutoConfig_Ljava_lang_String_ZHandler ()
		{
			if (cb_startAutoConfig_Ljava_lang_String_Z == null)
				cb_startAutoConfig_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool>) n_StartAutoConfig_Ljava_lang_String_Z);
			return cb_startAutoConfig_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Reads the string argument without ownership and passes both arguments to the override in
		/// their original order.
		/// </summary>
		static bool n_StartAutoConfig_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.StartAutoConfig (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='startAutoConfig' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("startAutoConfig", "(Ljava/lang/String;Z)Z", "GetStartAutoConfig_Ljava_lang_String_ZHandler")]
		public virtual unsafe bool StartAutoConfig (string p0, bool p1)
		{
			// Key for startAutoConfig with a string first and a boolean second; this signature is
			// what separates it from the one-argument overload.
			const string __id = "startAutoConfig.(Ljava/lang/String;Z)Z";
			// Only the string needs a JNI reference; the bool slot holds a value.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				// Returning from inside try still runs the finally block, so the string reference
				// is freed after the result has been read.
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the startSwipeCard callback.
		/// </summary>
		static Delegate cb_startSwipeCard;
#pragma warning disable 0169
		static Delegate GetStartSwipeCardHandler ()
		{
			if (cb_startSwipeCard == null)
				cb_startSwipeCard = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_StartSwipeCard);
			return cb_startSwipeCard;
		}

		/// <summary>
		/// Boolean forwarder for an overridden StartSwipeCard.
		/// </summary>
		static bool n_StartSwipeCard (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StartSwipeCard ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='startSwipeCard' and count(parameter)=0]"
		[Register ("startSwipeCard", "()Z", "GetStartSwipeCardHandler")]
		public virtual unsafe bool StartSwipeCard ()
		{
			// Key for startSwipeCard. The bool reports only whether Java accepted the start;
			// IsSwipeCardRunning can be read afterwards for the current state.
			const string __id = "startSwipeCard.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for the stopAutoConfig callback.
		/// </summary>
		static Delegate cb_stopAutoConfig;
#pragma warning disable 0169
		static Delegate GetStopAutoConfigHandler ()
		{
			if (cb_stopAutoConfig == null)
				cb_stopAutoConfig = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopAutoConfig);
			return cb_stopAutoConfig;
		}

		/// <summary>
		/// Void forwarder for an overridden StopAutoConfig.
		/// </summary>
		static void n_StopAutoConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopAutoConfig ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='stopAutoConfig' and count(parameter)=0]"
		[Register ("stopAutoConfig", "()V", "GetStopAutoConfigHandler")]
		public virtual unsafe void StopAutoConfig ()
		{
			// Key for stopAutoConfig, which returns nothing, so the caller gets no confirmation
			// from this call.
			const string __id = "stopAutoConfig.()V";
		
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the stopSwipeCard callback.
		/// </summary>
		static Delegate cb_stopSwipeCard;
#pragma warning disable 0169
		static Delegate GetStopSwipeCardHandler ()
		{
			if (cb_stopSwipeCard == null)
				cb_stopSwipeCard = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopSwipeCard);
			return cb_stopSwipeCard;
		}

		/// <summary>
		/// Void forwarder for an overridden StopSwipeCard.
		/// </summary>
		static void n_StopSwipeCard (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopSwipeCard ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='stopSwipeCard' and count(parameter)=0]"
		[Register ("stopSwipeCard", "()V", "GetStopSwipeCardHandler")]
		public virtual unsafe void StopSwipeCard ()
		{
			// Key for stopSwipeCard. Unlike StartSwipeCard it returns nothing, so success is not
			// reported here.
			const string __id = "stopSwipeCard.()V";
		
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the stopTestSwipeCard callback.
		/// </summary>
		static Delegate cb_stopTestSwipeCard;
#pragma warning disable 0169
		static Delegate GetStopTestSwipeCardHandler ()
		{
			if (cb_stopTestSwipeCard == null)
				cb_stopTestSwipeCard = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopTestSwipeCard);
			return cb_stopTestSwipeCard;
		}

		/// <summary>
		/// Void forwarder for an overridden StopTestSwipeCard.
		/// </summary>
		static void n_StopTestSwipeCard (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopTestSwipeCard ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='stopTestSwipeCard' and count(parameter)=0]"
		[Register ("stopTestSwipeCard", "()V", "GetStopTestSwipeCardHandler")]
		public virtual unsafe void StopTestSwipeCard ()
		{
			// Key for stopTestSwipeCard, the stop call paired with TestSwipeCard.
			const string __id = "stopTestSwipeCard.()V";
		
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the testCommand callback.
		/// </summary>
		static Delegate cb_testCommand;
#pragma warning disable 0169
		static Delegate GetTestCommandHandler ()
		{
			if (cb_testCommand == null)
				cb_testCommand = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TestCommand);
			return cb_testCommand;
		}

		/// <summary>
		/// Boolean forwarder for an overridden TestCommand.
		/// </summary>
		static bool n_TestCommand (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TestCommand ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='testCommand' and count(parameter)=0]"
		[Register ("testCommand", "()Z", "GetTestCommandHandler")]
		public virtual unsafe bool TestCommand ()
		{
			// Key for testCommand, a parameterless method that returns a boolean.
			const string __id = "testCommand.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for the testSwipeCard callback.
		/// </summary>
		static Delegate cb_testSwipeCard;
#pragma warning disable 0169
		static Delegate GetTestSwipeCardHandler ()
		{
			if (cb_testSwipeCard == null)
				cb_testSwipeCard = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TestSwipeCard);
			return cb_testSwipeCard;
		}

		/// <summary>
		/// Boolean forwarder for an overridden TestSwipeCard.
		/// </summary>
		static bool n_TestSwipeCard (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TestSwipeCard ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='testSwipeCard' and count(parameter)=0]"
		[Register ("testSwipeCard", "()Z", "GetTestSwipeCardHandler")]
		public virtual unsafe bool TestSwipeCard ()
		{
			// Key for testSwipeCard. StopTestSwipeCard calls a separate Java method, and no state
			// links the two on the managed side.
			const string __id = "testSwipeCard.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for the unregisterListen callback.
		/// </summary>
		static Delegate cb_unregisterListen;
#pragma warning disable 0169
		static Delegate GetUnregisterListenHandler ()
		{
			if (cb_unregisterListen == null)
				cb_unregisterListen = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnregisterListen);
			return cb_unregisterListen;
		}

		/// <summary>
		/// Void forwarder for an overridden UnregisterListen.
		/// </summary>
		static void n_UnregisterListen (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.UniMag.UniMagReader __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterListen ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader']/method[@name='unregisterListen' and count(parameter)=0]"
		[Register ("unregisterListen", "()V", "GetUnregisterListenHandler")]
		public virtual unsafe void UnregisterListen ()
		{
			// Key for unregisterListen, the counterpart of registerListen.
			const string __id = "unregisterListen.()V";
		
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Binding for a nested Java class whose instances belong to a reader. Its methods start
		/// tasks named for firmware operations and each returns a TaskStartRet constant.
		/// </summary>
		[global::Android.Runtime.Register ("MilaRex/MSR/uniMag/uniMagReader$FwExport", DoNotGenerateAcw=true)]
		public class FwExport : global::Java.Lang.Object {
			/// <summary>
			/// Member cache for the nested class. It is separate from the outer cache because
			/// FwExport is a distinct Java class with its own method ids.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("MilaRex/MSR/uniMag/uniMagReader$FwExport", typeof (FwExport));

			/// <summary>
			/// Java class handle for FwExport, owned by its member cache.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Exposes FwExport's own member cache to inherited code.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// FwExport's threshold pair, used to tell a managed subclass of FwExport from an exact
			/// FwExport.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an FwExport that Java already created.
			/// </summary>
			protected FwExport (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "(LIDTech/MSR/uniMag/uniMagReader;)V", "")]
			public unsafe FwExport (global::MilaRex.MSR.UniMag.UniMagReader __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Built at run time, unlike the other keys, because a Java inner-class constructor
				// takes its enclosing instance as a hidden first parameter. The JNI name of the
				// declaring type supplies that parameter's type.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				// Skips construction when the runtime has already attached a Java peer.
				if (Handle != IntPtr.Zero)
					return;

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The enclosing reader becomes the constructor's only argument; a null reader is
				// sent as a Java null.
				__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
				// Same sequence as the outer constructors: allocate, adopt the handle, then run
				// the Java constructor if it has not run yet.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for task_start_fwGetChallenge.
			/// </summary>
			static Delegate cb_task_start_fwGetChallenge_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_;
#pragma warning disable 0169
			static Delegate GetTask_start_fwGetChallenge_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_Handler ()
			{
				if (cb_task_start_fwGetChallenge_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_ == null)
					cb_task_start_fwGetChallenge_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Task_start_fwGetChallenge_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_);
				return cb_task_start_fwGetChallenge_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_;
			}

			/// <summary>
			/// Unwraps the tools-message callback without ownership and returns the override's
			/// TaskStartRet as a new local reference.
			/// </summary>
			static IntPtr n_Task_start_fwGetChallenge_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.FwExport __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.FwExport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg p0 = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Task_start_fwGetChallenge (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.FwExport']/method[@name='task_start_fwGetChallenge' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.UniMag.UniMagTools.uniMagReaderToolsMsg']]"
			[Register ("task_start_fwGetChallenge", "(LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;)LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;", "GetTask_start_fwGetChallenge_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_Handler")]
			public virtual unsafe global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet Task_start_fwGetChallenge (global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg p0)
			{
				// Key for the method that takes a tools-message callback and returns a task-start
				// result.
				const string __id = "task_start_fwGetChallenge.(LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;)LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A non-null callback must derive from Java.Lang.Object; null is sent as a Java
				// null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The outcome arrives only as this constant. TaskStartRet defines Success,
				// SdkBusy, NoReader, NoConfig and NotConnected, and the wrapper owns the returned
				// reference.
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for task_start_fwSendPower.
			/// </summary>
			static Delegate cb_task_start_fwSendPower_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_;
#pragma warning disable 0169
			static Delegate GetTask_start_fwSendPower_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_Handler ()
			{
				if (cb_task_start_fwSendPower_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_ == null)
					cb_task_start_fwSendPower_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Task_start_fwSendPower_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_);
				return cb_task_start_fwSendPower_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_;
			}

			/// <summary>
			/// Same unwrap-call-return path as n_Task_start_fwGetChallenge, for the fwSendPower
			/// override.
			/// </summary>
			static IntPtr n_Task_start_fwSendPower_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.FwExport __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.FwExport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg p0 = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Task_start_fwSendPower (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.FwExport']/method[@name='task_start_fwSendPower' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.UniMag.UniMagTools.uniMagReaderToolsMsg']]"
			[Register ("task_start_fwSendPower", "(LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;)LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;", "GetTask_start_fwSendPower_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_Handler")]
			public virtual unsafe global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet Task_start_fwSendPower (global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg p0)
			{
				// Key for task_start_fwSendPower, which has the same parameter and result types as
				// task_start_fwGetChallenge.
				const string __id = "task_start_fwSendPower.(LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;)LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Packs the callback the same way: a Java null for null, otherwise its handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned TaskStartRet and lets it own the local reference.
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate shaped as environment, this, callback, bool, two byte-array references and
			/// a result reference, matching the four-argument Java method.
			/// </summary>
			static Delegate cb_task_start_fwUpdate_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_ZarrayBarrayB;
#pragma warning disable 0169
			static Delegate GetTask_start_fwUpdate_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_ZarrayBarrayBHandler ()
			{
				if (cb_task_start_fwUpdate_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_ZarrayBarrayB == null)
					cb_task_start_fwUpdate_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_ZarrayBarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr, IntPtr, IntPtr>) n_Task_start_fwUpdate_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_ZarrayBarrayB);
				return cb_task_start_fwUpdate_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_ZarrayBarrayB;
			}

			/// <summary>
			/// Java-to-managed path with arrays: each Java byte array is read into a managed array,
			/// the override runs, and any changes it made are written back before returning.
			/// </summary>
			static IntPtr n_Task_start_fwUpdate_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_ZarrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, IntPtr native_p2, IntPtr native_p3)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.FwExport __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.FwExport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg p0 = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Reads the first Java byte array into a managed array that the override can read
				// and change.
				byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
				byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
				// The result reference is made first. The copy-back below then writes the
				// override's edits into the Java arrays the caller passed.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Task_start_fwUpdate (p0, p1, p2, p3));
				// Writes back only when a managed array exists. For example, if the override set
				// p2[0] to 5, the Java caller now sees 5 at index 0.
				if (p2 != null)
					JNIEnv.CopyArray (p2, native_p2);
				if (p3 != null)
					JNIEnv.CopyArray (p3, native_p3);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.FwExport']/method[@name='task_start_fwUpdate' and count(parameter)=4 and parameter[1][@type='MilaRex.MSR.UniMag.UniMagTools.uniMagReaderToolsMsg'] and parameter[2][@type='boolean'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
			[Register ("task_start_fwUpdate", "(LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;Z[B[B)LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;", "GetTask_start_fwUpdate_LIDTech_MSR_uniMag_UniMagTools_uniMagReaderToolsMsg_ZarrayBarrayBHandler")]
			public virtual unsafe global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet Task_start_fwUpdate (global::MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsg p0, bool p1, byte[] p2, byte[] p3)
			{
				// Key for task_start_fwUpdate: callback, boolean, two byte arrays, and a
				// task-start result.
				const string __id = "task_start_fwUpdate.(LIDTech/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg;Z[B[B)LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;";
				// Copies the managed bytes into a new Java array. With two 16-byte inputs, the
				// call holds two 16-element Java arrays while it runs.
				IntPtr native_p2 = JNIEnv.NewArray (p2);
				IntPtr native_p3 = JNIEnv.NewArray (p3);
				// The try block makes sure both arrays are copied back and freed however the call
				// ends.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					// Same callback rule as the other task methods: it must derive from
					// Java.Lang.Object, and null becomes a Java null.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (native_p2);
					__args [3] = new JniArgumentValue (native_p3);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Returning here still runs the finally block, so the caller's arrays are
					// updated before the result reaches them.
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// For each non-null input, Java's possibly changed contents are copied back
					// and then the Java array's local reference is deleted.
					if (p2 != null) {
						// The copy-back makes the arrays in-out: if Java set element 0 of a
						// 16-byte buffer to 1, the caller's array shows 1 after the call.
						JNIEnv.CopyArray (native_p2, p2);
						// Frees the first Java array's reference once its contents have been
						// copied back.
						JNIEnv.DeleteLocalRef (native_p2);
					}
					if (p3 != null) {
						// Copies the second array back the same way before freeing its reference.
						JNIEnv.CopyArray (native_p3, p3);
						JNIEnv.DeleteLocalRef (native_p3);
					}
				}
			}
		}


		// Metadata.xml XPath class reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.ReaderType']"
		[global::Android.Runtime.Register ("MilaRex/MSR/uniMag/uniMagReader$ReaderType", DoNotGenerateAcw=true)]
		public sealed class ReaderType : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.ReaderType']/field[@name='SHUTTLE']"
			[Register ("SHUTTLE")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.ReaderType Shuttle {
				// Each read fetches the SHUTTLE static field through JNI and wraps it. Nothing is
				// cached on the managed side.
				get {
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.ReaderType> (_members.StaticFields.GetObjectValue ("SHUTTLE.LIDTech/MSR/uniMag/uniMagReader$ReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.ReaderType']/field[@name='UM']"
			[Register ("UM")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.ReaderType Um {
				// Same static-field read, for the constant registered as UM.
				get {
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.ReaderType> (_members.StaticFields.GetObjectValue ("UM.LIDTech/MSR/uniMag/uniMagReader$ReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.ReaderType']/field[@name='UM_II']"
			[Register ("UM_II")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.ReaderType UmIi {
				// Same static-field read, for the constant registered as UM_II.
				get {
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.ReaderType> (_members.StaticFields.GetObjectValue ("UM_II.LIDTech/MSR/uniMag/uniMagReader$ReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.ReaderType']/field[@name='UM_OR_PRO']"
			[Register ("UM_OR_PRO")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.ReaderType UmOrPro {
				// Same static-field read, for the constant registered as UM_OR_PRO.
				get {
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.ReaderType> (_members.StaticFields.GetObjectValue ("UM_OR_PRO.LIDTech/MSR/uniMag/uniMagReader$ReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.ReaderType']/field[@name='UM_PRO']"
			[Register ("UM_PRO")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.ReaderType UmPro {
				// Same static-field read, for the constant registered as UM_PRO.
				get {
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.ReaderType> (_members.StaticFields.GetObjectValue ("UM_PRO.LIDTech/MSR/uniMag/uniMagReader$ReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.ReaderType']/field[@name='UNIJACK']"
			[Register ("UNIJACK")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.ReaderType Unijack {
				// Same static-field read, for the constant registered as UNIJACK.
				get {
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.ReaderType> (_members.StaticFields.GetObjectValue ("UNIJACK.LIDTech/MSR/uniMag/uniMagReader$ReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.ReaderType']/field[@name='UNKNOWN']"
			[Register ("UNKNOWN")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.ReaderType Unknown {
				// Same static-field read, for the constant registered as UNKNOWN.
				// AttachedReaderType and TaskExport.ReaderType can return this value like any
				// other.
				get {
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.ReaderType> (_members.StaticFields.GetObjectValue ("UNKNOWN.LIDTech/MSR/uniMag/uniMagReader$ReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Member cache for the enum class. The getters above use it even though it is declared
			/// after them; C# runs static field initializers before any static field is first used,
			/// so it is ready in time.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("MilaRex/MSR/uniMag/uniMagReader$ReaderType", typeof (ReaderType));

			/// <summary>
			/// Java class handle for the ReaderType enum.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ReaderType's threshold pair. The class is sealed, so no managed subclass can exist.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only the runtime wraps existing constants. Callers get values through
			/// the static properties, ValueOf or Values.
			/// </summary>
			internal ReaderType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.ReaderType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)LIDTech/MSR/uniMag/uniMagReader$ReaderType;", "")]
			public static unsafe global::MilaRex.MSR.UniMag.UniMagReader.ReaderType ValueOf (string p0)
			{
				// Key for the static valueOf that takes a constant name.
				const string __id = "valueOf.(Ljava/lang/String;)LIDTech/MSR/uniMag/uniMagReader$ReaderType;";
				// Creates the Java string for the name; the finally block frees it.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// A static call with no instance. Java enum valueOf matches the exact constant
					// name, so ValueOf("UNKNOWN") gives the UNKNOWN constant, while an undeclared
					// name makes Java throw and the caller gets a managed exception.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.ReaderType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.ReaderType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[LIDTech/MSR/uniMag/uniMagReader$ReaderType;", "")]
			public static unsafe global::MilaRex.MSR.UniMag.UniMagReader.ReaderType[] Values ()
			{
				// Key for the static values method.
				const string __id = "values.()[LIDTech/MSR/uniMag/uniMagReader$ReaderType;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the returned Java array into a managed ReaderType array in Java
				// declaration order and frees the Java array's reference.
				return (global::MilaRex.MSR.UniMag.UniMagReader.ReaderType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::MilaRex.MSR.UniMag.UniMagReader.ReaderType));
			}
		}


		// Metadata.xml XPath class reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.SupportStatus']"
		[global::Android.Runtime.Register ("MilaRex/MSR/uniMag/uniMagReader$SupportStatus", DoNotGenerateAcw=true)]
		public sealed class SupportStatus : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.SupportStatus']/field[@name='MAYBE_SUPPORTED']"
			[Register ("MAYBE_SUPPORTED")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus MaybeSupported {
				// Reads the MAYBE_SUPPORTED static field on each access and wraps it;
				// GetSupportStatus can return this constant.
				get {
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus> (_members.StaticFields.GetObjectValue ("MAYBE_SUPPORTED.LIDTech/MSR/uniMag/uniMagReader$SupportStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.SupportStatus']/field[@name='SUPPORTED']"
			[Register ("SUPPORTED")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus Supported {
				// Same static-field read, for SUPPORTED.
				get {
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus> (_members.StaticFields.GetObjectValue ("SUPPORTED.LIDTech/MSR/uniMag/uniMagReader$SupportStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.SupportStatus']/field[@name='UNSUPPORTED']"
			[Register ("UNSUPPORTED")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus Unsupported {
				// Same static-field read, for UNSUPPORTED.
				get {
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus> (_members.StaticFields.GetObjectValue ("UNSUPPORTED.LIDTech/MSR/uniMag/uniMagReader$SupportStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Member cache for the SupportStatus enum class, ready before the getters above first
			/// use it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("MilaRex/MSR/uniMag/uniMagReader$SupportStatus", typeof (SupportStatus));

			/// <summary>
			/// Java class handle for SupportStatus.
			/// </summary>
			internal static new IntPtr class_ref {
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
			/// Internal, like ReaderType's, so only the runtime creates these wrappers.
			/// </summary>
			internal SupportStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.SupportStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)LIDTech/MSR/uniMag/uniMagReader$SupportStatus;", "")]
			public static unsafe global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus ValueOf (string p0)
			{
				// Key for SupportStatus.valueOf.
				const string __id = "valueOf.(Ljava/lang/String;)LIDTech/MSR/uniMag/uniMagReader$SupportStatus;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Static call. An exact constant name such as "SUPPORTED" returns that
					// constant, and any other name makes Java throw.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the name string whether or not valueOf throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.SupportStatus']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[LIDTech/MSR/uniMag/uniMagReader$SupportStatus;", "")]
			public static unsafe global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus[] Values ()
			{
				// Key for SupportStatus.values.
				const string __id = "values.()[LIDTech/MSR/uniMag/uniMagReader$SupportStatus;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Returns the constants as a new managed array in Java declaration order.
				return (global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus));
			}
		}

		/// <summary>
		/// Binding for a nested Java class that has no public constructor here, so instances only
		/// come from Java through the protected handle constructor. Its members read and set the
		/// reader type, manage a swipe error count, and pass a ToneType.
		/// </summary>
		[global::Android.Runtime.Register ("MilaRex/MSR/uniMag/uniMagReader$TaskExport", DoNotGenerateAcw=true)]
		public class TaskExport : global::Java.Lang.Object {
			/// <summary>
			/// Member cache for TaskExport, separate from the outer reader's cache.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("MilaRex/MSR/uniMag/uniMagReader$TaskExport", typeof (TaskExport));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// TaskExport's threshold pair, used for virtual-versus-nonvirtual dispatch like the
			/// outer class's.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor, used by the runtime to wrap a Java TaskExport.
			/// </summary>
			protected TaskExport (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Delegate cache for the getAcomManager callback.
			/// </summary>
			static Delegate cb_getAcomManager;
#pragma warning disable 0169
			static Delegate GetGetAcomManagerHandler ()
			{
				if (cb_getAcomManager == null)
					cb_getAcomManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAcomManager);
				return cb_getAcomManager;
			}

			/// <summary>
			/// Returns the override's manager object to Java as a new local reference.
			/// </summary>
			static IntPtr n_GetAcomManager (IntPtr jnienv, IntPtr native__this)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.TaskExport __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskExport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.AcomManager);
			}
#pragma warning restore 0169

			/// <summary>
			/// Manager object held by the Java TaskExport, wrapped anew on each read.
			/// </summary>
			public virtual unsafe global::Com.Mivoto.Acom.AcomManager AcomManager {
				// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskExport']/method[@name='getAcomManager' and count(parameter)=0]"
				[Register ("getAcomManager", "()Lcom/mivoto/acom/AcomManager;", "GetGetAcomManagerHandler")]
				get {
					const string __id = "getAcomManager.()Lcom/mivoto/acom/AcomManager;";
			
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned wrapper owns the local reference through TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the getReaderType callback.
			/// </summary>
			static Delegate cb_getReaderType;
#pragma warning disable 0169
			static Delegate GetGetReaderTypeHandler ()
			{
				if (cb_getReaderType == null)
					cb_getReaderType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReaderType);
				return cb_getReaderType;
			}

			/// <summary>
			/// Returns the override's reader type to Java as a new local reference.
			/// </summary>
			static IntPtr n_GetReaderType (IntPtr jnienv, IntPtr native__this)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.TaskExport __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskExport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ReaderType);
			}
#pragma warning restore 0169

			/// <summary>
			/// Because this property has the same name as the nested enum type, code inside
			/// TaskExport that means the type has to qualify it fully, as the signatures here do.
			/// ReaderType_set is the matching write path.
			/// </summary>
			public virtual unsafe global::MilaRex.MSR.UniMag.UniMagReader.ReaderType ReaderType {
				// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskExport']/method[@name='getReaderType' and count(parameter)=0]"
				[Register ("getReaderType", "()LIDTech/MSR/uniMag/uniMagReader$ReaderType;", "GetGetReaderTypeHandler")]
				get {
					const string __id = "getReaderType.()LIDTech/MSR/uniMag/uniMagReader$ReaderType;";
			
					// Object call for the enum result, wrapped with TransferLocalRef below.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.ReaderType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the getSwipeErrorCounter callback.
			/// </summary>
			static Delegate cb_getSwipeErrorCounter;
#pragma warning disable 0169
			static Delegate GetGetSwipeErrorCounterHandler ()
			{
				if (cb_getSwipeErrorCounter == null)
					cb_getSwipeErrorCounter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSwipeErrorCounter);
				return cb_getSwipeErrorCounter;
			}

			/// <summary>
			/// Returns the override's count to Java as a plain int.
			/// </summary>
			static int n_GetSwipeErrorCounter (IntPtr jnienv, IntPtr native__this)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.TaskExport __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskExport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.SwipeErrorCounter;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read from Java on every access, so after InitializeSwipeErrorCounter or
			/// IncrementSwipeErrorCounter it shows whatever count the Java side now holds.
			/// </summary>
			public virtual unsafe int SwipeErrorCounter {
				// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskExport']/method[@name='getSwipeErrorCounter' and count(parameter)=0]"
				[Register ("getSwipeErrorCounter", "()I", "GetGetSwipeErrorCounterHandler")]
				get {
					const string __id = "getSwipeErrorCounter.()I";
			
					// The int comes back unchanged; no managed counter exists to get out of step
					// with it.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Delegate cache for cxn_setConnected, which takes a ToneType.
			/// </summary>
			static Delegate cb_cxn_setConnected_Lcom_mivoto_acom_io_ToneType_;
#pragma warning disable 0169
			static Delegate GetCxn_setConnected_Lcom_mivoto_acom_io_ToneType_Handler ()
			{
				if (cb_cxn_setConnected_Lcom_mivoto_acom_io_ToneType_ == null)
					cb_cxn_setConnected_Lcom_mivoto_acom_io_ToneType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Cxn_setConnected_Lcom_mivoto_acom_io_ToneType_);
				return cb_cxn_setConnected_Lcom_mivoto_acom_io_ToneType_;
			}

			/// <summary>
			/// Unwraps the ToneType argument without ownership and calls the override.
			/// </summary>
			static void n_Cxn_setConnected_Lcom_mivoto_acom_io_ToneType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.TaskExport __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskExport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Mivoto.Acom.IO.ToneType p0 = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.ToneType> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Cxn_setConnected (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskExport']/method[@name='cxn_setConnected' and count(parameter)=1 and parameter[1][@type='com.mivoto.acom.io.ToneType']]"
			[Register ("cxn_setConnected", "(Lcom/mivoto/acom/io/ToneType;)V", "GetCxn_setConnected_Lcom_mivoto_acom_io_ToneType_Handler")]
			public virtual unsafe void Cxn_setConnected (global::Com.Mivoto.Acom.IO.ToneType p0)
			{
				// Key for cxn_setConnected.
				const string __id = "cxn_setConnected.(Lcom/mivoto/acom/io/ToneType;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null ToneType is sent as a Java null; no default is applied here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for getuniMagReaderMsg.
			/// </summary>
			static Delegate cb_getuniMagReaderMsg;
#pragma warning disable 0169
			static Delegate GetGetuniMagReaderMsgHandler ()
			{
				if (cb_getuniMagReaderMsg == null)
					cb_getuniMagReaderMsg = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetuniMagReaderMsg);
				return cb_getuniMagReaderMsg;
			}

			/// <summary>
			/// Returns the override's callback object to Java as a new local reference.
			/// </summary>
			static IntPtr n_GetuniMagReaderMsg (IntPtr jnienv, IntPtr native__this)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.TaskExport __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskExport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetuniMagReaderMsg ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskExport']/method[@name='getuniMagReaderMsg' and count(parameter)=0]"
			[Register ("getuniMagReaderMsg", "()LIDTech/MSR/uniMag/uniMagReaderMsg;", "GetGetuniMagReaderMsgHandler")]
			public virtual unsafe global::MilaRex.MSR.UniMag.IUniMagReaderMsg GetuniMagReaderMsg ()
			{
				// Key for getuniMagReaderMsg, which returns the reader-message callback type the
				// outer constructors accept.
				const string __id = "getuniMagReaderMsg.()LIDTech/MSR/uniMag/uniMagReaderMsg;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned object as IUniMagReaderMsg and lets the wrapper own the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.IUniMagReaderMsg> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for incrementSwipeErrorCounter.
			/// </summary>
			static Delegate cb_incrementSwipeErrorCounter;
#pragma warning disable 0169
			static Delegate GetIncrementSwipeErrorCounterHandler ()
			{
				if (cb_incrementSwipeErrorCounter == null)
					cb_incrementSwipeErrorCounter = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_IncrementSwipeErrorCounter);
				return cb_incrementSwipeErrorCounter;
			}

			/// <summary>
			/// Void forwarder for an overridden IncrementSwipeErrorCounter.
			/// </summary>
			static void n_IncrementSwipeErrorCounter (IntPtr jnienv, IntPtr native__this)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.TaskExport __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskExport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.IncrementSwipeErrorCounter ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskExport']/method[@name='incrementSwipeErrorCounter' and count(parameter)=0]"
			[Register ("incrementSwipeErrorCounter", "()V", "GetIncrementSwipeErrorCounterHandler")]
			public virtual unsafe void IncrementSwipeErrorCounter ()
			{
				// Key for incrementSwipeErrorCounter. The change happens entirely on the Java
				// side; read SwipeErrorCounter to see it.
				const string __id = "incrementSwipeErrorCounter.()V";
		
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			/// <summary>
			/// Delegate cache for initializeSwipeErrorCounter.
			/// </summary>
			static Delegate cb_initializeSwipeErrorCounter;
#pragma warning disable 0169
			static Delegate GetInitializeSwipeErrorCounterHandler ()
			{
				if (cb_initializeSwipeErrorCounter == null)
					cb_initializeSwipeErrorCounter = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitializeSwipeErrorCounter);
				return cb_initializeSwipeErrorCounter;
			}

			/// <summary>
			/// Void forwarder for an overridden InitializeSwipeErrorCounter.
			/// </summary>
			static void n_InitializeSwipeErrorCounter (IntPtr jnienv, IntPtr native__this)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.TaskExport __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskExport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.InitializeSwipeErrorCounter ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskExport']/method[@name='initializeSwipeErrorCounter' and count(parameter)=0]"
			[Register ("initializeSwipeErrorCounter", "()V", "GetInitializeSwipeErrorCounterHandler")]
			public virtual unsafe void InitializeSwipeErrorCounter ()
			{
				// Key for initializeSwipeErrorCounter, which resets the count on the Java side.
				const string __id = "initializeSwipeErrorCounter.()V";
		
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			/// <summary>
			/// Delegate cache for readerType_set.
			/// </summary>
			static Delegate cb_readerType_set_LIDTech_MSR_uniMag_uniMagReader_ReaderType_;
#pragma warning disable 0169
			static Delegate GetReaderType_set_LIDTech_MSR_uniMag_uniMagReader_ReaderType_Handler ()
			{
				if (cb_readerType_set_LIDTech_MSR_uniMag_uniMagReader_ReaderType_ == null)
					cb_readerType_set_LIDTech_MSR_uniMag_uniMagReader_ReaderType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReaderType_set_LIDTech_MSR_uniMag_uniMagReader_ReaderType_);
				return cb_readerType_set_LIDTech_MSR_uniMag_uniMagReader_ReaderType_;
			}

			/// <summary>
			/// Unwraps the ReaderType argument without ownership and passes it to the override.
			/// </summary>
			static void n_ReaderType_set_LIDTech_MSR_uniMag_uniMagReader_ReaderType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.TaskExport __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskExport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::MilaRex.MSR.UniMag.UniMagReader.ReaderType p0 = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.ReaderType> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.ReaderType_set (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskExport']/method[@name='readerType_set' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.UniMag.uniMagReader.ReaderType']]"
			[Register ("readerType_set", "(LIDTech/MSR/uniMag/uniMagReader$ReaderType;)V", "GetReaderType_set_LIDTech_MSR_uniMag_uniMagReader_ReaderType_Handler")]
			public virtual unsafe void ReaderType_set (global::MilaRex.MSR.UniMag.UniMagReader.ReaderType p0)
			{
				// Key for readerType_set. The setter is a separate method, not a property setter,
				// so ReaderType stays read-only in C#.
				const string __id = "readerType_set.(LIDTech/MSR/uniMag/uniMagReader$ReaderType;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null constant is sent as a Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for startCalibrateReader.
			/// </summary>
			static Delegate cb_startCalibrateReader;
#pragma warning disable 0169
			static Delegate GetStartCalibrateReaderHandler ()
			{
				if (cb_startCalibrateReader == null)
					cb_startCalibrateReader = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartCalibrateReader);
				return cb_startCalibrateReader;
			}

			/// <summary>
			/// Void forwarder for an overridden StartCalibrateReader.
			/// </summary>
			static void n_StartCalibrateReader (IntPtr jnienv, IntPtr native__this)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.TaskExport __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskExport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.StartCalibrateReader ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskExport']/method[@name='startCalibrateReader' and count(parameter)=0]"
			[Register ("startCalibrateReader", "()V", "GetStartCalibrateReaderHandler")]
			public virtual unsafe void StartCalibrateReader ()
			{
				// Key for startCalibrateReader. It returns nothing, so this call gives no
				// calibration result.
				const string __id = "startCalibrateReader.()V";
		
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}
		}


		// Metadata.xml XPath class reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskStartRet']"
		[global::Android.Runtime.Register ("MilaRex/MSR/uniMag/uniMagReader$TaskStartRet", DoNotGenerateAcw=true)]
		public sealed class TaskStartRet : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskStartRet']/field[@name='NOT_CONNECTED']"
			[Register ("NOT_CONNECTED")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet NotConnected {
				get {
					// Reads the NOT_CONNECTED static field and wraps it, once per access.
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet> (_members.StaticFields.GetObjectValue ("NOT_CONNECTED.LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskStartRet']/field[@name='NO_CONFIG']"
			[Register ("NO_CONFIG")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet NoConfig {
				get {
					// Same static-field read, for NO_CONFIG.
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet> (_members.StaticFields.GetObjectValue ("NO_CONFIG.LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskStartRet']/field[@name='NO_READER']"
			[Register ("NO_READER")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet NoReader {
				get {
					// Same static-field read, for NO_READER.
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet> (_members.StaticFields.GetObjectValue ("NO_READER.LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskStartRet']/field[@name='SDK_BUSY']"
			[Register ("SDK_BUSY")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet SdkBusy {
				get {
					// Same static-field read, for SDK_BUSY.
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet> (_members.StaticFields.GetObjectValue ("SDK_BUSY.LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskStartRet']/field[@name='SUCCESS']"
			[Register ("SUCCESS")]
			public static global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet Success {
				get {
					// Same static-field read, for SUCCESS. This is the constant to compare
					// FwExport task results with, using Equals.
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet> (_members.StaticFields.GetObjectValue ("SUCCESS.LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Member cache for the TaskStartRet enum class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("MilaRex/MSR/uniMag/uniMagReader$TaskStartRet", typeof (TaskStartRet));

			/// <summary>
			/// Java class handle for TaskStartRet.
			/// </summary>
			internal static new IntPtr class_ref {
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
			/// Internal, so only the runtime wraps these constants.
			/// </summary>
			internal TaskStartRet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskStartRet']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;", "")]
			public static unsafe global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet ValueOf (string p0)
			{
				// Key for TaskStartRet.valueOf.
				const string __id = "valueOf.(Ljava/lang/String;)LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Static call. For example, "SDK_BUSY" returns the SdkBusy constant, and an
					// undeclared name makes Java throw.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the name string even if valueOf throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.TaskStartRet']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;", "")]
			public static unsafe global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet[] Values ()
			{
				// Key for TaskStartRet.values.
				const string __id = "values.()[LIDTech/MSR/uniMag/uniMagReader$TaskStartRet;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Returns all constants as a managed array in Java declaration order.
				return (global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::MilaRex.MSR.UniMag.UniMagReader.TaskStartRet));
			}
		}



		/// <summary>
		/// Binding for a nested Java class that implements the manager-callback interface. Its
		/// methods are the callbacks for attachment changes, auto-configuration progress and stop,
		/// and volume-adjust failures. With only the protected handle constructor, instances come
		/// from Java.
		/// </summary>
		[global::Android.Runtime.Register ("MilaRex/MSR/uniMag/uniMagReader$UmAcomMsgImpl", DoNotGenerateAcw=true)]
		public class UmAcomMsgImpl : global::Java.Lang.Object, global::Com.Mivoto.Acom.IAcomManagerMsg {
			/// <summary>
			/// Member cache for UmAcomMsgImpl.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("MilaRex/MSR/uniMag/uniMagReader$UmAcomMsgImpl", typeof (UmAcomMsgImpl));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold pair for UmAcomMsgImpl, used to tell an exact instance from a managed
			/// subclass overriding the callbacks.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java UmAcomMsgImpl that already exists.
			/// </summary>
			protected UmAcomMsgImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Delegate cache for onAttachmentChange.
			/// </summary>
			static Delegate cb_onAttachmentChange_Z;
#pragma warning disable 0169
			static Delegate GetOnAttachmentChange_ZHandler ()
			{
				if (cb_onAttachmentChange_Z == null)
					cb_onAttachmentChange_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnAttachmentChange_Z);
				return cb_onAttachmentChange_Z;
			}

			/// <summary>
			/// Path by which Java's callback reaches a managed override with the attachment flag.
			/// </summary>
			static void n_OnAttachmentChange_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.UmAcomMsgImpl __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.UmAcomMsgImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnAttachmentChange (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.UmAcomMsgImpl']/method[@name='onAttachmentChange' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("onAttachmentChange", "(Z)V", "GetOnAttachmentChange_ZHandler")]
			public virtual unsafe void OnAttachmentChange (bool p0)
			{
				// Calling this from C# invokes the Java callback implementation directly. A
				// managed subclass override is what Java reaches through n_OnAttachmentChange_Z.
				const string __id = "onAttachmentChange.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the flag as a JNI boolean.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for onAutoConfigProgress.
			/// </summary>
			static Delegate cb_onAutoConfigProgress_I;
#pragma warning disable 0169
			static Delegate GetOnAutoConfigProgress_IHandler ()
			{
				if (cb_onAutoConfigProgress_I == null)
					cb_onAutoConfigProgress_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnAutoConfigProgress_I);
				return cb_onAutoConfigProgress_I;
			}

			/// <summary>
			/// Passes Java's progress int to the override unchanged.
			/// </summary>
			static void n_OnAutoConfigProgress_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.UmAcomMsgImpl __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.UmAcomMsgImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnAutoConfigProgress (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.UmAcomMsgImpl']/method[@name='onAutoConfigProgress' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("onAutoConfigProgress", "(I)V", "GetOnAutoConfigProgress_IHandler")]
			public virtual unsafe void OnAutoConfigProgress (int p0)
			{
				// Key for onAutoConfigProgress.
				const string __id = "onAutoConfigProgress.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The progress value passes through as a jint without scaling, so 50 arrives in
				// Java as 50.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for onAutoConfigStopped, which carries a configuration-parameters
			/// object.
			/// </summary>
			static Delegate cb_onAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_;
#pragma warning disable 0169
			static Delegate GetOnAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_Handler ()
			{
				if (cb_onAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_ == null)
					cb_onAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_);
				return cb_onAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_;
			}

			/// <summary>
			/// Unwraps the configuration object without ownership, so the Java caller keeps its
			/// reference, then calls the override.
			/// </summary>
			static void n_OnAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.UmAcomMsgImpl __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.UmAcomMsgImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::MilaRex.MSR.XMLManager.ConfigParameters p0 = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ConfigParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnAutoConfigStopped (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.UmAcomMsgImpl']/method[@name='onAutoConfigStopped' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.XMLManager.ConfigParameters']]"
			[Register ("onAutoConfigStopped", "(LIDTech/MSR/XMLManager/ConfigParameters;)V", "GetOnAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_Handler")]
			public virtual unsafe void OnAutoConfigStopped (global::MilaRex.MSR.XMLManager.ConfigParameters p0)
			{
				// Key for onAutoConfigStopped.
				const string __id = "onAutoConfigStopped.(LIDTech/MSR/XMLManager/ConfigParameters;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null configuration is sent as a Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for onVolumeAdjustFailure, whose delegate takes an int and a string
			/// reference.
			/// </summary>
			static Delegate cb_onVolumeAdjustFailure_ILjava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnVolumeAdjustFailure_ILjava_lang_String_Handler ()
			{
				if (cb_onVolumeAdjustFailure_ILjava_lang_String_ == null)
					cb_onVolumeAdjustFailure_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnVolumeAdjustFailure_ILjava_lang_String_);
				return cb_onVolumeAdjustFailure_ILjava_lang_String_;
			}

			/// <summary>
			/// Passes the int unchanged and reads the string without owning its reference before
			/// calling the override.
			/// </summary>
			static void n_OnVolumeAdjustFailure_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::MilaRex.MSR.UniMag.UniMagReader.UmAcomMsgImpl __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.UmAcomMsgImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnVolumeAdjustFailure (p0, p1);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.UniMag']/class[@name='uniMagReader.UmAcomMsgImpl']/method[@name='onVolumeAdjustFailure' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[Register ("onVolumeAdjustFailure", "(ILjava/lang/String;)V", "GetOnVolumeAdjustFailure_ILjava_lang_String_Handler")]
			public virtual unsafe void OnVolumeAdjustFailure (int p0, string p1)
			{
				// Key for onVolumeAdjustFailure. The signature puts the int first and the string
				// second.
				const string __id = "onVolumeAdjustFailure.(ILjava/lang/String;)V";
				// Creates the Java string for the message; the finally block frees it.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The int fills slot 0 and the string slot 1, matching the order in the
					// signature.
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (native_p1);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the message reference even if the callback throws.
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

	}
}
