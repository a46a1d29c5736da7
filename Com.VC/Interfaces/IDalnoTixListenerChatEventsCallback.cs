using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VC.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='DalnoTixListener.ChatEventsCallback']"
	[Register ("com/vc/interfaces/DalnoTixListener$ChatEventsCallback", "", "Com.VC.Interfaces.IDalnoTixListenerChatEventsCallbackInvoker")]
	public interface IDalnoTixListenerChatEventsCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='DalnoTixListener.ChatEventsCallback']/method[@name='onChatMessageReceived' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("onChatMessageReceived", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnChatMessageReceived_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.VC.Interfaces.IDalnoTixListenerChatEventsCallbackInvoker, MivaNex.3.3")]
		void OnChatMessageReceived (string p0, string p1, string p2, string p3);

	}
}
