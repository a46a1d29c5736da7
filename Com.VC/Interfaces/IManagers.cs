using Android.Runtime;
using Java.Interop;

namespace Com.VC.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='IManagers']"
	[Register ("com/vc/interfaces/IManagers", "", "Com.VC.Interfaces.IManagersInvoker")]
	public interface IManagers : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='IManagers']/method[@name='configureManager' and count(parameter)=0]"
		[Register ("configureManager", "()V", "GetConfigureManagerHandler:Com.VC.Interfaces.IManagersInvoker, MivaNex.3.3")]
		void ConfigureManager ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='IManagers']/method[@name='startManager' and count(parameter)=0]"
		[Register ("startManager", "()V", "GetStartManagerHandler:Com.VC.Interfaces.IManagersInvoker, MivaNex.3.3")]
		void StartManager ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vc.interfaces']/interface[@name='IManagers']/method[@name='stopManager' and count(parameter)=0]"
		[Register ("stopManager", "()V", "GetStopManagerHandler:Com.VC.Interfaces.IManagersInvoker, MivaNex.3.3")]
		void StopManager ();

	}
}
