/*
 * Declares the managed binding of a nested Java callback interface for user status updates, where
 * Register attributes tie each member to its Java name and JNI signature and the named invoker
 * class routes Java calls to implementations.
 */
#pragma warning disable 1591

using Android.Runtime;

namespace Com.VC.Interfaces {
	/// <summary>
	/// Maps to the nested Java interface DalnoTixListener$UserStatusEventsCallback.
	/// </summary>
	[Register ("com/vc/interfaces/DalnoTixListener$UserStatusEventsCallback", "", "Com.VC.Interfaces.IDalnoTixListenerUserStatusEventsCallbackInvoker")]
	public interface IDalnoTixListenerUserStatusEventsCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		
		/// <summary>
		/// The signature takes a Java String and a com.vc.data.enums.tUserPresStatus and returns
		/// void, matching the managed string and TUserPresStatus parameters.
		/// </summary>
		[Register ("onUserStatusUpdate", "(Ljava/lang/String;Lcom/vc/data/enums/tUserPresStatus;)V", "GetOnUserStatusUpdate_Ljava_lang_String_Lcom_vc_data_enums_tUserPresStatus_Handler:Com.VC.Interfaces.IDalnoTixListenerUserStatusEventsCallbackInvoker, MivaNex.3.3")]
		void OnUserStatusUpdate (string p0, global::Com.VC.Data.Enums.TUserPresStatus p1);
		
	}

}
