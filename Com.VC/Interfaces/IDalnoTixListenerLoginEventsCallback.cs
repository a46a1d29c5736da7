using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VC.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='DalnoTixListener.LoginEventsCallback']"
	[Register ("com/vc/interfaces/DalnoTixListener$LoginEventsCallback", "", "Com.VC.Interfaces.IDalnoTixListenerLoginEventsCallbackInvoker")]
	public interface IDalnoTixListenerLoginEventsCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='DalnoTixListener.LoginEventsCallback']/method[@name='onLogin' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[Register ("onLogin", "(ZLjava/lang/String;)V", "GetOnLogin_ZLjava_lang_String_Handler:Com.VC.Interfaces.IDalnoTixListenerLoginEventsCallbackInvoker, MivaNex.3.3")]
		void OnLogin (bool p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='DalnoTixListener.LoginEventsCallback']/method[@name='onLogout' and count(parameter)=0]"
		[Register ("onLogout", "()V", "GetOnLogoutHandler:Com.VC.Interfaces.IDalnoTixListenerLoginEventsCallbackInvoker, MivaNex.3.3")]
		void OnLogout ();

	}
}
