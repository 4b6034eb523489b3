/*
 * Exposes the two Java fields of a nested result object, config and isCanceled, as properties that
 * read and write those fields directly through JNI. Nothing is cached on the managed side. Every
 * get reads the current Java value, and every set writes straight into the Java object. Only the
 * wrapping constructor exists, so instances come from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Mivoto.Acom.Tasks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='AutoConfigTask']"
	public partial class AutoConfigTask {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='AutoConfigTask.FindParamRet']"
		[global::Android.Runtime.Register ("com/mivoto/acom/tasks/AutoConfigTask$FindParamRet", DoNotGenerateAcw=true)]
		public partial class FindParamRet : global::Java.Lang.Object {
			/// <summary>
			/// This member table resolves field IDs against the nested Java class, not against
			/// AutoConfigTask.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/tasks/AutoConfigTask$FindParamRet", typeof (FindParamRet));

			internal new static IntPtr class_ref {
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
			/// Only this wrapping constructor is declared, so managed code cannot create a
			/// FindParamRet here.
			/// </summary>
			protected FindParamRet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='AutoConfigTask.FindParamRet']/field[@name='config']"
			[Register ("config")]
			public global::MilaRex.MSR.XMLManager.ConfigParameters Config {
				get {
					// Each read returns a wrapper built from a fresh field read; TransferLocalRef
					// frees the local reference that the read returned.
					return global::Java.Lang.Object.GetObject<global::MilaRex.MSR.XMLManager.ConfigParameters> (_members.InstanceFields.GetObjectValue ("config.LIDTech/MSR/XMLManager/ConfigParameters;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// A null value becomes a null reference, which clears the Java field.
					IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("config.LIDTech/MSR/XMLManager/ConfigParameters;", this, new JniObjectReference (native_value));
					} finally {
						// After SetValue the Java field holds its own reference, so the local one
						// is freed here, even if the write throws.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='AutoConfigTask.FindParamRet']/field[@name='isCanceled']"
			[Register ("isCanceled")]
			public bool IsCanceled {
				get {
					// The value is read from the Java field on every access, so a change made on
					// the Java side is seen at once.
					return _members.InstanceFields.GetBooleanValue ("isCanceled.Z", this);
				}
				set {
					_members.InstanceFields.SetValue ("isCanceled.Z", this, value);
				}
			}
		}
	}
}
