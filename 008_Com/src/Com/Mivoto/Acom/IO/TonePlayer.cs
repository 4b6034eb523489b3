/*
 * Lets managed code drive the Java tone player object through JNI. Each call is looked up by a
 * "name.signature" string through the shared _members table and run on the Java object behind this
 * wrapper. The PlayingTone property, SetConfig and Release each pair a public member that calls
 * into Java with a static n_ callback and a cached delegate. The Register attributes name those
 * Get...Handler methods, so that a Java call can reach an overriding managed member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Acom.IO
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.acom.io']/class[@name='TonePlayer']"
	[global::Android.Runtime.Register ("com/mivoto/acom/io/TonePlayer", DoNotGenerateAcw=true)]
	public class TonePlayer : global::Java.Lang.Object {

		/// <summary>
		/// One table for the whole type, tied to the Java class path and to TonePlayer. Every
		/// constructor, property and method below resolves its Java member through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/io/TonePlayer", typeof (TonePlayer));

		/// <summary>
		/// Returns the JNI class handle that _members resolved for the Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Like ThresholdType below, this reports the Java class and managed type that _members
		/// holds for this binding itself, not for any subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value decides whether this wrapper
		/// takes over the JNI reference it is given.
		/// </summary>
		protected TonePlayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe TonePlayer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already attached, so a second Java object is never
			// created for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Uses GetType() rather than TonePlayer, so a managed subclass gets an instance of its
			// own Java type. The handle is attached by SetHandle before FinishCreateInstance runs
			// the ()V constructor on it.
			JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		static Delegate cb_getPlayingTone;
#pragma warning disable 0169
		static Delegate GetGetPlayingToneHandler ()
		{
			// Builds the delegate on the first request and keeps it in the static field, so later
			// requests get the same delegate.
			if (cb_getPlayingTone == null)
				cb_getPlayingTone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPlayingTone);
			return cb_getPlayingTone;
		}

		/// <summary>
		/// Entered from Java. Finds the managed peer for the Java receiver without taking over its
		/// reference, then reads the virtual property, so an override runs. The result goes back to
		/// Java as a new local reference.
		/// </summary>
		static IntPtr n_GetPlayingTone (IntPtr jnienv, IntPtr native__this)
		{
			TonePlayer __this = global::Java.Lang.Object.GetObject<TonePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PlayingTone);
		}
#pragma warning restore 0169

		static Delegate cb_setPlayingTone_Lcom_mivoto_acom_io_ToneType_;
#pragma warning disable 0169
		static Delegate GetSetPlayingTone_Lcom_mivoto_acom_io_ToneType_Handler ()
		{
			if (cb_setPlayingTone_Lcom_mivoto_acom_io_ToneType_ == null)
				cb_setPlayingTone_Lcom_mivoto_acom_io_ToneType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPlayingTone_Lcom_mivoto_acom_io_ToneType_);
			return cb_setPlayingTone_Lcom_mivoto_acom_io_ToneType_;
		}

		/// <summary>
		/// Maps both the receiver and the ToneType argument to managed peers without owning their
		/// references, then assigns through the virtual setter.
		/// </summary>
		static void n_SetPlayingTone_Lcom_mivoto_acom_io_ToneType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			TonePlayer __this = global::Java.Lang.Object.GetObject<TonePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Mivoto.Acom.IO.ToneType p0 = global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.ToneType> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PlayingTone = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter calls Java getPlayingTone and wraps the result with TransferLocalRef, so the
		/// wrapper takes over that local reference. The setter passes the handle of the given
		/// ToneType.
		/// </summary>
		public virtual unsafe global::Com.Mivoto.Acom.IO.ToneType PlayingTone {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.io']/class[@name='TonePlayer']/method[@name='getPlayingTone' and count(parameter)=0]"
			[Register ("getPlayingTone", "()Lcom/mivoto/acom/io/ToneType;", "GetGetPlayingToneHandler")]
			get {
				const string __id = "getPlayingTone.()Lcom/mivoto/acom/io/ToneType;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.ToneType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.io']/class[@name='TonePlayer']/method[@name='setPlayingTone' and count(parameter)=1 and parameter[1][@type='com.mivoto.acom.io.ToneType']]"
			[Register ("setPlayingTone", "(Lcom/mivoto/acom/io/ToneType;)V", "GetSetPlayingTone_Lcom_mivoto_acom_io_ToneType_Handler")]
			set {
				const string __id = "setPlayingTone.(Lcom/mivoto/acom/io/ToneType;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null value becomes IntPtr.Zero, which Java receives as null.
			__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_release;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		/// <summary>
		/// Forwards a Java release() call to the managed virtual Release, so an override sees it.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			TonePlayer __this = global::Java.Lang.Object.GetObject<TonePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.io']/class[@name='TonePlayer']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			// Only calls Java release(); nothing here disposes this managed wrapper or clears its
			// handle.
			const string __id = "release.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_setConfig_LIDTech_MSR_XMLManager_ConfigParameters_;
#pragma warning disable 0169
		static Delegate GetSetConfig_LIDTech_MSR_XMLManager_ConfigParameters_Handler ()
		{
			if (cb_setConfig_LIDTech_MSR_XMLManager_ConfigParameters_ == null)
				cb_setConfig_LIDTech_MSR_XMLManager_ConfigParameters_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConfig_LIDTech_MSR_XMLManager_ConfigParameters_);
			return cb_setConfig_LIDTech_MSR_XMLManager_ConfigParameters_;
		}

		/// <summary>
		/// Same path as the setter callback: the receiver and the config are looked up as unowned
		/// peers, then passed to the virtual SetConfig.
		/// </summary>
		static void n_SetConfig_LIDTech_MSR_XMLManager_ConfigParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			TonePlayer __this = global::Java.Lang.Object.GetObject<TonePlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::MilaRex.MSR.XMLManager.ConfigParameters p0 = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ConfigParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetConfig (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.io']/class[@name='TonePlayer']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.XMLManager.ConfigParameters']]"
		[Register ("setConfig", "(LIDTech/MSR/XMLManager/ConfigParameters;)V", "GetSetConfig_LIDTech_MSR_XMLManager_ConfigParameters_Handler")]
		public virtual unsafe void SetConfig (global::MilaRex.MSR.XMLManager.ConfigParameters p0)
		{
			const string __id = "setConfig.(LIDTech/MSR/XMLManager/ConfigParameters;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null config is sent to Java as IntPtr.Zero, that is, as a Java null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
