/*
 * Exposes a Java XML parser class and its nested types to managed code through JNI peer wrappers.
 * Each managed member forwards to the matching Java method, field or enum constant through a
 * static JniPeerMembers table keyed by the Java class name. Callers use the static ParseFile,
 * which turns three strings and two booleans into JNI arguments, runs the Java static method and
 * wraps the returned Java object as a UMXmlParseResult. That result's properties read or write the
 * Java instance fields on every access rather than keeping managed copies. The nested handler
 * class can also be constructed directly with a result object plus the same parse arguments, and
 * its two nested Java enums expose their constants as static properties.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Acom {
	/// <summary>
	/// DoNotGenerateAcw=true marks the Java class as already existing, so no Android callable
	/// wrapper is produced for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/mivoto/acom/AcomXmlParser", DoNotGenerateAcw=true)]
	public class AcomXmlParser : global::Java.Lang.Object {
		/// <summary>
		/// Resolves and caches the Java class by its JNI name. Every method, field and constructor
		/// call in this class goes through this table, so the name must match the Java class
		/// exactly or the lookups fail at runtime.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/AcomXmlParser", typeof (global::Com.Mivoto.Acom.AcomXmlParser));

		/// <summary>
		/// Returning this class's own table makes the base Java.Lang.Object route member lookups to
		/// this Java class rather than to a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the cached peer type rather than looked up
		/// again.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the base Java.Lang.Object machinery which Java
		/// class and managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer states whether this
		/// wrapper takes over the JNI reference.
		/// </summary>
		protected AcomXmlParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.mivoto.acom']/class[@name='AcomXmlParser']/method[@name='parseFile' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
		[Register ("parseFile", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZ)Lcom/mivoto/acom/AcomXmlParser$UMXmlParseResult;", "")]
		public static unsafe global::Com.Mivoto.Acom.AcomXmlParser.UMXmlParseResult ParseFile (string p0, string p1, string p2, bool p3, bool p4)
		{
			// Each string becomes a new JNI local reference. The finally block deletes all three,
			// whether the Java call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Five stack slots, filled in the same order as the JNI signature: three String
				// values (Ljava/lang/String;) and then two booleans (Z). Reordering them would
				// pass values to the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// The Java static method is looked up by its name joined to its full JNI
				// signature. The object it returns arrives as a local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("parseFile.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZ)Lcom/mivoto/acom/AcomXmlParser$UMXmlParseResult;", __args);
				// TransferLocalRef hands that local reference to the wrapper, which then owns and
				// releases it. A null Java result gives null here.
				return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.AcomXmlParser.UMXmlParseResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the string references need deleting; the boolean arguments are plain values
				// and hold no reference.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Wraps the Java nested handler class, which extends the SAX DefaultHandler, so it can be
		/// created and passed around from managed code.
		/// </summary>
		[global::Android.Runtime.Register ("com/mivoto/acom/AcomXmlParser$MySaxHandler", DoNotGenerateAcw=true)]
		public class MySaxHandler : global::Org.Xml.Sax.Helpers.DefaultHandler {
			/// <summary>
			/// This table is separate from the outer class's, because it is keyed by the nested
			/// class name with its $ separator.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/AcomXmlParser$MySaxHandler", typeof (global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected MySaxHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/package[@name='com.mivoto.acom']/class[@name='AcomXmlParser']/class[@name='MySaxHandler']/constructor[@name='AcomXmlParser.MySaxHandler' and count(parameter)=5 and parameter[1][@type='com.mivoto.acom.AcomXmlParser.UMXmlParseResult'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
			[Register (".ctor", "(Lcom/mivoto/acom/AcomXmlParser$UMXmlParseResult;Ljava/lang/String;Ljava/lang/String;ZZ)V", "")]
			public unsafe MySaxHandler (global::Com.Mivoto.Acom.AcomXmlParser.UMXmlParseResult p0, string p1, string p2, bool p3, bool p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a Java peer is already attached, the constructor skips creating a second Java
				// instance.
				if (Handle != IntPtr.Zero)
					return;

				// Only p1 and p2 need new string references; p0 is already a Java object.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					// p0 is passed by its existing handle, so no new reference is made for it and
					// none is deleted. A null result object is passed as a null Java reference.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue (native_p1);
					__args [2] = new JniArgumentValue (native_p2);
					__args [3] = new JniArgumentValue (p3);
					__args [4] = new JniArgumentValue (p4);
					// StartCreateInstance allocates the Java object for GetType(), so a managed
					// subclass gets its own Java type. SetHandle then takes ownership of the
					// returned local reference. The handle must be set before FinishCreateInstance
					// runs the Java constructor with the same five arguments.
					SetHandle (
							_members.InstanceMethods.StartCreateInstance ("(Lcom/mivoto/acom/AcomXmlParser$UMXmlParseResult;Ljava/lang/String;Ljava/lang/String;ZZ)V", GetType (), __args).Handle,
							JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/mivoto/acom/AcomXmlParser$UMXmlParseResult;Ljava/lang/String;Ljava/lang/String;ZZ)V", this, __args);
				} finally {
					// Releases the two temporary strings once the Java constructor has run or
					// failed.
					JNIEnv.DeleteLocalRef (native_p1);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}

			/// <summary>
			/// Wraps a Java enum nested in the handler. Each static property reads the matching
			/// Java static field on every access and wraps the constant it finds there.
			/// </summary>
			[global::Android.Runtime.Register ("com/mivoto/acom/AcomXmlParser$MySaxHandler$MainState", DoNotGenerateAcw=true)]
			public sealed class MainState : global::Java.Lang.Enum {
				internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/AcomXmlParser$MySaxHandler$MainState", typeof (global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState));

				/// <summary>
				/// The Register name and the field id both use the Java constant name. Renaming the
				/// managed property is harmless, but changing either string breaks the lookup.
				/// </summary>
				[Register ("InManufacturer")]
				public static global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState InManufacturer {
					get { return GetObject<global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState> (_members.StaticFields.GetObjectValue ("InManufacturer.Lcom/mivoto/acom/AcomXmlParser$MySaxHandler$MainState;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("InModel")]
				public static global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState InModel {
					get { return GetObject<global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState> (_members.StaticFields.GetObjectValue ("InModel.Lcom/mivoto/acom/AcomXmlParser$MySaxHandler$MainState;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("InModelParam")]
				public static global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState InModelParam {
					get { return GetObject<global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState> (_members.StaticFields.GetObjectValue ("InModelParam.Lcom/mivoto/acom/AcomXmlParser$MySaxHandler$MainState;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("InRoot")]
				public static global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState InRoot {
					get { return GetObject<global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState> (_members.StaticFields.GetObjectValue ("InRoot.Lcom/mivoto/acom/AcomXmlParser$MySaxHandler$MainState;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("InSummary")]
				public static global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState InSummary {
					get { return GetObject<global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState> (_members.StaticFields.GetObjectValue ("InSummary.Lcom/mivoto/acom/AcomXmlParser$MySaxHandler$MainState;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("InVersion")]
				public static global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState InVersion {
					get { return GetObject<global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState> (_members.StaticFields.GetObjectValue ("InVersion.Lcom/mivoto/acom/AcomXmlParser$MySaxHandler$MainState;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("InVersionParam")]
				public static global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState InVersionParam {
					get { return GetObject<global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState> (_members.StaticFields.GetObjectValue ("InVersionParam.Lcom/mivoto/acom/AcomXmlParser$MySaxHandler$MainState;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("InVoiceRecognition")]
				public static global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState InVoiceRecognition {
					get { return GetObject<global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState> (_members.StaticFields.GetObjectValue ("InVoiceRecognition.Lcom/mivoto/acom/AcomXmlParser$MySaxHandler$MainState;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				/// <summary>
				/// The Java name keeps its capital S, so the field id must read OutSideRoot
				/// exactly.
				/// </summary>
				[Register ("OutSideRoot")]
				public static global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState OutSideRoot {
					get { return GetObject<global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.MainState> (_members.StaticFields.GetObjectValue ("OutSideRoot.Lcom/mivoto/acom/AcomXmlParser$MySaxHandler$MainState;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				internal static new IntPtr class_ref {
					get { return _members.JniPeerType.PeerReference.Handle; }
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
				/// Only the runtime calls this constructor, to wrap an existing constant, so
				/// managed code cannot create new enum values.
				/// </summary>
				internal MainState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}
			}

			/// <summary>
			/// A second Java enum with four constants. The managed names are Pascal case while the
			/// field ids keep the Java upper-case names; for example, Vr reads the static field VR.
			/// </summary>
			[global::Android.Runtime.Register ("com/mivoto/acom/AcomXmlParser$MySaxHandler$ManType", DoNotGenerateAcw=true)]
			public sealed class ManType : global::Java.Lang.Enum {
				internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/AcomXmlParser$MySaxHandler$ManType", typeof (global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.ManType));

				[Register ("NORMAL")]
				public static global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.ManType Normal {
					get { return GetObject<global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.ManType> (_members.StaticFields.GetObjectValue ("NORMAL.Lcom/mivoto/acom/AcomXmlParser$MySaxHandler$ManType;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("SPECIAL")]
				public static global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.ManType Special {
					get { return GetObject<global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.ManType> (_members.StaticFields.GetObjectValue ("SPECIAL.Lcom/mivoto/acom/AcomXmlParser$MySaxHandler$ManType;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("TEMPLATE")]
				public static global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.ManType Template {
					get { return GetObject<global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.ManType> (_members.StaticFields.GetObjectValue ("TEMPLATE.Lcom/mivoto/acom/AcomXmlParser$MySaxHandler$ManType;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				[Register ("VR")]
				public static global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.ManType Vr {
					get { return GetObject<global::Com.Mivoto.Acom.AcomXmlParser.MySaxHandler.ManType> (_members.StaticFields.GetObjectValue ("VR.Lcom/mivoto/acom/AcomXmlParser$MySaxHandler$ManType;").Handle, JniHandleOwnership.TransferLocalRef); }
				}

				internal static new IntPtr class_ref {
					get { return _members.JniPeerType.PeerReference.Handle; }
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

				internal ManType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}
			}
		}

		/// <summary>
		/// Wraps the Java object that ParseFile returns. Its properties map one-to-one onto Java
		/// instance fields.
		/// </summary>
		[global::Android.Runtime.Register ("com/mivoto/acom/AcomXmlParser$UMXmlParseResult", DoNotGenerateAcw=true)]
		public class UMXmlParseResult : global::Java.Lang.Object {
			/// <summary>
			/// This table is keyed by the nested class name and resolves the instance field ids
			/// used by the properties below.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/AcomXmlParser$UMXmlParseResult", typeof (global::Com.Mivoto.Acom.AcomXmlParser.UMXmlParseResult));

			// Metadata.xml XPath field reference: path="/package[@name='com.mivoto.acom']/class[@name='AcomXmlParser']/class[@name='UMXmlParseResult']/field[@name='SDKMajorVersion']"
			[Register ("SDKMajorVersion")]
			public string SDKMajorVersion {
				// Reads the Java String field as a local reference and converts it to a managed
				// string. TransferLocalRef releases that reference, and a null field yields null.
				get {
					const string __id = "SDKMajorVersion.Ljava/lang/String;";
					var __rm = _members.InstanceFields.GetObjectValue (__id, this);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "SDKMajorVersion.Ljava/lang/String;";
					// Creates a temporary Java string for the new value and stores it in the
					// field. The local reference is deleted afterwards, even if the store throws.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.mivoto.acom']/class[@name='AcomXmlParser']/class[@name='UMXmlParseResult']/field[@name='SDKMinorVersion']"
			[Register ("SDKMinorVersion")]
			public string SDKMinorVersion {
				get {
					const string __id = "SDKMinorVersion.Ljava/lang/String;";
					var __rm = _members.InstanceFields.GetObjectValue (__id, this);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "SDKMinorVersion.Ljava/lang/String;";
					// Same pattern as SDKMajorVersion: make a temporary Java string, store it,
					// then delete the local reference.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.mivoto.acom']/class[@name='AcomXmlParser']/class[@name='UMXmlParseResult']/field[@name='XMLVersion']"
			[Register ("XMLVersion")]
			public string XMLVersion {
				get {
					const string __id = "XMLVersion.Ljava/lang/String;";
					var __rm = _members.InstanceFields.GetObjectValue (__id, this);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "XMLVersion.Ljava/lang/String;";
					// Same pattern: the temporary reference lives only for the field store.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.mivoto.acom']/class[@name='AcomXmlParser']/class[@name='UMXmlParseResult']/field[@name='config']"
			[Register ("config")]
			public global::MilaRex.MSR.XMLManager.ConfigParameters Config {
				get {
					// The descriptor names the Java class type of the field. It must match the
					// Java declaration exactly or the field lookup fails.
					const string __id = "config.LIDTech/MSR/XMLManager/ConfigParameters;";
					var __rm = _members.InstanceFields.GetObjectValue (__id, this);
					return GetObject<global::MilaRex.MSR.XMLManager.ConfigParameters> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "config.LIDTech/MSR/XMLManager/ConfigParameters;";
					// ToLocalJniHandle makes a local reference to the wrapped Java object. It is
					// deleted after the store, because the Java field keeps its own reference.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.mivoto.acom']/class[@name='AcomXmlParser']/class[@name='UMXmlParseResult']/field[@name='fileExists']"
			[Register ("fileExists")]
			public bool FileExists {
				get {
					// A boolean field uses the primitive accessors, so no references are created
					// or released.
					const string __id = "fileExists.Z";
					return _members.InstanceFields.GetBooleanValue (__id, this);
				}
				set {
					const string __id = "fileExists.Z";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.mivoto.acom']/class[@name='AcomXmlParser']/class[@name='UMXmlParseResult']/field[@name='templates']"
			[Register ("templates")]
			public global::System.Collections.IList Templates {
				get {
					const string __id = "templates.Ljava/util/List;";
					var __rm = _members.InstanceFields.GetObjectValue (__id, this);
					// Wraps the Java list handle in a managed IList and takes over the local
					// reference.
					return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "templates.Ljava/util/List;";
					// Obtains a local JNI handle for the managed list and stores it in the
					// templates field, then releases that local handle.
					IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// Used when the runtime wraps a result object that came back from Java, such as
			/// ParseFile's return value.
			/// </summary>
			protected UMXmlParseResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/package[@name='com.mivoto.acom']/class[@name='AcomXmlParser']/class[@name='UMXmlParseResult']/constructor[@name='AcomXmlParser.UMXmlParseResult' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe UMXmlParseResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As with the handler constructor, an already attached Java peer means no new Java
				// object is created.
				if (Handle != IntPtr.Zero)
					return;

				// A no-argument Java constructor, so both steps pass null arguments. The handle is
				// set before FinishCreateInstance runs the constructor body.
				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
						JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}
	}
}
