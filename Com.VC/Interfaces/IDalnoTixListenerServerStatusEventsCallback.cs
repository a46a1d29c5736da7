#pragma warning disable 1591

using Android.Runtime;

namespace Com.VC.Interfaces {
	/// <summary>
	/// Binds this interface to the nested Java type DalnoTixListener$ServerStatusEventsCallback,
	/// with the invoker class bridging Java calls into managed code.
	/// </summary>
	[Register ("com/vc/interfaces/DalnoTixListener$ServerStatusEventsCallback", "", "Com.VC.Interfaces.IDalnoTixListenerServerStatusEventsCallbackInvoker")]
	public interface IDalnoTixListenerServerStatusEventsCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		
		[Register ("onServerStateChanged", "()V", "GetOnServerStateChangedHandler:Com.VC.Interfaces.IDalnoTixListenerServerStatusEventsCallbackInvoker, MivaNex.3.3")]
		void OnServerStateChanged ();
		
		/// <summary>
		/// The JNI signature (ZLjava/lang/String;I)V must match the parameter list: boolean,
		/// String, int, returning void.
		/// </summary>
		[Register ("onServerStatus", "(ZLjava/lang/String;I)V", "GetOnServerStatus_ZLjava_lang_String_IHandler:Com.VC.Interfaces.IDalnoTixListenerServerStatusEventsCallbackInvoker, MivaNex.3.3")]
		void OnServerStatus (bool p0, string p1, int p2);
		
	}

}
