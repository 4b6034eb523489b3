/*
 * Exposes a Java configuration object to managed code on Android: every property and method here
 * forwards to the Java method of the same name through JNI, and no value is kept in a managed
 * field. Calls go out through the static _members table, which looks each Java method up by a
 * "name.(signature)" key and invokes it on this object's Java handle. Calls coming in from Java
 * use a static delegate field, a handler getter named in the member's Register attribute, and a
 * static n_ method that finds the managed wrapper and calls the virtual member, so managed
 * overrides answer Java callers. Primitives cross as JNI int, short, byte, boolean and double,
 * strings are converted through JNIEnv with their local references released afterward, and arrays
 * are copied in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;
using SupportStatus = MilaRex.MSR.UniMag.UniMagReader.SupportStatus;

namespace MilaRex.MSR.XMLManager
{
	// Metadata.xml XPath class reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='ConfigParameters']"
	[global::Android.Runtime.Register("MilaRex/MSR/XMLManager/ConfigParameters", DoNotGenerateAcw = true)]
	public class ConfigParameters : global::Java.Lang.Object, global::Java.Lang.ICloneable
	{
		/// <summary>
		/// Static and shared by every instance: it binds this managed type to the Java class by its
		/// JNI name and caches the method IDs that all members below look up by key, so that class
		/// name must match the loaded Java class or every lookup fails.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers("MilaRex/MSR/XMLManager/ConfigParameters", typeof(ConfigParameters));

		/// <summary>
		/// The raw JNI class handle held by the shared table; ThresholdClass returns the same
		/// handle.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base class the shared table, so inherited invocation helpers resolve methods
		/// against this Java class rather than against java.lang.Object.
		/// </summary>
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// This property and ThresholdType tell the base class which Java class and which managed
		/// type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the type given to _members, which is ConfigParameters itself, not the runtime
		/// type of the instance.
		/// </summary>
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one, as happens when the
		/// GetObject calls in this class meet a reference; transfer says whether the wrapper takes
		/// over the reference (TransferLocalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected ConfigParameters(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.XMLManager']/class[@name='ConfigParameters']/method[@name='<init>' and count(parameter)=0]"
		[Register(".ctor", "()V", "")]
		public unsafe ConfigParameters()
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this wrapper, so creating
			// another here would leave that one orphaned; in that case the constructor does
			// nothing more.
			if (Handle != IntPtr.Zero)
				return;

			// Starts creating the Java object through its no-argument "()V" constructor; passing
			// this.GetType() lets a managed subclass get its own Java peer class, and
			// TransferLocalRef makes the wrapper take over the new local reference.
			SetHandle(
					_members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null).Handle,
					JniHandleOwnership.TransferLocalRef);
			// Completes the creation started above; it has to come after SetHandle because it
			// works on the Java object now bound to this wrapper.
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		// BaudRate

		static Delegate cb_getBaudRate;
		/// <summary>
		/// The runtime finds this method by the name in the Register attribute on the BaudRate
		/// getter; it wraps n_GetBaudRate once and caches the delegate in the static field, so the
		/// same delegate is reused and stays referenced while Java may call it.
		/// </summary>
		static Delegate GetGetBaudRateHandler()
		{
			if (cb_getBaudRate == null)
				cb_getBaudRate = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetBaudRate));
			return cb_getBaudRate;
		}

		/// <summary>
		/// Runs when Java calls getBaudRate on the Java peer of a managed subclass: it finds the
		/// managed wrapper for native__this without taking ownership, since that reference belongs
		/// to the JNI caller, and reads the virtual BaudRate, so an override supplies the value.
		/// </summary>
		static int n_GetBaudRate(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).BaudRate;
		}

		/// <summary>
		/// Stays null until GetSetBaudRate_IHandler is first called.
		/// </summary>
		static Delegate cb_setBaudRate_I;
		/// <summary>
		/// Same create-once-and-cache pattern as the getter handler, wrapping n_SetBaudRate_I for
		/// Java calls to setBaudRate(int).
		/// </summary>
		static Delegate GetSetBaudRate_IHandler()
		{
			if (cb_setBaudRate_I == null)
				cb_setBaudRate_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetBaudRate_I));
			return cb_setBaudRate_I;
		}

		/// <summary>
		/// p0 arrives as a JNI int and goes through the virtual property setter, so a managed
		/// override sees every Java-side setBaudRate call.
		/// </summary>
		static void n_SetBaudRate_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).BaudRate = p0;
		}

		/// <summary>
		/// No managed backing field: each get and set is a live JNI call, so reads always show the
		/// Java object's current value, and two reads mean two crossings.
		/// </summary>
		public virtual unsafe int BaudRate
		{
			[Register("getBaudRate", "()I", "GetGetBaudRateHandler")]
			get
			{
				// The key is the Java method name, a dot, then the JNI signature, and both halves
				// must match the Java declaration exactly. InvokeVirtual makes a virtual JNI call
				// when this is exactly ConfigParameters and a nonvirtual one for a managed
				// subclass, so an override that calls base does not loop back into itself.
				return _members.InstanceMethods.InvokeVirtualInt32Method("getBaudRate.()I", this, null);
			}
			[Register("setBaudRate", "(I)V", "GetSetBaudRate_IHandler")]
			set
			{
				// One argument slot on the stack avoids a heap allocation; the buffer only lives
				// until the setter returns, which is enough because the call below is synchronous.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// "(I)V" takes a Java int and returns void; every C# int passes unchanged, since
				// both are 32-bit signed.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setBaudRate.(I)V", this, __args);
			}
		}

		// DirectionOutputWave

		static Delegate cb_getDirectionOutputWave;
		/// <summary>
		/// The delegate's return type is short to match the "()S" signature of
		/// getDirectionOutputWave; a mismatched delegate type would hand Java a value of the wrong
		/// width.
		/// </summary>
		static Delegate GetGetDirectionOutputWaveHandler()
		{
			if (cb_getDirectionOutputWave == null)
				cb_getDirectionOutputWave = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_GetDirectionOutputWave));
			return cb_getDirectionOutputWave;
		}

		/// <summary>
		/// Finds the managed wrapper and returns its virtual DirectionOutputWave; the short reaches
		/// Java unchanged.
		/// </summary>
		static short n_GetDirectionOutputWave(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DirectionOutputWave;
		}

		/// <summary>
		/// Cached delegate for Java calls to setDirectionOutputWave(short), created on first use by
		/// the handler below.
		/// </summary>
		static Delegate cb_setDirectionOutputWave_S;
		static Delegate GetSetDirectionOutputWave_SHandler()
		{
			if (cb_setDirectionOutputWave_S == null)
				cb_setDirectionOutputWave_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_SetDirectionOutputWave_S));
			return cb_setDirectionOutputWave_S;
		}

		/// <summary>
		/// p0 is a JNI short and is assigned to the virtual property, so a managed override
		/// receives it.
		/// </summary>
		static void n_SetDirectionOutputWave_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DirectionOutputWave = p0;
		}

		/// <summary>
		/// Backed by a Java short, so values range from -32768 to 32767; a caller narrowing an int
		/// must cast, and (short)40000 becomes -25536. This wrapper does not connect it to
		/// WaveDirection, which goes to different Java methods.
		/// </summary>
		public virtual unsafe short DirectionOutputWave
		{
			[Register("getDirectionOutputWave", "()S", "GetGetDirectionOutputWaveHandler")]
			get
			{
				// InvokeVirtualInt16Method matches the "S" return type in the key; a helper for
				// another return type would not fit this signature.
				return _members.InstanceMethods.InvokeVirtualInt16Method("getDirectionOutputWave.()S", this, null);
			}
			[Register("setDirectionOutputWave", "(S)V", "GetSetDirectionOutputWave_SHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// The argument buffer carries one short, matching the "(S)V" signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setDirectionOutputWave.(S)V", this, __args);
			}
		}

		// ForceHeadsetPlug

		static Delegate cb_getForceHeadsetPlug;
		/// <summary>
		/// Handler for getForceHeadsetPlug, created once and cached like the ones above.
		/// </summary>
		static Delegate GetGetForceHeadsetPlugHandler()
		{
			if (cb_getForceHeadsetPlug == null)
				cb_getForceHeadsetPlug = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_GetForceHeadsetPlug));
			return cb_getForceHeadsetPlug;
		}

		/// <summary>
		/// Reads the virtual property on the wrapper for native__this, so a managed override
		/// answers the Java caller.
		/// </summary>
		static short n_GetForceHeadsetPlug(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ForceHeadsetPlug;
		}

		static Delegate cb_setForceHeadsetPlug_S;
		static Delegate GetSetForceHeadsetPlug_SHandler()
		{
			if (cb_setForceHeadsetPlug_S == null)
				cb_setForceHeadsetPlug_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_SetForceHeadsetPlug_S));
			return cb_setForceHeadsetPlug_S;
		}

		/// <summary>
		/// Stores p0 through the virtual setter; the reference native__this is not taken over.
		/// </summary>
		static void n_SetForceHeadsetPlug_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ForceHeadsetPlug = p0;
		}

		/// <summary>
		/// A Java short; nothing in this wrapper limits its value, so any short reaches
		/// setForceHeadsetPlug unchanged.
		/// </summary>
		public virtual unsafe short ForceHeadsetPlug
		{
			[Register("getForceHeadsetPlug", "()S", "GetGetForceHeadsetPlugHandler")]
			get
			{
				// Live JNI read of the current Java value, with no caching on the managed side.
				return _members.InstanceMethods.InvokeVirtualInt16Method("getForceHeadsetPlug.()S", this, null);
			}
			[Register("setForceHeadsetPlug", "(S)V", "GetSetForceHeadsetPlug_SHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Same one-slot stack buffer pattern as the other setters, here with a short
				// argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setForceHeadsetPlug.(S)V", this, __args);
			}
		}

		// FrequenceInput

		static Delegate cb_getFrequenceInput;
		/// <summary>
		/// Handler for getFrequenceInput, with an int return to match "()I".
		/// </summary>
		static Delegate GetGetFrequenceInputHandler()
		{
			if (cb_getFrequenceInput == null)
				cb_getFrequenceInput = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetFrequenceInput));
			return cb_getFrequenceInput;
		}

		/// <summary>
		/// Returns the virtual FrequenceInput of the wrapper found for native__this.
		/// </summary>
		static int n_GetFrequenceInput(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FrequenceInput;
		}

		static Delegate cb_setFrequenceInput_I;
		static Delegate GetSetFrequenceInput_IHandler()
		{
			if (cb_setFrequenceInput_I == null)
				cb_setFrequenceInput_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetFrequenceInput_I));
			return cb_setFrequenceInput_I;
		}

		/// <summary>
		/// Assigns the incoming JNI int to the virtual property.
		/// </summary>
		static void n_SetFrequenceInput_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FrequenceInput = p0;
		}

		/// <summary>
		/// A Java int; this wrapper does not check its range or relate it to FrequenceOutput.
		/// </summary>
		public virtual unsafe int FrequenceInput
		{
			[Register("getFrequenceInput", "()I", "GetGetFrequenceInputHandler")]
			get
			{
				// Live JNI call keyed by "getFrequenceInput.()I".
				return _members.InstanceMethods.InvokeVirtualInt32Method("getFrequenceInput.()I", this, null);
			}
			[Register("setFrequenceInput", "(I)V", "GetSetFrequenceInput_IHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Forwards the value to setFrequenceInput(int) on the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setFrequenceInput.(I)V", this, __args);
			}
		}

		// FrequenceOutput

		static Delegate cb_getFrequenceOutput;
		/// <summary>
		/// Handler for getFrequenceOutput, created once and cached in the static field.
		/// </summary>
		static Delegate GetGetFrequenceOutputHandler()
		{
			if (cb_getFrequenceOutput == null)
				cb_getFrequenceOutput = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetFrequenceOutput));
			return cb_getFrequenceOutput;
		}

		/// <summary>
		/// Reads the virtual FrequenceOutput, so a managed override supplies the Java-visible
		/// value.
		/// </summary>
		static int n_GetFrequenceOutput(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FrequenceOutput;
		}

		static Delegate cb_setFrequenceOutput_I;
		static Delegate GetSetFrequenceOutput_IHandler()
		{
			if (cb_setFrequenceOutput_I == null)
				cb_setFrequenceOutput_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetFrequenceOutput_I));
			return cb_setFrequenceOutput_I;
		}

		/// <summary>
		/// Writes p0 through the virtual setter of the wrapper found for native__this.
		/// </summary>
		static void n_SetFrequenceOutput_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FrequenceOutput = p0;
		}

		/// <summary>
		/// A Java int, independent of FrequenceInput as far as this wrapper goes.
		/// </summary>
		public virtual unsafe int FrequenceOutput
		{
			[Register("getFrequenceOutput", "()I", "GetGetFrequenceOutputHandler")]
			get
			{
				// Live JNI read keyed by "getFrequenceOutput.()I".
				return _members.InstanceMethods.InvokeVirtualInt32Method("getFrequenceOutput.()I", this, null);
			}
			[Register("setFrequenceOutput", "(I)V", "GetSetFrequenceOutput_IHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Passes the int straight to setFrequenceOutput.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setFrequenceOutput.(I)V", this, __args);
			}
		}

		// Max

		static Delegate cb_getMax;
		/// <summary>
		/// Handler for getMax, returning a short to match "()S".
		/// </summary>
		static Delegate GetGetMaxHandler()
		{
			if (cb_getMax == null)
				cb_getMax = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_GetMax));
			return cb_getMax;
		}

		/// <summary>
		/// Returns the virtual Max of the managed wrapper.
		/// </summary>
		static short n_GetMax(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Max;
		}

		static Delegate cb_setMax_S;
		static Delegate GetSetMax_SHandler()
		{
			if (cb_setMax_S == null)
				cb_setMax_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_SetMax_S));
			return cb_setMax_S;
		}

		/// <summary>
		/// Assigns the incoming short to the virtual Max.
		/// </summary>
		static void n_SetMax_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Max = p0;
		}

		/// <summary>
		/// Max and Min are separate JNI calls: this wrapper does not check that Min is at most Max,
		/// so setting them in either order reaches Java exactly as given.
		/// </summary>
		public virtual unsafe short Max
		{
			[Register("getMax", "()S", "GetGetMaxHandler")]
			get
			{
				// Live JNI read of the Java value.
				return _members.InstanceMethods.InvokeVirtualInt16Method("getMax.()S", this, null);
			}
			[Register("setMax", "(S)V", "GetSetMax_SHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Forwards the short to setMax.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setMax.(S)V", this, __args);
			}
		}

		// Min

		static Delegate cb_getMin;
		/// <summary>
		/// Handler for getMin, created once and cached.
		/// </summary>
		static Delegate GetGetMinHandler()
		{
			if (cb_getMin == null)
				cb_getMin = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_GetMin));
			return cb_getMin;
		}

		/// <summary>
		/// Returns the virtual Min of the managed wrapper.
		/// </summary>
		static short n_GetMin(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Min;
		}

		static Delegate cb_setMin_S;
		static Delegate GetSetMin_SHandler()
		{
			if (cb_setMin_S == null)
				cb_setMin_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_SetMin_S));
			return cb_setMin_S;
		}

		/// <summary>
		/// Assigns the incoming short to the virtual Min.
		/// </summary>
		static void n_SetMin_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Min = p0;
		}

		/// <summary>
		/// A Java short, in the same -32768 to 32767 range as Max.
		/// </summary>
		public virtual unsafe short Min
		{
			[Register("getMin", "()S", "GetGetMinHandler")]
			get
			{
				// Live JNI read keyed by "getMin.()S".
				return _members.InstanceMethods.InvokeVirtualInt16Method("getMin.()S", this, null);
			}
			[Register("setMin", "(S)V", "GetSetMin_SHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Forwards the short to setMin.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setMin.(S)V", this, __args);
			}
		}

		// ModelNumber

		static Delegate cb_getModelNumber;
		/// <summary>
		/// The delegate returns IntPtr because a Java String goes back to JNI as an object
		/// reference.
		/// </summary>
		static Delegate GetGetModelNumberHandler()
		{
			if (cb_getModelNumber == null)
				cb_getModelNumber = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetModelNumber));
			return cb_getModelNumber;
		}

		/// <summary>
		/// NewString makes a new Java string local reference from the managed value and returns it
		/// to the caller, and JNI frees that reference when the native call returns.
		/// </summary>
		static IntPtr n_GetModelNumber(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString(global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ModelNumber);
		}

		static Delegate cb_setModelNumber_Ljava_lang_String_;
		static Delegate GetSetModelNumber_Ljava_lang_String_Handler()
		{
			if (cb_setModelNumber_Ljava_lang_String_ == null)
				cb_setModelNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetModelNumber_Ljava_lang_String_));
			return cb_setModelNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls setModelNumber(String) on a managed subclass's Java peer.
		/// </summary>
		static void n_SetModelNumber_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ConfigParameters __this = global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because native_p0 belongs to the calling JNI frame; only the text is
			// read into a new managed string.
			string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ModelNumber = p0;
		}

		/// <summary>
		/// Each read produces a fresh managed string converted from the Java string, so comparing
		/// two reads with reference equality says nothing useful; compare by value.
		/// </summary>
		public virtual unsafe string ModelNumber
		{
			[Register("getModelNumber", "()Ljava/lang/String;", "GetGetModelNumberHandler")]
			get
			{
				// TransferLocalRef lets GetString delete the returned local reference after
				// converting it, so repeated reads do not pile up local references; a null Java
				// string comes back as null.
				return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getModelNumber.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setModelNumber", "(Ljava/lang/String;)V", "GetSetModelNumber_Ljava_lang_String_Handler")]
			set
			{
				// The Java string must stay alive for the call below, so its local reference is
				// released only in the finally block.
				IntPtr native_value = JNIEnv.NewString(value);
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setModelNumber.(Ljava/lang/String;)V", this, __args);
				}
				finally
				{
					// Runs even when setModelNumber throws, so no set leaves a local reference
					// behind; without it, many sets within one native frame could fill the JNI
					// local-reference table.
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		// PowerupLastBeforeCMD

		static Delegate cb_getPowerupLastBeforeCMD;
		/// <summary>
		/// Handler for getPowerupLastBeforeCMD, returning a short.
		/// </summary>
		static Delegate GetGetPowerupLastBeforeCMDHandler()
		{
			if (cb_getPowerupLastBeforeCMD == null)
				cb_getPowerupLastBeforeCMD = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_GetPowerupLastBeforeCMD));
			return cb_getPowerupLastBeforeCMD;
		}

		/// <summary>
		/// Returns the virtual property of the managed wrapper, so an override answers Java.
		/// </summary>
		static short n_GetPowerupLastBeforeCMD(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PowerupLastBeforeCMD;
		}

		static Delegate cb_setPowerupLastBeforeCMD_S;
		static Delegate GetSetPowerupLastBeforeCMD_SHandler()
		{
			if (cb_setPowerupLastBeforeCMD_S == null)
				cb_setPowerupLastBeforeCMD_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_SetPowerupLastBeforeCMD_S));
			return cb_setPowerupLastBeforeCMD_S;
		}

		/// <summary>
		/// Assigns the incoming short through the virtual setter.
		/// </summary>
		static void n_SetPowerupLastBeforeCMD_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PowerupLastBeforeCMD = p0;
		}

		/// <summary>
		/// A Java short, passed through without checks in either direction.
		/// </summary>
		public virtual unsafe short PowerupLastBeforeCMD
		{
			[Register("getPowerupLastBeforeCMD", "()S", "GetGetPowerupLastBeforeCMDHandler")]
			get
			{
				// Live JNI read keyed by "getPowerupLastBeforeCMD.()S".
				return _members.InstanceMethods.InvokeVirtualInt16Method("getPowerupLastBeforeCMD.()S", this, null);
			}
			[Register("setPowerupLastBeforeCMD", "(S)V", "GetSetPowerupLastBeforeCMD_SHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Forwards the short to setPowerupLastBeforeCMD.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setPowerupLastBeforeCMD.(S)V", this, __args);
			}
		}

		// PowerupWhenSwipe

		static Delegate cb_getPowerupWhenSwipe;
		/// <summary>
		/// Handler for getPowerupWhenSwipe, created on first request and cached.
		/// </summary>
		static Delegate GetGetPowerupWhenSwipeHandler()
		{
			if (cb_getPowerupWhenSwipe == null)
				cb_getPowerupWhenSwipe = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_GetPowerupWhenSwipe));
			return cb_getPowerupWhenSwipe;
		}

		/// <summary>
		/// Reads the virtual PowerupWhenSwipe of the wrapper found for native__this.
		/// </summary>
		static short n_GetPowerupWhenSwipe(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PowerupWhenSwipe;
		}

		static Delegate cb_setPowerupWhenSwipe_S;
		static Delegate GetSetPowerupWhenSwipe_SHandler()
		{
			if (cb_setPowerupWhenSwipe_S == null)
				cb_setPowerupWhenSwipe_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_SetPowerupWhenSwipe_S));
			return cb_setPowerupWhenSwipe_S;
		}

		/// <summary>
		/// Writes p0 through the virtual setter.
		/// </summary>
		static void n_SetPowerupWhenSwipe_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PowerupWhenSwipe = p0;
		}

		/// <summary>
		/// A Java short, independent of PowerupLastBeforeCMD in this wrapper.
		/// </summary>
		public virtual unsafe short PowerupWhenSwipe
		{
			[Register("getPowerupWhenSwipe", "()S", "GetGetPowerupWhenSwipeHandler")]
			get
			{
				// Live JNI read with no managed caching.
				return _members.InstanceMethods.InvokeVirtualInt16Method("getPowerupWhenSwipe.()S", this, null);
			}
			[Register("setPowerupWhenSwipe", "(S)V", "GetSetPowerupWhenSwipe_SHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Forwards the short to setPowerupWhenSwipe.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setPowerupWhenSwipe.(S)V", this, __args);
			}
		}

		// PreAmbleFactor

		static Delegate cb_getPreAmbleFactor;
		/// <summary>
		/// Handler for getPreAmbleFactor, returning a short.
		/// </summary>
		static Delegate GetGetPreAmbleFactorHandler()
		{
			if (cb_getPreAmbleFactor == null)
				cb_getPreAmbleFactor = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_GetPreAmbleFactor));
			return cb_getPreAmbleFactor;
		}

		/// <summary>
		/// Returns the virtual PreAmbleFactor of the managed wrapper.
		/// </summary>
		static short n_GetPreAmbleFactor(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PreAmbleFactor;
		}

		static Delegate cb_setPreAmbleFactor_S;
		static Delegate GetSetPreAmbleFactor_SHandler()
		{
			if (cb_setPreAmbleFactor_S == null)
				cb_setPreAmbleFactor_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_SetPreAmbleFactor_S));
			return cb_setPreAmbleFactor_S;
		}

		/// <summary>
		/// Assigns the incoming short to the virtual property.
		/// </summary>
		static void n_SetPreAmbleFactor_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PreAmbleFactor = p0;
		}

		/// <summary>
		/// A Java short; any scaling it may stand for happens on the Java side, not here.
		/// </summary>
		public virtual unsafe short PreAmbleFactor
		{
			[Register("getPreAmbleFactor", "()S", "GetGetPreAmbleFactorHandler")]
			get
			{
				// Live JNI read keyed by "getPreAmbleFactor.()S".
				return _members.InstanceMethods.InvokeVirtualInt16Method("getPreAmbleFactor.()S", this, null);
			}
			[Register("setPreAmbleFactor", "(S)V", "GetSetPreAmbleFactor_SHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Forwards the short to setPreAmbleFactor.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setPreAmbleFactor.(S)V", this, __args);
			}
		}

		// RecordBufferSize

		static Delegate cb_getRecordBufferSize;
		/// <summary>
		/// Handler for getRecordBufferSize, returning an int.
		/// </summary>
		static Delegate GetGetRecordBufferSizeHandler()
		{
			if (cb_getRecordBufferSize == null)
				cb_getRecordBufferSize = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetRecordBufferSize));
			return cb_getRecordBufferSize;
		}

		/// <summary>
		/// Returns the virtual RecordBufferSize of the managed wrapper.
		/// </summary>
		static int n_GetRecordBufferSize(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).RecordBufferSize;
		}

		static Delegate cb_setRecordBufferSize_I;
		static Delegate GetSetRecordBufferSize_IHandler()
		{
			if (cb_setRecordBufferSize_I == null)
				cb_setRecordBufferSize_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetRecordBufferSize_I));
			return cb_setRecordBufferSize_I;
		}

		/// <summary>
		/// Assigns the incoming int to the virtual property.
		/// </summary>
		static void n_SetRecordBufferSize_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).RecordBufferSize = p0;
		}

		/// <summary>
		/// RecordBufferSize and RecordReadBufferSize are separate Java ints; this wrapper keeps no
		/// relation between them and does not reject zero or negative values.
		/// </summary>
		public virtual unsafe int RecordBufferSize
		{
			[Register("getRecordBufferSize", "()I", "GetGetRecordBufferSizeHandler")]
			get
			{
				// Live JNI read keyed by "getRecordBufferSize.()I".
				return _members.InstanceMethods.InvokeVirtualInt32Method("getRecordBufferSize.()I", this, null);
			}
			[Register("setRecordBufferSize", "(I)V", "GetSetRecordBufferSize_IHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Forwards the int to setRecordBufferSize.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setRecordBufferSize.(I)V", this, __args);
			}
		}

		// RecordReadBufferSize

		static Delegate cb_getRecordReadBufferSize;
		/// <summary>
		/// Handler for getRecordReadBufferSize, created once and cached.
		/// </summary>
		static Delegate GetGetRecordReadBufferSizeHandler()
		{
			if (cb_getRecordReadBufferSize == null)
				cb_getRecordReadBufferSize = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetRecordReadBufferSize));
			return cb_getRecordReadBufferSize;
		}

		/// <summary>
		/// Returns the virtual RecordReadBufferSize of the managed wrapper.
		/// </summary>
		static int n_GetRecordReadBufferSize(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).RecordReadBufferSize;
		}

		static Delegate cb_setRecordReadBufferSize_I;
		static Delegate GetSetRecordReadBufferSize_IHandler()
		{
			if (cb_setRecordReadBufferSize_I == null)
				cb_setRecordReadBufferSize_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetRecordReadBufferSize_I));
			return cb_setRecordReadBufferSize_I;
		}

		/// <summary>
		/// Writes p0 through the virtual setter.
		/// </summary>
		static void n_SetRecordReadBufferSize_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).RecordReadBufferSize = p0;
		}

		/// <summary>
		/// A Java int, unchecked here like RecordBufferSize.
		/// </summary>
		public virtual unsafe int RecordReadBufferSize
		{
			[Register("getRecordReadBufferSize", "()I", "GetGetRecordReadBufferSizeHandler")]
			get
			{
				// Live JNI read keyed by "getRecordReadBufferSize.()I".
				return _members.InstanceMethods.InvokeVirtualInt32Method("getRecordReadBufferSize.()I", this, null);
			}
			[Register("setRecordReadBufferSize", "(I)V", "GetSetRecordReadBufferSize_IHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Forwards the int to setRecordReadBufferSize.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setRecordReadBufferSize.(I)V", this, __args);
			}
		}

		// ReverseAudioEvents

		static Delegate cb_getReverseAudioEvents;
		/// <summary>
		/// The delegate returns bool to match the "()Z" signature, where Z is a Java boolean.
		/// </summary>
		static Delegate GetGetReverseAudioEventsHandler()
		{
			if (cb_getReverseAudioEvents == null)
				cb_getReverseAudioEvents = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_GetReverseAudioEvents));
			return cb_getReverseAudioEvents;
		}

		/// <summary>
		/// Returns the virtual ReverseAudioEvents of the managed wrapper as a JNI boolean.
		/// </summary>
		static bool n_GetReverseAudioEvents(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReverseAudioEvents;
		}

		static Delegate cb_setReverseAudioEvents_Z;
		static Delegate GetSetReverseAudioEvents_ZHandler()
		{
			if (cb_setReverseAudioEvents_Z == null)
				cb_setReverseAudioEvents_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetReverseAudioEvents_Z));
			return cb_setReverseAudioEvents_Z;
		}

		/// <summary>
		/// The JNI boolean arrives as a C# bool and is assigned through the virtual setter.
		/// </summary>
		static void n_SetReverseAudioEvents_Z(IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReverseAudioEvents = p0;
		}

		/// <summary>
		/// The only boolean property here; several others that look like switches are shorts and
		/// accept any short value.
		/// </summary>
		public virtual unsafe bool ReverseAudioEvents
		{
			[Register("getReverseAudioEvents", "()Z", "GetGetReverseAudioEventsHandler")]
			get
			{
				// InvokeVirtualBooleanMethod matches the "Z" return type in the key.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("getReverseAudioEvents.()Z", this, null);
			}
			[Register("setReverseAudioEvents", "(Z)V", "GetSetReverseAudioEvents_ZHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Forwards the bool to setReverseAudioEvents.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setReverseAudioEvents.(Z)V", this, __args);
			}
		}

		// ShuttleChannel

		static Delegate cb_getShuttleChannel;
		/// <summary>
		/// The delegate uses sbyte because a Java byte ("B") is signed.
		/// </summary>
		static Delegate GetGetShuttleChannelHandler()
		{
			if (cb_getShuttleChannel == null)
				cb_getShuttleChannel = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, sbyte>(n_GetShuttleChannel));
			return cb_getShuttleChannel;
		}

		/// <summary>
		/// Returns the virtual ShuttleChannel of the managed wrapper as a Java byte.
		/// </summary>
		static sbyte n_GetShuttleChannel(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShuttleChannel;
		}

		static Delegate cb_setShuttleChannel_B;
		static Delegate GetSetShuttleChannel_BHandler()
		{
			if (cb_setShuttleChannel_B == null)
				cb_setShuttleChannel_B = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, sbyte>(n_SetShuttleChannel_B));
			return cb_setShuttleChannel_B;
		}

		/// <summary>
		/// The Java byte arrives as sbyte and is assigned through the virtual setter.
		/// </summary>
		static void n_SetShuttleChannel_B(IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShuttleChannel = p0;
		}

		/// <summary>
		/// A Java byte is signed, so values run from -128 to 127: the bit pattern 0xFF reads as -1,
		/// and (byte)ShuttleChannel gives the 0 to 255 view, for example 255 for -1.
		/// </summary>
		public virtual unsafe sbyte ShuttleChannel
		{
			[Register("getShuttleChannel", "()B", "GetGetShuttleChannelHandler")]
			get
			{
				// InvokeVirtualSByteMethod matches the "B" return type in the key.
				return _members.InstanceMethods.InvokeVirtualSByteMethod("getShuttleChannel.()B", this, null);
			}
			[Register("setShuttleChannel", "(B)V", "GetSetShuttleChannel_BHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Forwards the sbyte to setShuttleChannel unchanged.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setShuttleChannel.(B)V", this, __args);
			}
		}

		// UseVoiceRecognition

		static Delegate cb_getUseVoiceRecognition;
		/// <summary>
		/// Handler for getUseVoiceRecognition, returning a short, not a bool.
		/// </summary>
		static Delegate GetGetUseVoiceRecognitionHandler()
		{
			if (cb_getUseVoiceRecognition == null)
				cb_getUseVoiceRecognition = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_GetUseVoiceRecognition));
			return cb_getUseVoiceRecognition;
		}

		/// <summary>
		/// Returns the virtual UseVoiceRecognition of the managed wrapper.
		/// </summary>
		static short n_GetUseVoiceRecognition(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).UseVoiceRecognition;
		}

		static Delegate cb_setUseVoiceRecognition_S;
		static Delegate GetSetUseVoiceRecognition_SHandler()
		{
			if (cb_setUseVoiceRecognition_S == null)
				cb_setUseVoiceRecognition_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_SetUseVoiceRecognition_S));
			return cb_setUseVoiceRecognition_S;
		}

		/// <summary>
		/// Assigns the incoming short to the virtual property.
		/// </summary>
		static void n_SetUseVoiceRecognition_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).UseVoiceRecognition = p0;
		}

		/// <summary>
		/// A Java short rather than a boolean, so values other than 0 and 1 pass through unchanged.
		/// </summary>
		public virtual unsafe short UseVoiceRecognition
		{
			[Register("getUseVoiceRecognition", "()S", "GetGetUseVoiceRecognitionHandler")]
			get
			{
				// Live JNI read keyed by "getUseVoiceRecognition.()S".
				return _members.InstanceMethods.InvokeVirtualInt16Method("getUseVoiceRecognition.()S", this, null);
			}
			[Register("setUseVoiceRecognition", "(S)V", "GetSetUseVoiceRecognition_SHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Forwards the short to setUseVoiceRecognition.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setUseVoiceRecognition.(S)V", this, __args);
			}
		}

		// VersionToTestOtherDirection

		static Delegate cb_getVersionToTestOtherDirection;
		/// <summary>
		/// Handler for getVersionToTestOtherDirection; it returns IntPtr because the result is a
		/// Java String reference.
		/// </summary>
		static Delegate GetGetVersionToTestOtherDirectionHandler()
		{
			if (cb_getVersionToTestOtherDirection == null)
				cb_getVersionToTestOtherDirection = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetVersionToTestOtherDirection));
			return cb_getVersionToTestOtherDirection;
		}

		static IntPtr n_GetVersionToTestOtherDirection(IntPtr jnienv, IntPtr native__this)
		{
			// NewString hands Java a new local string reference built from the managed value; a
			// null value gives a null reference.
			return JNIEnv.NewString(global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).VersionToTestOtherDirection);
		}

		static Delegate cb_setVersionToTestOtherDirection_Ljava_lang_String_;
		static Delegate GetSetVersionToTestOtherDirection_Ljava_lang_String_Handler()
		{
			if (cb_setVersionToTestOtherDirection_Ljava_lang_String_ == null)
				cb_setVersionToTestOtherDirection_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetVersionToTestOtherDirection_Ljava_lang_String_));
			return cb_setVersionToTestOtherDirection_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls setVersionToTestOtherDirection(String) on a managed subclass's Java
		/// peer.
		/// </summary>
		static void n_SetVersionToTestOtherDirection_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ConfigParameters __this = global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer: native_p0 belongs to the JNI caller, and only its text is copied into
			// a managed string.
			string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			__this.VersionToTestOtherDirection = p0;
		}

		/// <summary>
		/// Handles strings the same way as ModelNumber: a fresh conversion on every read and a
		/// temporary Java string on every write.
		/// </summary>
		public virtual unsafe string VersionToTestOtherDirection
		{
			[Register("getVersionToTestOtherDirection", "()Ljava/lang/String;", "GetGetVersionToTestOtherDirectionHandler")]
			get
			{
				// TransferLocalRef lets GetString release the returned local reference after
				// conversion; a null Java string comes back as null.
				return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getVersionToTestOtherDirection.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setVersionToTestOtherDirection", "(Ljava/lang/String;)V", "GetSetVersionToTestOtherDirection_Ljava_lang_String_Handler")]
			set
			{
				// The Java copy of the value has to outlive the call, so its reference is freed in
				// finally rather than right away.
				IntPtr native_value = JNIEnv.NewString(value);
				try
				{
					JniArgumentValue* __args = stackalloc JniArgumentValue[1];
					__args[0] = new JniArgumentValue(native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setVersionToTestOtherDirection.(Ljava/lang/String;)V", this, __args);
				}
				finally
				{
					// Releases the temporary reference even if the Java setter throws, so local
					// references cannot pile up in a loop.
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		// VolumeLevelAdjust

		static Delegate cb_getVolumeLevelAdjust;
		/// <summary>
		/// Handler for getVolumeLevelAdjust, returning a short.
		/// </summary>
		static Delegate GetGetVolumeLevelAdjustHandler()
		{
			if (cb_getVolumeLevelAdjust == null)
				cb_getVolumeLevelAdjust = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_GetVolumeLevelAdjust));
			return cb_getVolumeLevelAdjust;
		}

		/// <summary>
		/// Returns the virtual VolumeLevelAdjust of the managed wrapper.
		/// </summary>
		static short n_GetVolumeLevelAdjust(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).VolumeLevelAdjust;
		}

		static Delegate cb_setVolumeLevelAdjust_S;
		static Delegate GetSetVolumeLevelAdjust_SHandler()
		{
			if (cb_setVolumeLevelAdjust_S == null)
				cb_setVolumeLevelAdjust_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_SetVolumeLevelAdjust_S));
			return cb_setVolumeLevelAdjust_S;
		}

		/// <summary>
		/// Assigns the incoming short to the virtual property.
		/// </summary>
		static void n_SetVolumeLevelAdjust_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).VolumeLevelAdjust = p0;
		}

		/// <summary>
		/// A Java short; negative values pass through as they are, since nothing here clamps them.
		/// </summary>
		public virtual unsafe short VolumeLevelAdjust
		{
			[Register("getVolumeLevelAdjust", "()S", "GetGetVolumeLevelAdjustHandler")]
			get
			{
				// Live JNI read keyed by "getVolumeLevelAdjust.()S".
				return _members.InstanceMethods.InvokeVirtualInt16Method("getVolumeLevelAdjust.()S", this, null);
			}
			[Register("setVolumeLevelAdjust", "(S)V", "GetSetVolumeLevelAdjust_SHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Forwards the short to setVolumeLevelAdjust.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setVolumeLevelAdjust.(S)V", this, __args);
			}
		}

		// WaveDirection

		static Delegate cb_getWaveDirection;
		/// <summary>
		/// Handler for getWaveDirection, returning an int.
		/// </summary>
		static Delegate GetGetWaveDirectionHandler()
		{
			if (cb_getWaveDirection == null)
				cb_getWaveDirection = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetWaveDirection));
			return cb_getWaveDirection;
		}

		/// <summary>
		/// Returns the virtual WaveDirection of the managed wrapper.
		/// </summary>
		static int n_GetWaveDirection(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).WaveDirection;
		}

		static Delegate cb_setWaveDirection_I;
		static Delegate GetSetWaveDirection_IHandler()
		{
			if (cb_setWaveDirection_I == null)
				cb_setWaveDirection_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetWaveDirection_I));
			return cb_setWaveDirection_I;
		}

		/// <summary>
		/// Assigns the incoming int to the virtual property.
		/// </summary>
		static void n_SetWaveDirection_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).WaveDirection = p0;
		}

		/// <summary>
		/// An int, unlike DirectionOutputWave, which is a short; the two go to different Java
		/// methods and this wrapper does not link them.
		/// </summary>
		public virtual unsafe int WaveDirection
		{
			[Register("getWaveDirection", "()I", "GetGetWaveDirectionHandler")]
			get
			{
				// Live JNI read keyed by "getWaveDirection.()I".
				return _members.InstanceMethods.InvokeVirtualInt32Method("getWaveDirection.()I", this, null);
			}
			[Register("setWaveDirection", "(I)V", "GetSetWaveDirection_IHandler")]
			set
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				// Forwards the int to setWaveDirection.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setWaveDirection.(I)V", this, __args);
			}
		}

		// clone

		static Delegate cb_clone;
		/// <summary>
		/// Handler for Java calls to clone(), returning an object reference.
		/// </summary>
		static Delegate GetCloneHandler()
		{
			if (cb_clone == null)
				cb_clone = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_Clone));
			return cb_clone;
		}

		/// <summary>
		/// ToLocalJniHandle gives Java a new local reference to the managed Clone() result, or zero
		/// when that result is null.
		/// </summary>
		static IntPtr n_Clone(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Clone());
		}

		/// <summary>
		/// "new" hides the inherited Clone with one that returns ConfigParameters; a call made
		/// through a Java.Lang.Object reference reaches the inherited member, not this one. The
		/// returned local reference is taken over by the new wrapper (TransferLocalRef).
		/// </summary>
		[Register("clone", "()LIDTech/MSR/XMLManager/ConfigParameters;", "GetCloneHandler")]
		public virtual unsafe new ConfigParameters Clone()
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(_members.InstanceMethods.InvokeVirtualObjectMethod("clone.()LIDTech/MSR/XMLManager/ConfigParameters;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// getSupportStatuses

		static Delegate cb_getSupportStatuses;
		/// <summary>
		/// Handler for getSupportStatuses, returning the Java array as a single reference.
		/// </summary>
		static Delegate GetGetSupportStatusesHandler()
		{
			if (cb_getSupportStatuses == null)
				cb_getSupportStatuses = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetSupportStatuses));
			return cb_getSupportStatuses;
		}

		/// <summary>
		/// NewArray builds a Java array from the managed array returned by the virtual method and
		/// gives the reference to the Java caller.
		/// </summary>
		static IntPtr n_GetSupportStatuses(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray<SupportStatus>(global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetSupportStatuses());
		}

		/// <summary>
		/// The Java array is read through JNIEnv.GetArray into a SupportStatus[] typed by the alias
		/// at the top of the file; the local array reference is handed over (TransferLocalRef), so
		/// nothing is left to release.
		/// </summary>
		[Register("getSupportStatuses", "()[LIDTech/MSR/XMLManager/SupportStatus;", "GetGetSupportStatusesHandler")]
		public virtual unsafe SupportStatus[] GetSupportStatuses()
		{
			return (SupportStatus[])JNIEnv.GetArray(_members.InstanceMethods.InvokeVirtualObjectMethod("getSupportStatuses.()[LIDTech/MSR/XMLManager/SupportStatus;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof(SupportStatus));
		}

		// get_High

		static Delegate cb_get_High;
		/// <summary>
		/// Handler for Java calls to get_High, which is a method here, not a property.
		/// </summary>
		static Delegate GetGet_HighHandler()
		{
			if (cb_get_High == null)
				cb_get_High = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_Get_High));
			return cb_get_High;
		}

		/// <summary>
		/// Calls the virtual Get_High on the managed wrapper so an override answers Java.
		/// </summary>
		static short n_Get_High(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Get_High();
		}

		/// <summary>
		/// get_High and get__High differ by one underscore and map to separate Java methods, so the
		/// key must keep the exact spelling.
		/// </summary>
		[Register("get_High", "()S", "GetGet_HighHandler")]
		public virtual unsafe short Get_High()
		{
			return _members.InstanceMethods.InvokeVirtualInt16Method("get_High.()S", this, null);
		}

		// get_Low

		static Delegate cb_get_Low;
		/// <summary>
		/// Handler for get_Low, created once and cached.
		/// </summary>
		static Delegate GetGet_LowHandler()
		{
			if (cb_get_Low == null)
				cb_get_Low = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_Get_Low));
			return cb_get_Low;
		}

		/// <summary>
		/// Calls the virtual Get_Low on the managed wrapper.
		/// </summary>
		static short n_Get_Low(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Get_Low();
		}

		/// <summary>
		/// Live JNI call keyed by "get_Low.()S", separate from get__Low.
		/// </summary>
		[Register("get_Low", "()S", "GetGet_LowHandler")]
		public virtual unsafe short Get_Low()
		{
			return _members.InstanceMethods.InvokeVirtualInt16Method("get_Low.()S", this, null);
		}

		// get__High

		static Delegate cb_get__High;
		/// <summary>
		/// Handler for get__High, with two underscores.
		/// </summary>
		static Delegate GetGet__HighHandler()
		{
			if (cb_get__High == null)
				cb_get__High = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_Get__High));
			return cb_get__High;
		}

		/// <summary>
		/// Calls the virtual Get__High on the managed wrapper.
		/// </summary>
		static short n_Get__High(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Get__High();
		}

		/// <summary>
		/// Keyed by "get__High.()S"; dropping an underscore would call get_High instead.
		/// </summary>
		[Register("get__High", "()S", "GetGet__HighHandler")]
		public virtual unsafe short Get__High()
		{
			return _members.InstanceMethods.InvokeVirtualInt16Method("get__High.()S", this, null);
		}

		// get__Low

		static Delegate cb_get__Low;
		/// <summary>
		/// Handler for get__Low, created once and cached.
		/// </summary>
		static Delegate GetGet__LowHandler()
		{
			if (cb_get__Low == null)
				cb_get__Low = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_Get__Low));
			return cb_get__Low;
		}

		/// <summary>
		/// Calls the virtual Get__Low on the managed wrapper.
		/// </summary>
		static short n_Get__Low(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Get__Low();
		}

		/// <summary>
		/// Keyed by "get__Low.()S", separate from get_Low.
		/// </summary>
		[Register("get__Low", "()S", "GetGet__LowHandler")]
		public virtual unsafe short Get__Low()
		{
			return _members.InstanceMethods.InvokeVirtualInt16Method("get__Low.()S", this, null);
		}

		// getdevice_Apm_Base

		static Delegate cb_getdevice_Apm_Base;
		/// <summary>
		/// The only double-valued getter; its delegate returns double to match "()D".
		/// </summary>
		static Delegate GetGetdevice_Apm_BaseHandler()
		{
			if (cb_getdevice_Apm_Base == null)
				cb_getdevice_Apm_Base = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, double>(n_Getdevice_Apm_Base));
			return cb_getdevice_Apm_Base;
		}

		/// <summary>
		/// Returns the virtual Getdevice_Apm_Base result to Java as a JNI double.
		/// </summary>
		static double n_Getdevice_Apm_Base(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Getdevice_Apm_Base();
		}

		/// <summary>
		/// InvokeVirtualDoubleMethod matches the "D" return type; the 64-bit value is returned
		/// unchanged.
		/// </summary>
		[Register("getdevice_Apm_Base", "()D", "GetGetdevice_Apm_BaseHandler")]
		public virtual unsafe double Getdevice_Apm_Base()
		{
			return _members.InstanceMethods.InvokeVirtualDoubleMethod("getdevice_Apm_Base.()D", this, null);
		}

		// gethighThreshold

		static Delegate cb_gethighThreshold;
		/// <summary>
		/// Handler for gethighThreshold, returning a short.
		/// </summary>
		static Delegate GetGethighThresholdHandler()
		{
			if (cb_gethighThreshold == null)
				cb_gethighThreshold = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_GethighThreshold));
			return cb_gethighThreshold;
		}

		/// <summary>
		/// Calls the virtual GethighThreshold on the managed wrapper.
		/// </summary>
		static short n_GethighThreshold(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GethighThreshold();
		}

		/// <summary>
		/// A separate Java method from get_High and get__High; this wrapper does not relate their
		/// values.
		/// </summary>
		[Register("gethighThreshold", "()S", "GetGethighThresholdHandler")]
		public virtual unsafe short GethighThreshold()
		{
			return _members.InstanceMethods.InvokeVirtualInt16Method("gethighThreshold.()S", this, null);
		}

		// getlowThreshold

		static Delegate cb_getlowThreshold;
		/// <summary>
		/// Handler for getlowThreshold, created once and cached.
		/// </summary>
		static Delegate GetGetlowThresholdHandler()
		{
			if (cb_getlowThreshold == null)
				cb_getlowThreshold = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, short>(n_GetlowThreshold));
			return cb_getlowThreshold;
		}

		/// <summary>
		/// Calls the virtual GetlowThreshold on the managed wrapper.
		/// </summary>
		static short n_GetlowThreshold(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetlowThreshold();
		}

		/// <summary>
		/// Live JNI read keyed by "getlowThreshold.()S".
		/// </summary>
		[Register("getlowThreshold", "()S", "GetGetlowThresholdHandler")]
		public virtual unsafe short GetlowThreshold()
		{
			return _members.InstanceMethods.InvokeVirtualInt16Method("getlowThreshold.()S", this, null);
		}

		// querySupportStatus

		static Delegate cb_querySupportStatus_LIDTech_MSR_XMLManager_ReaderType_;
		/// <summary>
		/// Handler for querySupportStatus; the delegate takes one extra IntPtr for the ReaderType
		/// argument.
		/// </summary>
		static Delegate GetQuerySupportStatus_LIDTech_MSR_XMLManager_ReaderType_Handler()
		{
			if (cb_querySupportStatus_LIDTech_MSR_XMLManager_ReaderType_ == null)
				cb_querySupportStatus_LIDTech_MSR_XMLManager_ReaderType_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_QuerySupportStatus_LIDTech_MSR_XMLManager_ReaderType_));
			return cb_querySupportStatus_LIDTech_MSR_XMLManager_ReaderType_;
		}

		/// <summary>
		/// Runs when Java calls querySupportStatus on a managed subclass's Java peer.
		/// </summary>
		static IntPtr n_QuerySupportStatus_LIDTech_MSR_XMLManager_ReaderType_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ConfigParameters __this = global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming ReaderType reference without taking ownership; a zero reference
			// gives null.
			ReaderType p0 = global::Java.Lang.Object.GetObject<ReaderType>(native_p0, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result to a new local reference for Java, or zero when it is
			// null.
			return JNIEnv.ToLocalJniHandle(__this.QuerySupportStatus(p0));
		}

		[Register("querySupportStatus", "(LIDTech/MSR/XMLManager/ReaderType;)LIDTech/MSR/XMLManager/SupportStatus;", "GetQuerySupportStatus_LIDTech_MSR_XMLManager_ReaderType_Handler")]
		public virtual unsafe SupportStatus QuerySupportStatus(ReaderType p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			// A null ReaderType goes to Java as a null reference; whether Java accepts that is
			// decided on the Java side.
			__args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
			// The result wrapper takes over the returned local reference; a null Java result comes
			// back as null.
			return global::Java.Lang.Object.GetObject<SupportStatus>(_members.InstanceMethods.InvokeVirtualObjectMethod("querySupportStatus.(LIDTech/MSR/XMLManager/ReaderType;)LIDTech/MSR/XMLManager/SupportStatus;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// setSupportStatuses

		static Delegate cb_setSupportStatuses_arrayLIDTech_MSR_XMLManager_SupportStatus_;
		/// <summary>
		/// Handler for setSupportStatuses, taking the array as a single reference.
		/// </summary>
		static Delegate GetSetSupportStatuses_arrayLIDTech_MSR_XMLManager_SupportStatus_Handler()
		{
			if (cb_setSupportStatuses_arrayLIDTech_MSR_XMLManager_SupportStatus_ == null)
				cb_setSupportStatuses_arrayLIDTech_MSR_XMLManager_SupportStatus_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetSupportStatuses_arrayLIDTech_MSR_XMLManager_SupportStatus_));
			return cb_setSupportStatuses_arrayLIDTech_MSR_XMLManager_SupportStatus_;
		}

		/// <summary>
		/// Runs when Java calls setSupportStatuses on a managed subclass's Java peer.
		/// </summary>
		static void n_SetSupportStatuses_arrayLIDTech_MSR_XMLManager_SupportStatus_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ConfigParameters __this = global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java array into a managed SupportStatus[] without taking over native_p0,
			// which belongs to the caller.
			SupportStatus[] p0 = (SupportStatus[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(SupportStatus));
			__this.SetSupportStatuses(p0);
			// After the managed method runs, its element changes are copied back into the caller's
			// Java array; for a null array there is nothing to copy.
			if (p0 != null)
				JNIEnv.CopyArray<SupportStatus>(p0, native_p0);
		}

		[Register("setSupportStatuses", "([LIDTech/MSR/XMLManager/SupportStatus;)V", "GetSetSupportStatuses_arrayLIDTech_MSR_XMLManager_SupportStatus_Handler")]
		public virtual unsafe void SetSupportStatuses(SupportStatus[] p0)
		{
			// Builds a Java array from p0 for the duration of the call.
			IntPtr native_p0 = JNIEnv.NewArray<SupportStatus>(p0);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setSupportStatuses.([LIDTech/MSR/XMLManager/SupportStatus;)V", this, __args);
			}
			finally
			{
				// When p0 is null there is no managed array to update.
				if (p0 != null)
				{
					// Copies the Java array's elements back into p0 so that element changes the
					// Java side made show up in the caller's array, then releases the temporary
					// local reference.
					JNIEnv.CopyArray<SupportStatus>(native_p0, p0);
					JNIEnv.DeleteLocalRef(native_p0);
				}
			}
		}

		// set_High

		static Delegate cb_set_High_S;
		/// <summary>
		/// Handler for set_High, created once and cached.
		/// </summary>
		static Delegate GetSet_High_SHandler()
		{
			if (cb_set_High_S == null)
				cb_set_High_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_Set_High_S));
			return cb_set_High_S;
		}

		/// <summary>
		/// Calls the virtual Set_High on the managed wrapper with the JNI short.
		/// </summary>
		static void n_Set_High_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Set_High(p0);
		}

		/// <summary>
		/// Paired with Get_High by name only; the short goes to set_High unchecked.
		/// </summary>
		[Register("set_High", "(S)V", "GetSet_High_SHandler")]
		public virtual unsafe void Set_High(short p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod("set_High.(S)V", this, __args);
		}

		// set_Low

		static Delegate cb_set_Low_S;
		/// <summary>
		/// Handler for set_Low, created once and cached.
		/// </summary>
		static Delegate GetSet_Low_SHandler()
		{
			if (cb_set_Low_S == null)
				cb_set_Low_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_Set_Low_S));
			return cb_set_Low_S;
		}

		/// <summary>
		/// Calls the virtual Set_Low on the managed wrapper.
		/// </summary>
		static void n_Set_Low_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Set_Low(p0);
		}

		/// <summary>
		/// Forwards the short to set_Low; no order is enforced between set_Low and set_High.
		/// </summary>
		[Register("set_Low", "(S)V", "GetSet_Low_SHandler")]
		public virtual unsafe void Set_Low(short p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod("set_Low.(S)V", this, __args);
		}

		// set__High

		static Delegate cb_set__High_S;
		/// <summary>
		/// Handler for set__High, with two underscores.
		/// </summary>
		static Delegate GetSet__High_SHandler()
		{
			if (cb_set__High_S == null)
				cb_set__High_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_Set__High_S));
			return cb_set__High_S;
		}

		/// <summary>
		/// Calls the virtual Set__High on the managed wrapper.
		/// </summary>
		static void n_Set__High_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Set__High(p0);
		}

		/// <summary>
		/// Keyed by "set__High.(S)V", distinct from set_High by one underscore.
		/// </summary>
		[Register("set__High", "(S)V", "GetSet__High_SHandler")]
		public virtual unsafe void Set__High(short p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod("set__High.(S)V", this, __args);
		}

		// set__Low

		static Delegate cb_set__Low_S;
		/// <summary>
		/// Handler for set__Low, created once and cached.
		/// </summary>
		static Delegate GetSet__Low_SHandler()
		{
			if (cb_set__Low_S == null)
				cb_set__Low_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_Set__Low_S));
			return cb_set__Low_S;
		}

		/// <summary>
		/// Calls the virtual Set__Low on the managed wrapper.
		/// </summary>
		static void n_Set__Low_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Set__Low(p0);
		}

		/// <summary>
		/// Keyed by "set__Low.(S)V", distinct from set_Low.
		/// </summary>
		[Register("set__Low", "(S)V", "GetSet__Low_SHandler")]
		public virtual unsafe void Set__Low(short p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod("set__Low.(S)V", this, __args);
		}

		// setdevice_Apm_Base

		static Delegate cb_setdevice_Apm_Base_D;
		/// <summary>
		/// The delegate takes a double to match the "(D)V" signature.
		/// </summary>
		static Delegate GetSetdevice_Apm_Base_DHandler()
		{
			if (cb_setdevice_Apm_Base_D == null)
				cb_setdevice_Apm_Base_D = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, double>(n_Setdevice_Apm_Base_D));
			return cb_setdevice_Apm_Base_D;
		}

		/// <summary>
		/// Passes the JNI double to the virtual Setdevice_Apm_Base.
		/// </summary>
		static void n_Setdevice_Apm_Base_D(IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Setdevice_Apm_Base(p0);
		}

		/// <summary>
		/// Sends the double unchanged; NaN or infinity would reach Java as they are, since nothing
		/// here checks them.
		/// </summary>
		[Register("setdevice_Apm_Base", "(D)V", "GetSetdevice_Apm_Base_DHandler")]
		public virtual unsafe void Setdevice_Apm_Base(double p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setdevice_Apm_Base.(D)V", this, __args);
		}

		// sethighThreshold

		static Delegate cb_sethighThreshold_S;
		/// <summary>
		/// Handler for sethighThreshold, created once and cached.
		/// </summary>
		static Delegate GetSethighThreshold_SHandler()
		{
			if (cb_sethighThreshold_S == null)
				cb_sethighThreshold_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_SethighThreshold_S));
			return cb_sethighThreshold_S;
		}

		/// <summary>
		/// Calls the virtual SethighThreshold on the managed wrapper.
		/// </summary>
		static void n_SethighThreshold_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SethighThreshold(p0);
		}

		/// <summary>
		/// Forwards the short to sethighThreshold; this wrapper does not compare it with the low
		/// threshold.
		/// </summary>
		[Register("sethighThreshold", "(S)V", "GetSethighThreshold_SHandler")]
		public virtual unsafe void SethighThreshold(short p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod("sethighThreshold.(S)V", this, __args);
		}

		// setlowThreshold

		static Delegate cb_setlowThreshold_S;
		/// <summary>
		/// Handler for setlowThreshold, created once and cached.
		/// </summary>
		static Delegate GetSetlowThreshold_SHandler()
		{
			if (cb_setlowThreshold_S == null)
				cb_setlowThreshold_S = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, short>(n_SetlowThreshold_S));
			return cb_setlowThreshold_S;
		}

		/// <summary>
		/// Calls the virtual SetlowThreshold on the managed wrapper.
		/// </summary>
		static void n_SetlowThreshold_S(IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetlowThreshold(p0);
		}

		/// <summary>
		/// Forwards the short to setlowThreshold unchecked.
		/// </summary>
		[Register("setlowThreshold", "(S)V", "GetSetlowThreshold_SHandler")]
		public virtual unsafe void SetlowThreshold(short p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setlowThreshold.(S)V", this, __args);
		}

		// toXMLString

		static Delegate cb_toXMLString;
		/// <summary>
		/// Handler for toXMLString, returning a Java String reference.
		/// </summary>
		static Delegate GetToXMLStringHandler()
		{
			if (cb_toXMLString == null)
				cb_toXMLString = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_ToXMLString));
			return cb_toXMLString;
		}

		/// <summary>
		/// NewString turns the managed ToXMLString result into a new Java string for the caller; a
		/// null result gives a null reference.
		/// </summary>
		static IntPtr n_ToXMLString(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString(global::Java.Lang.Object.GetObject<ConfigParameters>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToXMLString());
		}

		/// <summary>
		/// Gets the text from Java on every call, so it reflects all setter calls made before it;
		/// the local reference is released after conversion (TransferLocalRef).
		/// </summary>
		[Register("toXMLString", "()Ljava/lang/String;", "GetToXMLStringHandler")]
		public virtual unsafe string ToXMLString()
		{
			return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("toXMLString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
