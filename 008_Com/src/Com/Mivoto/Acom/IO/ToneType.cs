/*
 * Gives managed code the constants of a Java enum, here T2000Hz and T2400Hz, together with the
 * enum's static valueOf and values methods. Each constant getter reads a Java static field through
 * _members every time it is called and wraps the returned object. The constructor is internal and
 * the class is sealed, so managed code outside this assembly cannot make new values; it only wraps
 * Java ones.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mivoto.Acom.IO
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.acom.io']/class[@name='ToneType']"
	[global::Android.Runtime.Register ("com/mivoto/acom/io/ToneType", DoNotGenerateAcw=true)]
	public sealed class ToneType : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivoto.acom.io']/class[@name='ToneType']/field[@name='T_2000Hz']"
		[Register ("T_2000Hz")]
		public static global::Com.Mivoto.Acom.IO.ToneType T2000Hz {
			get {
				// The field name keeps the Java spelling T_2000Hz. The local reference from the
				// read is handed to the wrapper with TransferLocalRef, and the trailing ! marks
				// the result as not null.
				const string __id = "T_2000Hz.Lcom/mivoto/acom/io/ToneType;";
				var __o = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.ToneType> (__o.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mivoto.acom.io']/class[@name='ToneType']/field[@name='T_2400Hz']"
		[Register ("T_2400Hz")]
		public static global::Com.Mivoto.Acom.IO.ToneType T2400Hz {
			get {
				// Same read as T2000Hz, for the Java field T_2400Hz.
				const string __id = "T_2400Hz.Lcom/mivoto/acom/io/ToneType;";
				var __o = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.ToneType> (__o.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/io/ToneType", typeof (ToneType));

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
		/// Used by GetObject to wrap enum objects returned from Java.
		/// </summary>
		internal ToneType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.io']/class[@name='ToneType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/mivoto/acom/io/ToneType;", "")]
		public static unsafe global::Com.Mivoto.Acom.IO.ToneType ValueOf (string? p0)
		{
			// Makes a Java string that this method owns. The finally block deletes it whether
			// valueOf returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java matches the exact constant name. For example, ValueOf("T_2000Hz") returns
				// the same constant as T2000Hz, while the managed name "T2000Hz" matches no Java
				// constant.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/mivoto/acom/io/ToneType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mivoto.Acom.IO.ToneType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom.io']/class[@name='ToneType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/mivoto/acom/io/ToneType;", "")]
		public static unsafe global::Com.Mivoto.Acom.IO.ToneType[] Values ()
		{
			// Calls Java values() and turns the returned Java array into a managed ToneType[]
			// whose elements follow the Java array's order. TransferLocalRef hands the array's
			// local reference over to the conversion.
			const string __id = "values.()[Lcom/mivoto/acom/io/ToneType;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Mivoto.Acom.IO.ToneType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mivoto.Acom.IO.ToneType));
		}

	}
}
