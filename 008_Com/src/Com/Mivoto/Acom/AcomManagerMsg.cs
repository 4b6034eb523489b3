using System;
using Android.Runtime;

namespace Com.Mivoto.Acom
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mivoto.acom']/interface[@name='AcomManagerMsg']"
	[Register ("com/mivoto/acom/AcomManagerMsg", "", "Com.Mivoto.Acom.IAcomManagerMsgInvoker")]
	public interface IAcomManagerMsg : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/interface[@name='AcomManagerMsg']/method[@name='onAttachmentChange' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onAttachmentChange", "(Z)V", "GetOnAttachmentChange_ZHandler:Com.Mivoto.Acom.IAcomManagerMsgInvoker, LorvoNex")]
		void OnAttachmentChange (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/interface[@name='AcomManagerMsg']/method[@name='onAutoConfigProgress' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onAutoConfigProgress", "(I)V", "GetOnAutoConfigProgress_IHandler:Com.Mivoto.Acom.IAcomManagerMsgInvoker, LorvoNex")]
		void OnAutoConfigProgress (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/interface[@name='AcomManagerMsg']/method[@name='onAutoConfigStopped' and count(parameter)=1 and parameter[1][@type='MilaRex.MSR.XMLManager.ConfigParameters']]"
		[Register ("onAutoConfigStopped", "(LIDTech/MSR/XMLManager/ConfigParameters;)V", "GetOnAutoConfigStopped_LIDTech_MSR_XMLManager_ConfigParameters_Handler:Com.Mivoto.Acom.IAcomManagerMsgInvoker, LorvoNex")]
		void OnAutoConfigStopped (global::MilaRex.MSR.XMLManager.ConfigParameters p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/interface[@name='AcomManagerMsg']/method[@name='onVolumeAdjustFailure' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onVolumeAdjustFailure", "(ILjava/lang/String;)V", "GetOnVolumeAdjustFailure_ILjava_lang_String_Handler:Com.Mivoto.Acom.IAcomManagerMsgInvoker, LorvoNex")]
		void OnVolumeAdjustFailure (int p0, string? p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mivoto.acom']/interface[@name='AcomManagerMsg.CommandEncoder']"
	[Register ("com/mivoto/acom/AcomManagerMsg$CommandEncoder", "", "Com.Mivoto.Acom.IAcomManagerMsgCommandEncoderInvoker")]
	public interface IAcomManagerMsgCommandEncoder : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mivoto.acom']/interface[@name='AcomManagerMsg.CommandEncoder']/method[@name='getCommandAudioTrack' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("getCommandAudioTrack", "([BIII)Landroid/media/AudioTrack;", "GetGetCommandAudioTrack_arrayBIIIHandler:Com.Mivoto.Acom.IAcomManagerMsgCommandEncoderInvoker, LorvoNex")]
		global::Android.Media.AudioTrack GetCommandAudioTrack (byte[] p0, int p1, int p2, int p3);

	}
}
