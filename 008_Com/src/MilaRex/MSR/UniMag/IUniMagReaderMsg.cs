using System;
using Android.Runtime;

namespace MilaRex.MSR.UniMag
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']"
	[Register ("MilaRex/MSR/uniMag/uniMagReaderMsg", "", "MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker")]
	public interface IUniMagReaderMsg : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='getUserGrant' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("getUserGrant", "(ILjava/lang/String;)Z", "GetGetUserGrant_ILjava_lang_String_Handler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		bool GetUserGrant (int p0, string? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='onReceiveMsgAutoConfigCompleted' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.XMLManager.StructConfigParameters']]"
		[Register ("onReceiveMsgAutoConfigCompleted", "(LIDTech/MSR/XMLManager/StructConfigParameters;)V", "GetOnReceiveMsgAutoConfigCompleted_LIDTech_MSR_XMLManager_StructConfigParameters_Handler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		void OnReceiveMsgAutoConfigCompleted (global::MilaRex.MSR.XMLManager.StructConfigParameters p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='onReceiveMsgAutoConfigProgress' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onReceiveMsgAutoConfigProgress", "(I)V", "GetOnReceiveMsgAutoConfigProgress_IHandler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		void OnReceiveMsgAutoConfigProgress (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='onReceiveMsgAutoConfigProgress' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='double'] and parameter[3][@type='java.lang.String']]"
		[Register ("onReceiveMsgAutoConfigProgress", "(IDLjava/lang/String;)V", "GetOnReceiveMsgAutoConfigProgress_IDLjava_lang_String_Handler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		void OnReceiveMsgAutoConfigProgress (int p0, double p1, string? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='onReceiveMsgCardData' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte[]']]"
		[Register ("onReceiveMsgCardData", "(B[B)V", "GetOnReceiveMsgCardData_BarrayBHandler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		void OnReceiveMsgCardData (sbyte p0, byte[]? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='onReceiveMsgCommandResult' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("onReceiveMsgCommandResult", "(I[B)V", "GetOnReceiveMsgCommandResult_IarrayBHandler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		void OnReceiveMsgCommandResult (int p0, byte[]? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='onReceiveMsgConnected' and count(parameter)=0]"
		[Register ("onReceiveMsgConnected", "()V", "GetOnReceiveMsgConnectedHandler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		void OnReceiveMsgConnected ();

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='onReceiveMsgDisconnected' and count(parameter)=0]"
		[Register ("onReceiveMsgDisconnected", "()V", "GetOnReceiveMsgDisconnectedHandler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		void OnReceiveMsgDisconnected ();

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='onReceiveMsgFailureInfo' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onReceiveMsgFailureInfo", "(ILjava/lang/String;)V", "GetOnReceiveMsgFailureInfo_ILjava_lang_String_Handler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		void OnReceiveMsgFailureInfo (int p0, string? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='onReceiveMsgProcessingCardData' and count(parameter)=0]"
		[Register ("onReceiveMsgProcessingCardData", "()V", "GetOnReceiveMsgProcessingCardDataHandler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		void OnReceiveMsgProcessingCardData ();

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='onReceiveMsgSDCardDFailed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Obsolete (@"deprecated")]
		[Register ("onReceiveMsgSDCardDFailed", "(Ljava/lang/String;)V", "GetOnReceiveMsgSDCardDFailed_Ljava_lang_String_Handler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		void OnReceiveMsgSDCardDFailed (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='onReceiveMsgTimeout' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onReceiveMsgTimeout", "(Ljava/lang/String;)V", "GetOnReceiveMsgTimeout_Ljava_lang_String_Handler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		void OnReceiveMsgTimeout (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='onReceiveMsgToCalibrateReader' and count(parameter)=0]"
		[Register ("onReceiveMsgToCalibrateReader", "()V", "GetOnReceiveMsgToCalibrateReaderHandler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		void OnReceiveMsgToCalibrateReader ();

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='onReceiveMsgToConnect' and count(parameter)=0]"
		[Register ("onReceiveMsgToConnect", "()V", "GetOnReceiveMsgToConnectHandler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		void OnReceiveMsgToConnect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderMsg']/method[@name='onReceiveMsgToSwipeCard' and count(parameter)=0]"
		[Register ("onReceiveMsgToSwipeCard", "()V", "GetOnReceiveMsgToSwipeCardHandler:MilaRex.MSR.UniMag.IUniMagReaderMsgInvoker, LorvoNex")]
		void OnReceiveMsgToSwipeCard ();

	}
}
