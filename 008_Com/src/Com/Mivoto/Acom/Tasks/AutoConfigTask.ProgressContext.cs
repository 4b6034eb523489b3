/*
 * Exposes the fields of a nested progress-tracking object, a weight array and three integers, as
 * properties backed directly by the Java fields. The integer properties read and write Java int
 * fields with no checks. The binding therefore enforces no range or ordering among PercentStart,
 * PercentEnd and TotalSteps. The weight list crosses JNI as a Java int array and is converted on
 * every get and set. Instances come only from Java, through the wrapping constructor.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;


namespace Com.Mivoto.Acom.Tasks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='AutoConfigTask']"
	public partial class AutoConfigTask {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='AutoConfigTask.ProgressContext']"
		[global::Android.Runtime.Register ("com/mivoto/acom/tasks/AutoConfigTask$ProgressContext", DoNotGenerateAcw=true)]
		public partial class ProgressContext : global::Java.Lang.Object {
			/// <summary>
			/// Field IDs are looked up by name and signature against the nested Java class named
			/// here.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/mivoto/acom/tasks/AutoConfigTask$ProgressContext", typeof (ProgressContext));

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
			/// Only this wrapping constructor is declared, so a ProgressContext always wraps an
			/// object Java created.
			/// </summary>
			protected ProgressContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='AutoConfigTask.ProgressContext']/field[@name='indexWeights']"
			[Register ("indexWeights")]
			public global::System.Collections.Generic.IList<int> IndexWeights {
				get {
					// Each get reads the field again and builds a managed list from the Java int
					// array, so two gets can return different objects.
					return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("indexWeights.[I", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The managed list is copied into a new Java int array, which the field then
					// references; the local reference is deleted in the finally.
					IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("indexWeights.[I", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='AutoConfigTask.ProgressContext']/field[@name='percentEnd']"
			[Register ("percentEnd")]
			public int PercentEnd {
				get {
					// This is a plain int field, so any value, including zero or a negative,
					// passes through unchanged.
					return _members.InstanceFields.GetInt32Value ("percentEnd.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("percentEnd.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='AutoConfigTask.ProgressContext']/field[@name='percentStart']"
			[Register ("percentStart")]
			public int PercentStart {
				get {
					// PercentStart is not checked against PercentEnd here; the two are stored
					// independently.
					return _members.InstanceFields.GetInt32Value ("percentStart.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("percentStart.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.mivoto.acom.tasks']/class[@name='AutoConfigTask.ProgressContext']/field[@name='totalSteps']"
			[Register ("totalSteps")]
			public int TotalSteps {
				get {
					// The value is written straight into the Java object, so Java code that reads
					// totalSteps sees the new value at once.
					return _members.InstanceFields.GetInt32Value ("totalSteps.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("totalSteps.I", this, value);
				}
			}
		}
	}
}
