/*
 * Exposes a Java class's named constants and one static lookup method to C#. The constants are
 * compile-time copies of the command codes, state flags and reader model codes, and each Register
 * attribute ties one to a Java field. The rest of the class goes through the shared _members
 * table. The public constructor creates and attaches a Java instance. GetInfoFromCommandID passes
 * an int code to the Java side through JNI and turns the returned Java string into a managed
 * string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace MilaRex.MSR.UniMag
{
    // Metadata.xml XPath class reference: path="/api/package[@name='MilaRex.MSR.uniMag']/class[@name='StateList']"
    [global::Android.Runtime.Register ("MilaRex/MSR/uniMag/StateList", DoNotGenerateAcw=true)]
    public partial class StateList : global::Java.Lang.Object
    {
        /// <summary>
        /// The Cmd codes are not contiguous: 5 and 26 through 29 have no name here, and CmdUnknown
        /// is 0.
        /// </summary>
        [Register ("cmdCheckHealth")]
        public const int CmdCheckHealth = 10;

        [Register ("cmdClearBuffer")]
        public const int CmdClearBuffer = 22;

        [Register ("cmdConnect")]
        public const int CmdConnect = 1;

        [Register ("cmdDefaultGeneralSettings")]
        public const int CmdDefaultGeneralSettings = 12;

        [Register ("cmdDisableErrNotification")]
        public const int CmdDisableErrNotification = 16;

        [Register ("cmdDisableExpDate")]
        public const int CmdDisableExpDate = 18;

        [Register ("cmdDisableForeceEncryption")]
        public const int CmdDisableForeceEncryption = 20;

        [Register ("cmdEnableErrNotification")]
        public const int CmdEnableErrNotification = 15;

        [Register ("cmdEnableExpDate")]
        public const int CmdEnableExpDate = 17;

        [Register ("cmdEnableForeceEncryption")]
        public const int CmdEnableForeceEncryption = 19;

        [Register ("cmdGetAttachedReaderType")]
        public const int CmdGetAttachedReaderType = 25;

        [Register ("cmdGetNextKSN")]
        public const int CmdGetNextKSN = 14;

        [Register ("cmdGetSerialNumber")]
        public const int CmdGetSerialNumber = 13;

        [Register ("cmdGetSetting")]
        public const int CmdGetSetting = 7;

        [Register ("cmdGetVersion")]
        public const int CmdGetVersion = 6;

        [Register ("cmdPowerup")]
        public const int CmdPowerup = 9;

        [Register ("cmdSetBaudRate")]
        public const int CmdSetBaudRate = 2;

        [Register ("cmdSetBaudRateForAutoCfg")]
        public const int CmdSetBaudRateForAutoCfg = 30;

        [Register ("cmdSetPrePAN")]
        public const int CmdSetPrePAN = 21;

        [Register ("cmdSwipeCard")]
        public const int CmdSwipeCard = 8;

        [Register ("cmdTestCommand")]
        public const int CmdTestCommand = 24;

        [Register ("cmdTestSwipeCard")]
        public const int CmdTestSwipeCard = 23;

        [Register ("cmdTurnOnAES")]
        public const int CmdTurnOnAES = 4;

        [Register ("cmdTurnOnTDES")]
        public const int CmdTurnOnTDES = 3;

        [Register ("cmdUnknown")]
        public const int CmdUnknown = 0;

        [Register ("cmdUserDefine")]
        public const int CmdUserDefine = 11;

        /// <summary>
        /// The Command codes are a separate numbering that overlaps the Cmd codes, so
        /// CommandConnectInfo and CmdConnect are both 1. A bare int does not show which set it came
        /// from.
        /// </summary>
        [Register ("commandConnectInfo")]
        public const int CommandConnectInfo = 1;

        [Register ("commandGetData")]
        public const int CommandGetData = 3;

        [Register ("commandGetResult")]
        public const int CommandGetResult = 2;

        [Register ("commandOkay")]
        public const int CommandOkay = 6;

        [Register ("commandPowerupStr")]
        public const int CommandPowerupStr = 5;

        [Register ("commandSwipeCard")]
        public const int CommandSwipeCard = 4;

        /// <summary>
        /// Each bool pair names the two outcomes of one flag: the required, okay, connected or Y
        /// side is true and the other side is false.
        /// </summary>
        [Register ("commandToRequire")]
        public const bool CommandToRequire = false;

        [Register ("commandToRequiredOK")]
        public const bool CommandToRequiredOK = true;

        [Register ("commandUnkown")]
        public const int CommandUnkown = 0;

        [Register ("conifg_Failed")]
        public const bool ConifgFailed = false;

        [Register ("conifg_Okay")]
        public const bool ConifgOkay = true;

        [Register ("connected")]
        public const bool Connected = true;

        [Register ("disconnected")]
        public const bool Disconnected = false;

        [Register ("isTriedSetBaudRate_N")]
        public const bool IsTriedSetBaudRateN = false;

        [Register ("isTriedSetBaudRate_Y")]
        public const bool IsTriedSetBaudRateY = true;

        [Register ("setBR_Failed")]
        public const bool SetBRFailed = false;

        [Register ("setBR_Okay")]
        public const bool SetBROkay = true;

        /// <summary>
        /// Reader model codes: 0 means unknown, and 3 has no name in this list.
        /// </summary>
        [Register ("uniJack")]
        public const int UniJack = 5;

        [Register ("uniMag2G3GPro")]
        public const int UniMag2G3GPro = 1;

        [Register ("uniMagII")]
        public const int UniMagII = 2;

        [Register ("uniMagShuttle")]
        public const int UniMagShuttle = 4;

        [Register ("uniMagUnkown")]
        public const int UniMagUnkown = 0;

        /// <summary>
        /// Every JNI lookup below, including the class handle and method calls, is resolved through
        /// this one table. The type string must therefore match the Java class name exactly.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("MilaRex/MSR/uniMag/StateList", typeof (StateList));

        /// <summary>
        /// Raw JNI handle of the Java class, read from the cached peer type.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Returns the same class handle and managed type as the members table, so the binding base
        /// class treats this type as the one it wraps.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object, and transfer decides whether this wrapper takes ownership
        /// of that reference.
        /// </summary>
        protected StateList (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe StateList ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";

            // A handle that is already set means a Java object is attached, so creating another
            // would give one wrapper two Java peers.
            if (Handle != IntPtr.Zero)
                return;

            // The Java object is created in steps. Start builds it through the no-argument
            // constructor, SetHandle makes the returned local reference this wrapper's handle, and
            // Finish completes construction. Finish needs the handle to be set first.
            var reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
            SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (signature, this, null);
        }

        [Register ("getInfoFromCommandID", "(I)Ljava/lang/String;", "")]
        public static unsafe string GetInfoFromCommandID (int commandId)
        {
            // Method name followed by its JNI signature: it takes one int and returns
            // java.lang.String, and both must match the Java method exactly.
            const string methodId = "getInfoFromCommandID.(I)Ljava/lang/String;";

            // One stack slot is enough for the single int argument, and it lives only for this
            // call.
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (commandId);

            var result = _members.StaticMethods.InvokeObjectMethod (methodId, args);
            // TransferLocalRef lets the conversion release the local reference the call returned
            // once the string has been read.
            return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
