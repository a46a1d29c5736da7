using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VC.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='DalnoTixListener.ConferenceEventsCallback']"
	[Register ("com/vc/interfaces/DalnoTixListener$ConferenceEventsCallback", "", "Com.VC.Interfaces.IDalnoTixListenerConferenceEventsCallbackInvoker")]
	public interface IDalnoTixListenerConferenceEventsCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='DalnoTixListener.ConferenceEventsCallback']/method[@name='onAccept' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onAccept", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnAccept_Ljava_lang_String_Ljava_lang_String_Handler:Com.VC.Interfaces.IDalnoTixListenerConferenceEventsCallbackInvoker, MivaNex.3.3")]
		void OnAccept (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='DalnoTixListener.ConferenceEventsCallback']/method[@name='onConferenceEnd' and count(parameter)=0]"
		[Register ("onConferenceEnd", "()V", "GetOnConferenceEndHandler:Com.VC.Interfaces.IDalnoTixListenerConferenceEventsCallbackInvoker, MivaNex.3.3")]
		void OnConferenceEnd ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='DalnoTixListener.ConferenceEventsCallback']/method[@name='onConferenceStart' and count(parameter)=0]"
		[Register ("onConferenceStart", "()V", "GetOnConferenceStartHandler:Com.VC.Interfaces.IDalnoTixListenerConferenceEventsCallbackInvoker, MivaNex.3.3")]
		void OnConferenceStart ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='DalnoTixListener.ConferenceEventsCallback']/method[@name='onInvite' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onInvite", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnInvite_Ljava_lang_String_Ljava_lang_String_Handler:Com.VC.Interfaces.IDalnoTixListenerConferenceEventsCallbackInvoker, MivaNex.3.3")]
		void OnInvite (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='DalnoTixListener.ConferenceEventsCallback']/method[@name='onRecordRequest' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onRecordRequest", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnRecordRequest_Ljava_lang_String_Ljava_lang_String_Handler:Com.VC.Interfaces.IDalnoTixListenerConferenceEventsCallbackInvoker, MivaNex.3.3")]
		void OnRecordRequest (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='DalnoTixListener.ConferenceEventsCallback']/method[@name='onReject' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onReject", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnReject_Ljava_lang_String_Ljava_lang_String_Handler:Com.VC.Interfaces.IDalnoTixListenerConferenceEventsCallbackInvoker, MivaNex.3.3")]
		void OnReject (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='DalnoTixListener.ConferenceEventsCallback']/method[@name='onRejectTimeout' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onRejectTimeout", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnRejectTimeout_Ljava_lang_String_Ljava_lang_String_Handler:Com.VC.Interfaces.IDalnoTixListenerConferenceEventsCallbackInvoker, MivaNex.3.3")]
		void OnRejectTimeout (string p0, string p1);

	}
}
