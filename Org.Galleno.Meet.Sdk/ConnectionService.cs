/*
 * Wraps the Java class org/galleno/meet/sdk/ConnectionService, a subclass of Android's telecom
 * ConnectionService, and adds no members of its own. It holds only the peer table and the two
 * constructors needed to wrap an existing Java object or create a new one.
 */
using System;
using Android.Runtime;

namespace Org.Galleno.Meet.Sdk {
	[global::Android.Runtime.Register ("org/galleno/meet/sdk/ConnectionService", DoNotGenerateAcw=true)]
	public partial class ConnectionService : global::Android.Telecom.ConnectionService {

		/// <summary>
		/// Peer table for this Java class. ThresholdClass and ThresholdType report it so virtual
		/// calls from a C# subclass are handled correctly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/galleno/meet/sdk/ConnectionService", typeof (ConnectionService));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ConnectionService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='ConnectionService']/constructor[@name='ConnectionService' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ConnectionService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			// An instance that Java constructed for a C# subclass already has a handle. Only a
			// fresh construction from C# goes on to create the Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The handle must be set between StartCreateInstance and FinishCreateInstance, so Java
			// callbacks during construction reach this wrapper.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
