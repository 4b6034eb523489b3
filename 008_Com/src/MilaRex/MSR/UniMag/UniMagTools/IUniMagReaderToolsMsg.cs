using System;
using Android.Runtime;

namespace MilaRex.MSR.UniMag.UniMagTools
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/interface[@name='uniMagReaderToolsMsg']"
	[Register ("MilaRex/MSR/uniMag/UniMagTools/uniMagReaderToolsMsg", "", "MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsgInvoker")]
	public interface IUniMagReaderToolsMsg : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/interface[@name='uniMagReaderToolsMsg']/method[@name='onReceiveMsgChallengeResult' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("onReceiveMsgChallengeResult", "(I[B)V", "GetOnReceiveMsgChallengeResult_IarrayBHandler:MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsgInvoker, LorvoNex")]
		void OnReceiveMsgChallengeResult (int p0, byte[]? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/interface[@name='uniMagReaderToolsMsg']/method[@name='onReceiveMsgUpdateFirmwareProgress' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onReceiveMsgUpdateFirmwareProgress", "(I)V", "GetOnReceiveMsgUpdateFirmwareProgress_IHandler:MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsgInvoker, LorvoNex")]
		void OnReceiveMsgUpdateFirmwareProgress (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag.UniMagTools']/interface[@name='uniMagReaderToolsMsg']/method[@name='onReceiveMsgUpdateFirmwareResult' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onReceiveMsgUpdateFirmwareResult", "(I)V", "GetOnReceiveMsgUpdateFirmwareResult_IHandler:MilaRex.MSR.UniMag.UniMagTools.IUniMagReaderToolsMsgInvoker, LorvoNex")]
		void OnReceiveMsgUpdateFirmwareResult (int p0);

	}
}
