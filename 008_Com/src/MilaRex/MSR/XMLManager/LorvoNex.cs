/*
 * Wraps a Java configuration object as the C# peer StructConfigParameters, whose values live in
 * the Java instance: each property accessor and method below makes a JNI call through the shared
 * _members table, keyed by a "name.signature" string. Calls also run the other way: each
 * overridable member has a static n_ method, wrapped in a lazily cached delegate, which Java
 * invokes on a managed subclass. That method finds the managed peer and calls the virtual member.
 * The public constructor creates the Java object first and then binds it, while the protected
 * handle constructor wraps a Java object that already exists. Strings, object results and
 * SupportStatus arrays are converted at each crossing, and the local references created for them
 * are released or handed over.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;

namespace MilaRex.MSR.XMLManager {

	// Metadata.xml XPath class reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']"
	[global::Android.Runtime.Register ("MilaRex/MSR/XMLManager/StructConfigParameters", DoNotGenerateAcw=true)]
	public class StructConfigParameters : global::Java.Lang.Object, global::Java.Lang.ICloneable {

		/// <summary>
		/// JNI class handle of the Java type, taken from _members; the new modifier hides the
		/// inherited class_ref, so code in this class resolves this class rather than
		/// java.lang.Object.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this type's member table, so its own lookups and
		/// invocations resolve against the StructConfigParameters Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle the base class uses to tell where this binding level sits in the
		/// hierarchy; it has to be the same class that _members resolves.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; a managed subclass keeps this value, so
		/// base-class dispatch can still tell that the instance is a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the runtime uses this when a Java reference of
		/// this class has to appear in C#, for example from the GetObject calls below. transfer
		/// decides whether the wrapper takes over the incoming reference or leaves it with the
		/// caller.
		/// </summary>
		protected StructConfigParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{

		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/constructor[@name='StructConfigParameters' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StructConfigParameters () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the object was already bound before this body ran, for
			// example when a Java-side constructor created the peer first; the body then returns
			// instead of allocating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the no-argument constructor: no parameters, void return.
			const string __id = "()V";
			// Allocates the Java object; passing GetType() instead of this class lets a managed
			// subclass get an instance of its own Java class.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Binds the wrapper to the new object; TransferLocalRef hands the local reference to
			// the wrapper, which owns it from this point on.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object allocated above; it comes after SetHandle
			// because it works on this wrapper's handle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getBaudRate; it stays null until the runtime first
		/// asks for it and is reused after that.
		/// </summary>
		static Delegate cb_getBaudRate;
		/// <summary>
		/// The Register attribute on the BaudRate getter names this method as a string, and the
		/// runtime finds it by that name when it registers natives for a managed subclass, so
		/// renaming it breaks the link.
		/// </summary>
		static Delegate GetGetBaudRateHandler ()
		{
			// Lazy creation: CreateDelegate wraps n_GetBaudRate so that a managed exception is
			// passed back to Java instead of escaping across the native boundary. Threads racing
			// here can each build a delegate over the same method, and the last assignment wins.
			if (cb_getBaudRate == null)
				cb_getBaudRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBaudRate);
			return cb_getBaudRate;
		}

		/// <summary>
		/// Java calls this for getBaudRate on an object whose class is implemented in C#.
		/// native__this is the Java receiver, and the result is whatever the managed BaudRate
		/// getter returns, including an override.
		/// </summary>
		static int n_GetBaudRate (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the receiver reference belongs to the JNI call frame, so the lookup
			// must neither take it over nor release it.
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BaudRate;
		}

		/// <summary>
		/// Cached callback for setBaudRate(int), filled in by the handler method below on first
		/// request.
		/// </summary>
		static Delegate cb_setBaudRate_I;
		static Delegate GetSetBaudRate_IHandler ()
		{
			if (cb_setBaudRate_I == null)
				cb_setBaudRate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBaudRate_I);
			return cb_setBaudRate_I;
		}

		/// <summary>
		/// Java-side calls of setBaudRate land here; p0 needs no conversion because JNI int and C#
		/// int are both 32-bit signed.
		/// </summary>
		static void n_SetBaudRate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BaudRate = p0;
		}

		/// <summary>
		/// Maps the Java pair getBaudRate/setBaudRate onto one C# property; no managed field holds
		/// the value, so each read and each write is a JNI call.
		/// </summary>
		public virtual unsafe int BaudRate {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='BaudRate']"
			[Register ("getBaudRate", "()I", "GetGetBaudRateHandler")]
			get {
				const string __id = "getBaudRate.()I";
				// A managed subclass calling base.BaudRate reaches the Java method here; the
				// virtual helper is meant to dispatch so that such a call does not loop back into
				// the override.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setBaudRate", "(I)V", "GetSetBaudRate_IHandler")]
			set {
				// (I)V: one int argument, void return.
				const string __id = "setBaudRate.(I)V";
				// One argument slot on the stack; it only has to outlive the synchronous JNI call,
				// so no heap allocation or pinning is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Puts the int value in the single JNI argument slot with no conversion.
				__args [0] = new JniArgumentValue (value);
// Nothing comes back; an exception thrown by the Java setter surfaces from this call as a managed
// exception.
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getDirectionOutputWave, built the same lazy way as cb_getBaudRate but
		/// around a short-returning function.
		/// </summary>
		static Delegate cb_getDirectionOutputWave;
		static Delegate GetGetDirectionOutputWaveHandler ()
		{
			if (cb_getDirectionOutputWave == null)
				cb_getDirectionOutputWave = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetDirectionOutputWave);
			return cb_getDirectionOutputWave;
		}

		/// <summary>
		/// Returns a JNI short (16-bit signed), so only -32768 to 32767 can pass through.
		/// </summary>
		static short n_GetDirectionOutputWave (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DirectionOutputWave;
		}

		/// <summary>
		/// Callback cache for setDirectionOutputWave(short).
		/// </summary>
		static Delegate cb_setDirectionOutputWave_S;
		static Delegate GetSetDirectionOutputWave_SHandler ()
		{
			if (cb_setDirectionOutputWave_S == null)
				cb_setDirectionOutputWave_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetDirectionOutputWave_S);
			return cb_setDirectionOutputWave_S;
		}

		/// <summary>
		/// JNI's S type arrives directly as a C# short; the managed setter, or its override,
		/// receives it unchanged.
		/// </summary>
		static void n_SetDirectionOutputWave_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DirectionOutputWave = p0;
		}

		/// <summary>
		/// The Java type is short, so a caller holding an int has to cast; C# then keeps the low 16
		/// bits, for example (short)40000 gives -25536.
		/// </summary>
		public virtual unsafe short DirectionOutputWave {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='DirectionOutputWave']"
			[Register ("getDirectionOutputWave", "()S", "GetGetDirectionOutputWaveHandler")]
			get {
				// ()S: no arguments and a short result; the Int16 helper used must agree with that
				// letter.
				const string __id = "getDirectionOutputWave.()S";
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			}
			[Register ("setDirectionOutputWave", "(S)V", "GetSetDirectionOutputWave_SHandler")]
			set {
				// (S)V: one short argument, void return.
				const string __id = "setDirectionOutputWave.(S)V";
				// The stack slot holds the 16-bit value for the duration of the call only.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getForceHeadsetPlug; the value is a short rather than a Java boolean,
		/// so nothing in this wrapper limits it to 0 and 1.
		/// </summary>
		static Delegate cb_getForceHeadsetPlug;
		static Delegate GetGetForceHeadsetPlugHandler ()
		{
			if (cb_getForceHeadsetPlug == null)
				cb_getForceHeadsetPlug = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetForceHeadsetPlug);
			return cb_getForceHeadsetPlug;
		}

		/// <summary>
		/// Returns the managed ForceHeadsetPlug value, including a subclass override, to the Java
		/// caller.
		/// </summary>
		static short n_GetForceHeadsetPlug (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ForceHeadsetPlug;
		}

		/// <summary>
		/// Callback cache for setForceHeadsetPlug(short).
		/// </summary>
		static Delegate cb_setForceHeadsetPlug_S;
		static Delegate GetSetForceHeadsetPlug_SHandler ()
		{
			if (cb_setForceHeadsetPlug_S == null)
				cb_setForceHeadsetPlug_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetForceHeadsetPlug_S);
			return cb_setForceHeadsetPlug_S;
		}

		/// <summary>
		/// Forwards Java's short argument to the managed setter.
		/// </summary>
		static void n_SetForceHeadsetPlug_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForceHeadsetPlug = p0;
		}

		/// <summary>
		/// No range check happens in either accessor; whatever short is assigned is passed to
		/// setForceHeadsetPlug unchanged.
		/// </summary>
		public virtual unsafe short ForceHeadsetPlug {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='ForceHeadsetPlug']"
			[Register ("getForceHeadsetPlug", "()S", "GetGetForceHeadsetPlugHandler")]
			get {
				// ()S getter key for getForceHeadsetPlug.
				const string __id = "getForceHeadsetPlug.()S";
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			}
			[Register ("setForceHeadsetPlug", "(S)V", "GetSetForceHeadsetPlug_SHandler")]
			set {
				// (S)V setter key for setForceHeadsetPlug.
				const string __id = "setForceHeadsetPlug.(S)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getFrequenceInput, a 32-bit int value.
		/// </summary>
		static Delegate cb_getFrequenceInput;
		static Delegate GetGetFrequenceInputHandler ()
		{
			if (cb_getFrequenceInput == null)
				cb_getFrequenceInput = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFrequenceInput);
			return cb_getFrequenceInput;
		}

		/// <summary>
		/// Returns the managed FrequenceInput value to Java as a JNI int.
		/// </summary>
		static int n_GetFrequenceInput (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrequenceInput;
		}

		static Delegate cb_setFrequenceInput_I;
		static Delegate GetSetFrequenceInput_IHandler ()
		{
			if (cb_setFrequenceInput_I == null)
				cb_setFrequenceInput_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFrequenceInput_I);
			return cb_setFrequenceInput_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the managed FrequenceInput setter.
		/// </summary>
		static void n_SetFrequenceInput_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FrequenceInput = p0;
		}

		/// <summary>
		/// int in both directions, so the full 32-bit range passes through with no cast.
		/// </summary>
		public virtual unsafe int FrequenceInput {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='FrequenceInput']"
			[Register ("getFrequenceInput", "()I", "GetGetFrequenceInputHandler")]
			get {
				const string __id = "getFrequenceInput.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setFrequenceInput", "(I)V", "GetSetFrequenceInput_IHandler")]
			set {
				// (I)V setter key for setFrequenceInput.
				const string __id = "setFrequenceInput.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getFrequenceOutput; it is kept separate from cb_getFrequenceInput
		/// because each delegate wraps a different n_ method.
		/// </summary>
		static Delegate cb_getFrequenceOutput;
		static Delegate GetGetFrequenceOutputHandler ()
		{
			if (cb_getFrequenceOutput == null)
				cb_getFrequenceOutput = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFrequenceOutput);
			return cb_getFrequenceOutput;
		}

		/// <summary>
		/// Returns the managed FrequenceOutput value, or the override's value, to Java.
		/// </summary>
		static int n_GetFrequenceOutput (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrequenceOutput;
		}

		static Delegate cb_setFrequenceOutput_I;
		static Delegate GetSetFrequenceOutput_IHandler ()
		{
			if (cb_setFrequenceOutput_I == null)
				cb_setFrequenceOutput_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFrequenceOutput_I);
			return cb_setFrequenceOutput_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the managed FrequenceOutput setter.
		/// </summary>
		static void n_SetFrequenceOutput_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FrequenceOutput = p0;
		}

		/// <summary>
		/// Independent of FrequenceInput; setting one never changes the other here.
		/// </summary>
		public virtual unsafe int FrequenceOutput {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='FrequenceOutput']"
			[Register ("getFrequenceOutput", "()I", "GetGetFrequenceOutputHandler")]
			get {
				const string __id = "getFrequenceOutput.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setFrequenceOutput", "(I)V", "GetSetFrequenceOutput_IHandler")]
			set {
				// (I)V setter key for setFrequenceOutput.
				const string __id = "setFrequenceOutput.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getMax, a short-valued accessor.
		/// </summary>
		static Delegate cb_getMax;
		static Delegate GetGetMaxHandler ()
		{
			if (cb_getMax == null)
				cb_getMax = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetMax);
			return cb_getMax;
		}

		/// <summary>
		/// Returns the managed Max value to Java.
		/// </summary>
		static short n_GetMax (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Max;
		}

		static Delegate cb_setMax_S;
		static Delegate GetSetMax_SHandler ()
		{
			if (cb_setMax_S == null)
				cb_setMax_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetMax_S);
			return cb_setMax_S;
		}

		/// <summary>
		/// Forwards Java's short argument to the managed Max setter.
		/// </summary>
		static void n_SetMax_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Max = p0;
		}

		/// <summary>
		/// Max and Min are separate properties; this wrapper does not check either against the
		/// other, so an ordering such as Min below Max is kept only if callers or the Java class
		/// enforce it.
		/// </summary>
		public virtual unsafe short Max {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='Max']"
			[Register ("getMax", "()S", "GetGetMaxHandler")]
			get {
				// ()S getter key for getMax.
				const string __id = "getMax.()S";
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			}
			[Register ("setMax", "(S)V", "GetSetMax_SHandler")]
			set {
				const string __id = "setMax.(S)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getMin.
		/// </summary>
		static Delegate cb_getMin;
		static Delegate GetGetMinHandler ()
		{
			if (cb_getMin == null)
				cb_getMin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetMin);
			return cb_getMin;
		}

		/// <summary>
		/// Returns the managed Min value to Java.
		/// </summary>
		static short n_GetMin (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Min;
		}

		static Delegate cb_setMin_S;
		static Delegate GetSetMin_SHandler ()
		{
			if (cb_setMin_S == null)
				cb_setMin_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetMin_S);
			return cb_setMin_S;
		}

		/// <summary>
		/// Forwards Java's short argument to the managed Min setter.
		/// </summary>
		static void n_SetMin_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Min = p0;
		}

		/// <summary>
		/// Read and written as a 16-bit signed value, like Max.
		/// </summary>
		public virtual unsafe short Min {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='Min']"
			[Register ("getMin", "()S", "GetGetMinHandler")]
			get {
				// ()S getter key for getMin.
				const string __id = "getMin.()S";
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			}
			[Register ("setMin", "(S)V", "GetSetMin_SHandler")]
			set {
				const string __id = "setMin.(S)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getModelNumber, whose Java return type is java.lang.String and
		/// arrives here as a raw handle (IntPtr).
		/// </summary>
		static Delegate cb_getModelNumber;
		static Delegate GetGetModelNumberHandler ()
		{
			if (cb_getModelNumber == null)
				cb_getModelNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetModelNumber);
			return cb_getModelNumber;
		}

		/// <summary>
		/// Java calls this for getModelNumber on a managed subclass; the managed string has to
		/// become a Java string before it can be returned.
		/// </summary>
		static IntPtr n_GetModelNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a Java string and a local reference to it, which becomes the
			// return value and is therefore left for Java to manage.
			return JNIEnv.NewString (__this.ModelNumber);
		}

		static Delegate cb_setModelNumber_Ljava_lang_String_;
		static Delegate GetSetModelNumber_Ljava_lang_String_Handler ()
		{
			if (cb_setModelNumber_Ljava_lang_String_ == null)
				cb_setModelNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetModelNumber_Ljava_lang_String_);
			return cb_setModelNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives the Java string as a raw reference owned by the calling frame.
		/// </summary>
		static void n_SetModelNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the characters into a managed string without taking over native_p0, which
			// stays with the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Passes the converted string to the managed setter, or to its override.
			__this.ModelNumber = p0;
		}

		/// <summary>
		/// Unlike the numeric properties, strings are converted in both directions, and the setter
		/// must release the Java string it creates.
		/// </summary>
		public virtual unsafe string ModelNumber {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='ModelNumber']"
			[Register ("getModelNumber", "()Ljava/lang/String;", "GetGetModelNumberHandler")]
			get {
				// ()Ljava/lang/String;: no arguments, an object reference of type String as the
				// result.
				const string __id = "getModelNumber.()Ljava/lang/String;";
				// The call returns a local reference; TransferLocalRef lets GetString delete it
				// after copying the text, so repeated reads do not pile up local references.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setModelNumber", "(Ljava/lang/String;)V", "GetSetModelNumber_Ljava_lang_String_Handler")]
			set {
				// (Ljava/lang/String;)V: one String argument, void return.
				const string __id = "setModelNumber.(Ljava/lang/String;)V";
				// Builds a Java copy of value; the resulting local reference belongs to this
				// setter.
				var native_value = JNIEnv.NewString (value);
				// The finally block releases the reference even when the Java setter throws; local
				// references are limited per JNI frame, so leaking one on each call would add up
				// in a loop.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the temporary Java string once the Java setter no longer needs it.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for getPowerupLastBeforeCMD, a short-valued accessor.
		/// </summary>
		static Delegate cb_getPowerupLastBeforeCMD;
		static Delegate GetGetPowerupLastBeforeCMDHandler ()
		{
			if (cb_getPowerupLastBeforeCMD == null)
				cb_getPowerupLastBeforeCMD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetPowerupLastBeforeCMD);
			return cb_getPowerupLastBeforeCMD;
		}

		/// <summary>
		/// Returns the managed PowerupLastBeforeCMD value to Java.
		/// </summary>
		static short n_GetPowerupLastBeforeCMD (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PowerupLastBeforeCMD;
		}

		static Delegate cb_setPowerupLastBeforeCMD_S;
		static Delegate GetSetPowerupLastBeforeCMD_SHandler ()
		{
			if (cb_setPowerupLastBeforeCMD_S == null)
				cb_setPowerupLastBeforeCMD_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetPowerupLastBeforeCMD_S);
			return cb_setPowerupLastBeforeCMD_S;
		}

		/// <summary>
		/// Forwards Java's short argument to the managed setter.
		/// </summary>
		static void n_SetPowerupLastBeforeCMD_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PowerupLastBeforeCMD = p0;
		}

		/// <summary>
		/// Stored only in the Java object; this property holds no managed copy.
		/// </summary>
		public virtual unsafe short PowerupLastBeforeCMD {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='PowerupLastBeforeCMD']"
			[Register ("getPowerupLastBeforeCMD", "()S", "GetGetPowerupLastBeforeCMDHandler")]
			get {
				// ()S getter key for getPowerupLastBeforeCMD.
				const string __id = "getPowerupLastBeforeCMD.()S";
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			}
			[Register ("setPowerupLastBeforeCMD", "(S)V", "GetSetPowerupLastBeforeCMD_SHandler")]
			set {
				const string __id = "setPowerupLastBeforeCMD.(S)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getPowerupWhenSwipe.
		/// </summary>
		static Delegate cb_getPowerupWhenSwipe;
		static Delegate GetGetPowerupWhenSwipeHandler ()
		{
			if (cb_getPowerupWhenSwipe == null)
				cb_getPowerupWhenSwipe = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetPowerupWhenSwipe);
			return cb_getPowerupWhenSwipe;
		}

		/// <summary>
		/// Returns the managed PowerupWhenSwipe value, including an override, to Java.
		/// </summary>
		static short n_GetPowerupWhenSwipe (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PowerupWhenSwipe;
		}

		static Delegate cb_setPowerupWhenSwipe_S;
		static Delegate GetSetPowerupWhenSwipe_SHandler ()
		{
			if (cb_setPowerupWhenSwipe_S == null)
				cb_setPowerupWhenSwipe_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetPowerupWhenSwipe_S);
			return cb_setPowerupWhenSwipe_S;
		}

		/// <summary>
		/// Forwards Java's short argument to the managed setter.
		/// </summary>
		static void n_SetPowerupWhenSwipe_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PowerupWhenSwipe = p0;
		}

		/// <summary>
		/// Short value in both directions, passed unchanged.
		/// </summary>
		public virtual unsafe short PowerupWhenSwipe {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='PowerupWhenSwipe']"
			[Register ("getPowerupWhenSwipe", "()S", "GetGetPowerupWhenSwipeHandler")]
			get {
				const string __id = "getPowerupWhenSwipe.()S";
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			}
			[Register ("setPowerupWhenSwipe", "(S)V", "GetSetPowerupWhenSwipe_SHandler")]
			set {
				const string __id = "setPowerupWhenSwipe.(S)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getPreAmbleFactor.
		/// </summary>
		static Delegate cb_getPreAmbleFactor;
		static Delegate GetGetPreAmbleFactorHandler ()
		{
			if (cb_getPreAmbleFactor == null)
				cb_getPreAmbleFactor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetPreAmbleFactor);
			return cb_getPreAmbleFactor;
		}

		/// <summary>
		/// Returns the managed PreAmbleFactor value to Java.
		/// </summary>
		static short n_GetPreAmbleFactor (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreAmbleFactor;
		}

		static Delegate cb_setPreAmbleFactor_S;
		static Delegate GetSetPreAmbleFactor_SHandler ()
		{
			if (cb_setPreAmbleFactor_S == null)
				cb_setPreAmbleFactor_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetPreAmbleFactor_S);
			return cb_setPreAmbleFactor_S;
		}

		/// <summary>
		/// Forwards Java's short argument to the managed setter.
		/// </summary>
		static void n_SetPreAmbleFactor_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PreAmbleFactor = p0;
		}

		/// <summary>
		/// A short in Java, so the value cannot go beyond 32767.
		/// </summary>
		public virtual unsafe short PreAmbleFactor {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='PreAmbleFactor']"
			[Register ("getPreAmbleFactor", "()S", "GetGetPreAmbleFactorHandler")]
			get {
				const string __id = "getPreAmbleFactor.()S";
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			}
			[Register ("setPreAmbleFactor", "(S)V", "GetSetPreAmbleFactor_SHandler")]
			set {
				const string __id = "setPreAmbleFactor.(S)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getRecordBufferSize, an int-valued accessor.
		/// </summary>
		static Delegate cb_getRecordBufferSize;
		static Delegate GetGetRecordBufferSizeHandler ()
		{
			if (cb_getRecordBufferSize == null)
				cb_getRecordBufferSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRecordBufferSize);
			return cb_getRecordBufferSize;
		}

		/// <summary>
		/// Returns the managed RecordBufferSize value to Java.
		/// </summary>
		static int n_GetRecordBufferSize (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RecordBufferSize;
		}

		static Delegate cb_setRecordBufferSize_I;
		static Delegate GetSetRecordBufferSize_IHandler ()
		{
			if (cb_setRecordBufferSize_I == null)
				cb_setRecordBufferSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRecordBufferSize_I);
			return cb_setRecordBufferSize_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the managed setter.
		/// </summary>
		static void n_SetRecordBufferSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RecordBufferSize = p0;
		}

		/// <summary>
		/// The int type allows negative values; no check here keeps the size positive.
		/// </summary>
		public virtual unsafe int RecordBufferSize {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='RecordBufferSize']"
			[Register ("getRecordBufferSize", "()I", "GetGetRecordBufferSizeHandler")]
			get {
				const string __id = "getRecordBufferSize.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setRecordBufferSize", "(I)V", "GetSetRecordBufferSize_IHandler")]
			set {
				const string __id = "setRecordBufferSize.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getRecordReadBufferSize; it is a separate Java method from
		/// getRecordBufferSize and has its own delegate.
		/// </summary>
		static Delegate cb_getRecordReadBufferSize;
		static Delegate GetGetRecordReadBufferSizeHandler ()
		{
			if (cb_getRecordReadBufferSize == null)
				cb_getRecordReadBufferSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRecordReadBufferSize);
			return cb_getRecordReadBufferSize;
		}

		/// <summary>
		/// Returns the managed RecordReadBufferSize value to Java.
		/// </summary>
		static int n_GetRecordReadBufferSize (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RecordReadBufferSize;
		}

		static Delegate cb_setRecordReadBufferSize_I;
		static Delegate GetSetRecordReadBufferSize_IHandler ()
		{
			if (cb_setRecordReadBufferSize_I == null)
				cb_setRecordReadBufferSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRecordReadBufferSize_I);
			return cb_setRecordReadBufferSize_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the managed setter.
		/// </summary>
		static void n_SetRecordReadBufferSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RecordReadBufferSize = p0;
		}

		/// <summary>
		/// Independent of RecordBufferSize; nothing here relates the two sizes.
		/// </summary>
		public virtual unsafe int RecordReadBufferSize {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='RecordReadBufferSize']"
			[Register ("getRecordReadBufferSize", "()I", "GetGetRecordReadBufferSizeHandler")]
			get {
				const string __id = "getRecordReadBufferSize.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setRecordReadBufferSize", "(I)V", "GetSetRecordReadBufferSize_IHandler")]
			set {
				const string __id = "setRecordReadBufferSize.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getShuttleChannel, whose JNI type is byte.
		/// </summary>
		static Delegate cb_getShuttleChannel;
		static Delegate GetGetShuttleChannelHandler ()
		{
			if (cb_getShuttleChannel == null)
				cb_getShuttleChannel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetShuttleChannel);
			return cb_getShuttleChannel;
		}

		/// <summary>
		/// Java byte is signed, so it crosses as sbyte rather than byte.
		/// </summary>
		static sbyte n_GetShuttleChannel (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShuttleChannel;
		}

		static Delegate cb_setShuttleChannel_B;
		static Delegate GetSetShuttleChannel_BHandler ()
		{
			if (cb_setShuttleChannel_B == null)
				cb_setShuttleChannel_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetShuttleChannel_B);
			return cb_setShuttleChannel_B;
		}

		/// <summary>
		/// Forwards Java's signed byte to the managed ShuttleChannel setter.
		/// </summary>
		static void n_SetShuttleChannel_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShuttleChannel = p0;
		}

		/// <summary>
		/// The range is -128 to 127; a value such as 200 must be written as (sbyte)200, which is
		/// -56.
		/// </summary>
		public virtual unsafe sbyte ShuttleChannel {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='ShuttleChannel']"
			[Register ("getShuttleChannel", "()B", "GetGetShuttleChannelHandler")]
			get {
				// ()B: byte result, read with the SByte helper to match the signed Java type.
				const string __id = "getShuttleChannel.()B";
				return _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
			}
			[Register ("setShuttleChannel", "(B)V", "GetSetShuttleChannel_BHandler")]
			set {
				// (B)V: one byte argument, void return.
				const string __id = "setShuttleChannel.(B)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getUseVoiceRecognition; the value is a short, not a boolean.
		/// </summary>
		static Delegate cb_getUseVoiceRecognition;
		static Delegate GetGetUseVoiceRecognitionHandler ()
		{
			if (cb_getUseVoiceRecognition == null)
				cb_getUseVoiceRecognition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetUseVoiceRecognition);
			return cb_getUseVoiceRecognition;
		}

		/// <summary>
		/// Returns the managed UseVoiceRecognition value to Java.
		/// </summary>
		static short n_GetUseVoiceRecognition (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UseVoiceRecognition;
		}

		static Delegate cb_setUseVoiceRecognition_S;
		static Delegate GetSetUseVoiceRecognition_SHandler ()
		{
			if (cb_setUseVoiceRecognition_S == null)
				cb_setUseVoiceRecognition_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetUseVoiceRecognition_S);
			return cb_setUseVoiceRecognition_S;
		}

		/// <summary>
		/// Forwards Java's short argument to the managed setter.
		/// </summary>
		static void n_SetUseVoiceRecognition_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UseVoiceRecognition = p0;
		}

		/// <summary>
		/// Any 16-bit value can be stored; this wrapper does not restrict it to 0 and 1.
		/// </summary>
		public virtual unsafe short UseVoiceRecognition {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='UseVoiceRecognition']"
			[Register ("getUseVoiceRecognition", "()S", "GetGetUseVoiceRecognitionHandler")]
			get {
				const string __id = "getUseVoiceRecognition.()S";
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			}
			[Register ("setUseVoiceRecognition", "(S)V", "GetSetUseVoiceRecognition_SHandler")]
			set {
				const string __id = "setUseVoiceRecognition.(S)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getVolumeLevelAdjust.
		/// </summary>
		static Delegate cb_getVolumeLevelAdjust;
		static Delegate GetGetVolumeLevelAdjustHandler ()
		{
			if (cb_getVolumeLevelAdjust == null)
				cb_getVolumeLevelAdjust = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetVolumeLevelAdjust);
			return cb_getVolumeLevelAdjust;
		}

		/// <summary>
		/// Returns the managed VolumeLevelAdjust value to Java.
		/// </summary>
		static short n_GetVolumeLevelAdjust (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VolumeLevelAdjust;
		}

		static Delegate cb_setVolumeLevelAdjust_S;
		static Delegate GetSetVolumeLevelAdjust_SHandler ()
		{
			if (cb_setVolumeLevelAdjust_S == null)
				cb_setVolumeLevelAdjust_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetVolumeLevelAdjust_S);
			return cb_setVolumeLevelAdjust_S;
		}

		/// <summary>
		/// Forwards Java's short argument to the managed setter.
		/// </summary>
		static void n_SetVolumeLevelAdjust_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.VolumeLevelAdjust = p0;
		}

		/// <summary>
		/// Signed short, so a negative adjustment can be stored.
		/// </summary>
		public virtual unsafe short VolumeLevelAdjust {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='VolumeLevelAdjust']"
			[Register ("getVolumeLevelAdjust", "()S", "GetGetVolumeLevelAdjustHandler")]
			get {
				const string __id = "getVolumeLevelAdjust.()S";
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			}
			[Register ("setVolumeLevelAdjust", "(S)V", "GetSetVolumeLevelAdjust_SHandler")]
			set {
				const string __id = "setVolumeLevelAdjust.(S)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getWaveDirection; it is an int here, while DirectionOutputWave is a
		/// short, so the two use different helpers.
		/// </summary>
		static Delegate cb_getWaveDirection;
		static Delegate GetGetWaveDirectionHandler ()
		{
			if (cb_getWaveDirection == null)
				cb_getWaveDirection = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetWaveDirection);
			return cb_getWaveDirection;
		}

		/// <summary>
		/// Returns the managed WaveDirection value to Java as a JNI int.
		/// </summary>
		static int n_GetWaveDirection (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WaveDirection;
		}

		static Delegate cb_setWaveDirection_I;
		static Delegate GetSetWaveDirection_IHandler ()
		{
			if (cb_setWaveDirection_I == null)
				cb_setWaveDirection_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetWaveDirection_I);
			return cb_setWaveDirection_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the managed setter.
		/// </summary>
		static void n_SetWaveDirection_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WaveDirection = p0;
		}

		/// <summary>
		/// int in both directions; not tied to DirectionOutputWave in this wrapper.
		/// </summary>
		public virtual unsafe int WaveDirection {
			// Metadata.xml XPath field reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/field[@name='WaveDirection']"
			[Register ("getWaveDirection", "()I", "GetGetWaveDirectionHandler")]
			get {
				const string __id = "getWaveDirection.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setWaveDirection", "(I)V", "GetSetWaveDirection_IHandler")]
			set {
				const string __id = "setWaveDirection.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for clone, which returns an object reference and so uses an IntPtr
		/// result.
		/// </summary>
		static Delegate cb_clone;
		static Delegate GetCloneHandler ()
		{
			if (cb_clone == null)
				cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
			return cb_clone;
		}

		/// <summary>
		/// Java calls this for clone on a managed subclass; the managed result has to be turned
		/// back into a JNI reference.
		/// </summary>
		static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference to the clone's Java object, which Java
			// receives as the return value.
			return JNIEnv.ToLocalJniHandle ( __this.Clone ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='clone' and count(parameter)=0]"
		[Register ("clone", "()LIDTech/MSR/XMLManager/StructConfigParameters;", "GetCloneHandler")]
		public virtual unsafe global::MilaRex.MSR.XMLManager.StructConfigParameters Clone ()
		{
			// The signature lists a covariant return type, so it must name the class exactly as
			// the Java method declares it.
			const string __id = "clone.()LIDTech/MSR/XMLManager/StructConfigParameters;";
			try {
				// Whether the copy is deep or shallow is decided by the Java clone; here the
				// returned local reference is only wrapped as a StructConfigParameters peer and
				// handed to that wrapper.
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='convert' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.XMLManager.ConfigParameters']]"
		[Register ("convert", "(LIDTech/MSR/XMLManager/ConfigParameters;)LIDTech/MSR/XMLManager/StructConfigParameters;", "")]
		public static unsafe global::MilaRex.MSR.XMLManager.StructConfigParameters Convert (global::MilaRex.MSR.XMLManager.ConfigParameters p0)
		{
			// Static method: there is no receiver, so the call goes through StaticMethods on the
			// class held by _members.
			const string __id = "convert.(LIDTech/MSR/XMLManager/ConfigParameters;)LIDTech/MSR/XMLManager/StructConfigParameters;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null ConfigParameters is passed as a null Java reference; the Java method
				// decides what that means.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The returned local reference is adopted by the StructConfigParameters wrapper
				// that GetObject yields.
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for convertConfigParameter, the instance-side counterpart of the static
		/// Convert.
		/// </summary>
		static Delegate cb_convertConfigParameter;
		static Delegate GetConvertConfigParameterHandler ()
		{
			if (cb_convertConfigParameter == null)
				cb_convertConfigParameter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ConvertConfigParameter);
			return cb_convertConfigParameter;
		}

		/// <summary>
		/// Java calls this on a managed subclass; the ConfigParameters result is handed back as a
		/// local reference.
		/// </summary>
		static IntPtr n_ConvertConfigParameter (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a fresh local reference owned by the Java caller.
			return JNIEnv.ToLocalJniHandle ( __this.ConvertConfigParameter ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='convertConfigParameter' and count(parameter)=0]"
		[Register ("convertConfigParameter", "()LIDTech/MSR/XMLManager/ConfigParameters;", "GetConvertConfigParameterHandler")]
		public virtual unsafe global::MilaRex.MSR.XMLManager.ConfigParameters ConvertConfigParameter ()
		{
			// ()L…ConfigParameters;: no arguments, a ConfigParameters object as the result.
			const string __id = "convertConfigParameter.()LIDTech/MSR/XMLManager/ConfigParameters;";
			try {
				// Wraps the returned Java object as a ConfigParameters peer, taking over its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ConfigParameters> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for getSupportStatuses, which returns an array and so crosses as a raw
		/// handle.
		/// </summary>
		static Delegate cb_getSupportStatuses;
		static Delegate GetGetSupportStatusesHandler ()
		{
			if (cb_getSupportStatuses == null)
				cb_getSupportStatuses = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSupportStatuses);
			return cb_getSupportStatuses;
		}

		/// <summary>
		/// Java calls this on a managed subclass; the managed array has to be copied into a Java
		/// array before it is returned.
		/// </summary>
		static IntPtr n_GetSupportStatuses (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java array holding the managed elements and returns its local
			// reference to Java.
			return JNIEnv.NewArray (__this.GetSupportStatuses ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='getSupportStatuses' and count(parameter)=0]"
		[Register ("getSupportStatuses", "()[LIDTech/MSR/uniMag/uniMagReader$SupportStatus;", "GetGetSupportStatusesHandler")]
		public virtual unsafe global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus[] GetSupportStatuses ()
		{
			// The leading [ in the return type marks an array of SupportStatus objects.
			const string __id = "getSupportStatuses.()[LIDTech/MSR/uniMag/uniMagReader$SupportStatus;";
			try {
				// GetArray copies the Java array into a new managed SupportStatus[] and, with
				// TransferLocalRef, deletes the array reference afterwards; the cast is needed
				// because GetArray returns System.Array. Changes to the result do not reach Java
				// unless it is passed to SetSupportStatuses.
				return (global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus));
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for get_High; get_High and get__High differ by one underscore and are
		/// separate Java methods with separate delegates.
		/// </summary>
		static Delegate cb_get_High;
		static Delegate GetGet_HighHandler ()
		{
			if (cb_get_High == null)
				cb_get_High = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_Get_High);
			return cb_get_High;
		}

		/// <summary>
		/// Returns the managed Get_High result to Java.
		/// </summary>
		static short n_Get_High (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get_High ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='get_High' and count(parameter)=0]"
		[Register ("get_High", "()S", "GetGet_HighHandler")]
		public virtual unsafe short Get_High ()
		{
			// ()S key for get_High; swapping it with the get__High key would call the other Java
			// method.
			const string __id = "get_High.()S";
			try {
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for get_Low.
		/// </summary>
		static Delegate cb_get_Low;
		static Delegate GetGet_LowHandler ()
		{
			if (cb_get_Low == null)
				cb_get_Low = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_Get_Low);
			return cb_get_Low;
		}

		/// <summary>
		/// Returns the managed Get_Low result to Java.
		/// </summary>
		static short n_Get_Low (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get_Low ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='get_Low' and count(parameter)=0]"
		[Register ("get_Low", "()S", "GetGet_LowHandler")]
		public virtual unsafe short Get_Low ()
		{
			// ()S key for get_Low, distinct from get__Low.
			const string __id = "get_Low.()S";
			try {
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for get__High, the double-underscore variant.
		/// </summary>
		static Delegate cb_get__High;
		static Delegate GetGet__HighHandler ()
		{
			if (cb_get__High == null)
				cb_get__High = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_Get__High);
			return cb_get__High;
		}

		/// <summary>
		/// Returns the managed Get__High result to Java.
		/// </summary>
		static short n_Get__High (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get__High ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='get__High' and count(parameter)=0]"
		[Register ("get__High", "()S", "GetGet__HighHandler")]
		public virtual unsafe short Get__High ()
		{
			// ()S key for get__High.
			const string __id = "get__High.()S";
			try {
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for get__Low.
		/// </summary>
		static Delegate cb_get__Low;
		static Delegate GetGet__LowHandler ()
		{
			if (cb_get__Low == null)
				cb_get__Low = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_Get__Low);
			return cb_get__Low;
		}

		/// <summary>
		/// Returns the managed Get__Low result to Java.
		/// </summary>
		static short n_Get__Low (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get__Low ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='get__Low' and count(parameter)=0]"
		[Register ("get__Low", "()S", "GetGet__LowHandler")]
		public virtual unsafe short Get__Low ()
		{
			// ()S key for get__Low.
			const string __id = "get__Low.()S";
			try {
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for getdevice_Apm_Base, the only double-valued accessor here.
		/// </summary>
		static Delegate cb_getdevice_Apm_Base;
		static Delegate GetGetdevice_Apm_BaseHandler ()
		{
			if (cb_getdevice_Apm_Base == null)
				cb_getdevice_Apm_Base = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_Getdevice_Apm_Base);
			return cb_getdevice_Apm_Base;
		}

		/// <summary>
		/// Returns a JNI double (64-bit) with no conversion.
		/// </summary>
		static double n_Getdevice_Apm_Base (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Getdevice_Apm_Base ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='getdevice_Apm_Base' and count(parameter)=0]"
		[Register ("getdevice_Apm_Base", "()D", "GetGetdevice_Apm_BaseHandler")]
		public virtual unsafe double Getdevice_Apm_Base ()
		{
			// ()D: no arguments, double result.
			const string __id = "getdevice_Apm_Base.()D";
			try {
				// The Double helper matches the D in the signature; any other helper would not
				// match the Java return type.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for gethighThreshold.
		/// </summary>
		static Delegate cb_gethighThreshold;
		static Delegate GetGethighThresholdHandler ()
		{
			if (cb_gethighThreshold == null)
				cb_gethighThreshold = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GethighThreshold);
			return cb_gethighThreshold;
		}

		/// <summary>
		/// Returns the managed GethighThreshold result to Java.
		/// </summary>
		static short n_GethighThreshold (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GethighThreshold ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='gethighThreshold' and count(parameter)=0]"
		[Register ("gethighThreshold", "()S", "GetGethighThresholdHandler")]
		public virtual unsafe short GethighThreshold ()
		{
			// ()S key for gethighThreshold; the lowercase h is part of the Java name and must stay
			// as written.
			const string __id = "gethighThreshold.()S";
			try {
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for getlowThreshold.
		/// </summary>
		static Delegate cb_getlowThreshold;
		static Delegate GetGetlowThresholdHandler ()
		{
			if (cb_getlowThreshold == null)
				cb_getlowThreshold = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetlowThreshold);
			return cb_getlowThreshold;
		}

		/// <summary>
		/// Returns the managed GetlowThreshold result to Java.
		/// </summary>
		static short n_GetlowThreshold (IntPtr jnienv, IntPtr native__this)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetlowThreshold ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='getlowThreshold' and count(parameter)=0]"
		[Register ("getlowThreshold", "()S", "GetGetlowThresholdHandler")]
		public virtual unsafe short GetlowThreshold ()
		{
			// ()S key for getlowThreshold.
			const string __id = "getlowThreshold.()S";
			try {
				return _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for querySupportStatus; its delegate takes one extra IntPtr for the
		/// ReaderType argument.
		/// </summary>
		static Delegate cb_querySupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_;
		static Delegate GetQuerySupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_Handler ()
		{
			if (cb_querySupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_ == null)
				cb_querySupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_QuerySupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_);
			return cb_querySupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_;
		}

		/// <summary>
		/// Java calls this on a managed subclass with a ReaderType reference and expects a
		/// SupportStatus reference back.
		/// </summary>
		static IntPtr n_QuerySupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ReaderType reference belongs to the Java caller, so it is wrapped with
			// DoNotTransfer and not released here.
			global::MilaRex.MSR.UniMag.UniMagReader.ReaderType p0 = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.ReaderType> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The SupportStatus result goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle ( __this.QuerySupportStatus (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='querySupportStatus' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.uniMag.uniMagReader.ReaderType']]"
		[Register ("querySupportStatus", "(LIDTech/MSR/uniMag/uniMagReader$ReaderType;)LIDTech/MSR/uniMag/uniMagReader$SupportStatus;", "GetQuerySupportStatus_LIDTech_MSR_uniMag_uniMagReader_ReaderType_Handler")]
		public virtual unsafe global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus QuerySupportStatus (global::MilaRex.MSR.UniMag.UniMagReader.ReaderType p0)
		{
			// One ReaderType argument and a SupportStatus result; the $ marks nested Java classes.
			const string __id = "querySupportStatus.(LIDTech/MSR/uniMag/uniMagReader$ReaderType;)LIDTech/MSR/uniMag/uniMagReader$SupportStatus;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null ReaderType becomes a null Java argument; what querySupportStatus returns
				// then is decided by the Java method.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Wraps the returned object as a SupportStatus peer and takes over its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for setSupportStatuses, whose argument is a Java array handle.
		/// </summary>
		static Delegate cb_setSupportStatuses_arrayLIDTech_MSR_uniMag_uniMagReader_SupportStatus_;
		static Delegate GetSetSupportStatuses_arrayLIDTech_MSR_uniMag_uniMagReader_SupportStatus_Handler ()
		{
			if (cb_setSupportStatuses_arrayLIDTech_MSR_uniMag_uniMagReader_SupportStatus_ == null)
				cb_setSupportStatuses_arrayLIDTech_MSR_uniMag_uniMagReader_SupportStatus_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSupportStatuses_arrayLIDTech_MSR_uniMag_uniMagReader_SupportStatus_);
			return cb_setSupportStatuses_arrayLIDTech_MSR_uniMag_uniMagReader_SupportStatus_;
		}

		/// <summary>
		/// Java calls this on a managed subclass with a Java array of SupportStatus objects.
		/// </summary>
		static void n_SetSupportStatuses_arrayLIDTech_MSR_uniMag_uniMagReader_SupportStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a managed array for the override, leaving the reference
			// with the caller.
			global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus[] p0 = (global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus));
			// The override receives a copy and may replace its elements.
			__this.SetSupportStatuses (p0);
			// Copies those element changes back into the Java array, so the Java caller sees the
			// same array contents a Java implementation would leave; a null array has nothing to
			// copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='setSupportStatuses' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.uniMag.uniMagReader.SupportStatus[]']]"
		[Register ("setSupportStatuses", "([LIDTech/MSR/uniMag/uniMagReader$SupportStatus;)V", "GetSetSupportStatuses_arrayLIDTech_MSR_uniMag_uniMagReader_SupportStatus_Handler")]
		public virtual unsafe void SetSupportStatuses (global::MilaRex.MSR.UniMag.UniMagReader.SupportStatus[] p0)
		{
			// One SupportStatus array argument, void return.
			const string __id = "setSupportStatuses.([LIDTech/MSR/uniMag/uniMagReader$SupportStatus;)V";
			// Builds a Java array holding p0's elements; this method owns its local reference.
			var native_p0 = JNIEnv.NewArray (p0);
			// The finally below runs even when the Java setter throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Write-back and release are skipped when p0 is null, since there is then no
				// managed array to update.
				if (p0 != null) {
					// Elements that the Java method replaced in its array are copied into p0, so
					// the caller's array can change during this call.
					JNIEnv.CopyArray (native_p0, p0);
					// Releases the temporary Java array after the copy-back that still reads from
					// it.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Callback cache for set_High(short).
		/// </summary>
		static Delegate cb_set_High_S;
		static Delegate GetSet_High_SHandler ()
		{
			if (cb_set_High_S == null)
				cb_set_High_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_Set_High_S);
			return cb_set_High_S;
		}

		/// <summary>
		/// Forwards Java's short argument to the managed Set_High, or to its override.
		/// </summary>
		static void n_Set_High_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set_High (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='set_High' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("set_High", "(S)V", "GetSet_High_SHandler")]
		public virtual unsafe void Set_High (short p0)
		{
			// (S)V key for set_High, paired with get_High.
			const string __id = "set_High.(S)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Wraps the short argument in the single JNI slot.
				__args [0] = new JniArgumentValue (p0);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for set_Low(short).
		/// </summary>
		static Delegate cb_set_Low_S;
		static Delegate GetSet_Low_SHandler ()
		{
			if (cb_set_Low_S == null)
				cb_set_Low_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_Set_Low_S);
			return cb_set_Low_S;
		}

		/// <summary>
		/// Forwards Java's short argument to the managed Set_Low.
		/// </summary>
		static void n_Set_Low_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set_Low (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='set_Low' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("set_Low", "(S)V", "GetSet_Low_SHandler")]
		public virtual unsafe void Set_Low (short p0)
		{
			// (S)V key for set_Low.
			const string __id = "set_Low.(S)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for set__High, the double-underscore variant.
		/// </summary>
		static Delegate cb_set__High_S;
		static Delegate GetSet__High_SHandler ()
		{
			if (cb_set__High_S == null)
				cb_set__High_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_Set__High_S);
			return cb_set__High_S;
		}

		/// <summary>
		/// Forwards Java's short argument to the managed Set__High.
		/// </summary>
		static void n_Set__High_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set__High (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='set__High' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("set__High", "(S)V", "GetSet__High_SHandler")]
		public virtual unsafe void Set__High (short p0)
		{
			// (S)V key for set__High, distinct from set_High.
			const string __id = "set__High.(S)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for set__Low.
		/// </summary>
		static Delegate cb_set__Low_S;
		static Delegate GetSet__Low_SHandler ()
		{
			if (cb_set__Low_S == null)
				cb_set__Low_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_Set__Low_S);
			return cb_set__Low_S;
		}

		/// <summary>
		/// Forwards Java's short argument to the managed Set__Low.
		/// </summary>
		static void n_Set__Low_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set__Low (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='set__Low' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("set__Low", "(S)V", "GetSet__Low_SHandler")]
		public virtual unsafe void Set__Low (short p0)
		{
			// (S)V key for set__Low.
			const string __id = "set__Low.(S)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for setdevice_Apm_Base(double).
		/// </summary>
		static Delegate cb_setdevice_Apm_Base_D;
		static Delegate GetSetdevice_Apm_Base_DHandler ()
		{
			if (cb_setdevice_Apm_Base_D == null)
				cb_setdevice_Apm_Base_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_Setdevice_Apm_Base_D);
			return cb_setdevice_Apm_Base_D;
		}

		/// <summary>
		/// Forwards Java's double argument unchanged to the managed setter.
		/// </summary>
		static void n_Setdevice_Apm_Base_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Setdevice_Apm_Base (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='setdevice_Apm_Base' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setdevice_Apm_Base", "(D)V", "GetSetdevice_Apm_Base_DHandler")]
		public virtual unsafe void Setdevice_Apm_Base (double p0)
		{
			// (D)V: one double argument, void return.
			const string __id = "setdevice_Apm_Base.(D)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The double goes into the JNI slot as its full 64-bit value, so no precision is
				// lost.
				__args [0] = new JniArgumentValue (p0);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for sethighThreshold(short).
		/// </summary>
		static Delegate cb_sethighThreshold_S;
		static Delegate GetSethighThreshold_SHandler ()
		{
			if (cb_sethighThreshold_S == null)
				cb_sethighThreshold_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SethighThreshold_S);
			return cb_sethighThreshold_S;
		}

		/// <summary>
		/// Forwards Java's short argument to the managed SethighThreshold.
		/// </summary>
		static void n_SethighThreshold_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SethighThreshold (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='sethighThreshold' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("sethighThreshold", "(S)V", "GetSethighThreshold_SHandler")]
		public virtual unsafe void SethighThreshold (short p0)
		{
			// (S)V key for sethighThreshold; no check against the low threshold happens in this
			// wrapper.
			const string __id = "sethighThreshold.(S)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for setlowThreshold(short).
		/// </summary>
		static Delegate cb_setlowThreshold_S;
		static Delegate GetSetlowThreshold_SHandler ()
		{
			if (cb_setlowThreshold_S == null)
				cb_setlowThreshold_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetlowThreshold_S);
			return cb_setlowThreshold_S;
		}

		/// <summary>
		/// Forwards Java's short argument to the managed SetlowThreshold.
		/// </summary>
		static void n_SetlowThreshold_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::MilaRex.MSR.XMLManager.StructConfigParameters __this = global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.StructConfigParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetlowThreshold (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='StructConfigParameters']/method[@name='setlowThreshold' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("setlowThreshold", "(S)V", "GetSetlowThreshold_SHandler")]
		public virtual unsafe void SetlowThreshold (short p0)
		{
			// (S)V key for setlowThreshold.
			const string __id = "setlowThreshold.(S)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Member table shared by everything above: it resolves the Java class from this JNI name
		/// and caches each method ID under its __id string on first use. Being static readonly, it
		/// is built once during type initialization, before any instance or callback can use it,
		/// and a wrong class name makes that first lookup fail.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("MilaRex/MSR/XMLManager/StructConfigParameters", typeof (StructConfigParameters));
	}
}
