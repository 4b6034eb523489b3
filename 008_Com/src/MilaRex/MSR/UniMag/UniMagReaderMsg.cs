/*
 * Exposes a Java interface's integer codes to C# as constants on an abstract class that is
 * registered with the Android runtime under the Java name, so managed code can pass and compare
 * the same values the Java side uses. The class has no state and no methods. An obsolete subclass
 * registered under the same Java name lets older code keep reaching the same constants.
 */
using System;
using Android.Runtime;

namespace MilaRex.MSR.UniMag
{
	// Metadata.xml XPath class reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']"
	[global::Android.Runtime.Register ("MilaRex/MSR/uniMag/uniMagReaderMsg", DoNotGenerateAcw=true)]
	public abstract class UniMagReaderMsg : global::Java.Lang.Object {
		
		/// <summary>
		/// Each Register attribute maps a constant to the Java field of that name. Because C#
		/// inlines const values into the assemblies that use them, a change here only takes effect
		/// in callers that are rebuilt. The command codes run from 0 to 17 with no gaps, plus a
		/// separate group from 101 to 104.
		/// </summary>
		[global::Android.Runtime.Register ("cmdCalibrate")]
		public const  int CmdCalibrate = (int) 103;
		
		[global::Android.Runtime.Register ("cmdClearBuffer")]
		public const  int CmdClearBuffer = (int) 16;
		
		[global::Android.Runtime.Register ("cmdDefaultGeneralSetting")]
		public const  int CmdDefaultGeneralSetting = (int) 6;
		
		[global::Android.Runtime.Register ("cmdDisableErrorNotification")]
		public const  int CmdDisableErrorNotification = (int) 10;
		
		[global::Android.Runtime.Register ("cmdDisableExpDate")]
		public const  int CmdDisableExpDate = (int) 12;
		
		[global::Android.Runtime.Register ("cmdDisableForceEncryption")]
		public const  int CmdDisableForceEncryption = (int) 14;
		
		[global::Android.Runtime.Register ("cmdEnableAES")]
		public const  int CmdEnableAES = (int) 2;
		
		[global::Android.Runtime.Register ("cmdEnableErrorNotification")]
		public const  int CmdEnableErrorNotification = (int) 9;
		
		[global::Android.Runtime.Register ("cmdEnableExpDate")]
		public const  int CmdEnableExpDate = (int) 11;
		
		[global::Android.Runtime.Register ("cmdEnableForceEncryption")]
		public const  int CmdEnableForceEncryption = (int) 13;
		
		[global::Android.Runtime.Register ("cmdEnableTDES")]
		public const  int CmdEnableTDES = (int) 1;
		
		[global::Android.Runtime.Register ("cmdGetAttachedReaderType")]
		public const  int CmdGetAttachedReaderType = (int) 17;
		
		[global::Android.Runtime.Register ("cmdGetBatteryLevel")]
		public const  int CmdGetBatteryLevel = (int) 104;
		
		[global::Android.Runtime.Register ("cmdGetNextKSN")]
		public const  int CmdGetNextKSN = (int) 8;
		
		[global::Android.Runtime.Register ("cmdGetSerialNumber")]
		public const  int CmdGetSerialNumber = (int) 7;
		
		[global::Android.Runtime.Register ("cmdGetSettings")]
		public const  int CmdGetSettings = (int) 4;
		
		[global::Android.Runtime.Register ("cmdGetVersion")]
		public const  int CmdGetVersion = (int) 3;
		
		[global::Android.Runtime.Register ("cmdSetPrePAN")]
		public const  int CmdSetPrePAN = (int) 15;
		
		[global::Android.Runtime.Register ("cmdSwipeCard")]
		public const  int CmdSwipeCard = (int) 5;
		
		[global::Android.Runtime.Register ("cmdTestCommand")]
		public const  int CmdTestCommand = (int) 102;
		
		[global::Android.Runtime.Register ("cmdTestSwipeCard")]
		public const  int CmdTestSwipeCard = (int) 101;
		
		[global::Android.Runtime.Register ("cmdUnknown")]
		public const  int CmdUnknown = (int) 0;
		
		/// <summary>
		/// The type codes 0 to 4 are numbered apart from the command codes and reuse the same
		/// numbers, for example 2 is both CmdEnableAES and TypeToOverwriteXML. Compare a value only
		/// against constants from the set it came from.
		/// </summary>
		[global::Android.Runtime.Register ("typeToOverwriteXML")]
		public const  int TypeToOverwriteXML = (int) 2;
		
		[global::Android.Runtime.Register ("typeToPowerupUniMag")]
		public const  int TypeToPowerupUniMag = (int) 0;
		
		[global::Android.Runtime.Register ("typeToReportToMilarex")]
		public const  int TypeToReportToMilarex = (int) 4;
		
		[global::Android.Runtime.Register ("typeToTryAutoConfig")]
		public const  int TypeToTryAutoConfig = (int) 3;
		
		[global::Android.Runtime.Register ("typeToUpdateXML")]
		public const  int TypeToUpdateXML = (int) 1;

		/// <summary>
		/// The internal constructor means only this assembly can derive from the class.
		/// </summary>
		internal UniMagReaderMsg ()
		{
		}
	}

	/// <summary>
	/// Inherits every constant, so UniMagReaderMsgConsts.CmdSwipeCard and
	/// UniMagReaderMsg.CmdSwipeCard both give 5.
	/// </summary>
	[global::System.Obsolete ("Use the 'UniMagReaderMsg' type. This type will be removed in a future release.")]
	[global::Android.Runtime.Register ("MilaRex/MSR/uniMag/uniMagReaderMsg", DoNotGenerateAcw=true)]
	public abstract class UniMagReaderMsgConsts : global::MilaRex.MSR.UniMag.UniMagReaderMsg {
		/// <summary>
		/// Together with abstract, the private constructor means no instance can be created and no
		/// outside class can derive from it.
		/// </summary>
		private UniMagReaderMsgConsts ()
		{
		}
	}
}
