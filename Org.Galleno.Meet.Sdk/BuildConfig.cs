/*
 * Mirrors the Java class org/galleno/meet/sdk/BuildConfig. Its build settings appear as C#
 * constants, each tied by Register to the Java static field of the same name. The rest of the
 * class is the peer table and the constructors needed to wrap or create a Java instance.
 */
using System;
using Android.Runtime;

namespace Org.Galleno.Meet.Sdk {
	[global::Android.Runtime.Register ("org/galleno/meet/sdk/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object {

		/// <summary>
		/// Because these are const, their values are compiled into every C# caller. Callers
		/// therefore see the values from this build, not from the Java library loaded at run time,
		/// and must be rebuilt after a change.
		/// </summary>
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = "org.galleno.meet.sdk";

		[Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		[Register ("DEBUG")]
		public const bool Debug = false;

		[Register ("FLAVOR")]
		public const string Flavor = "";

		[Register ("LIBRE_BUILD")]
		public const bool LibreBuild = false;

		[Register ("VERSION_CODE")]
		public const int VersionCode = -1;

		[Register ("VERSION_NAME")]
		public const string VersionName = "";

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/galleno/meet/sdk/BuildConfig", typeof (BuildConfig));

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

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			// A subclass peer that Java already created keeps its handle, and no second Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			// The no-argument constructor passes null for the argument array. The handle is
			// attached before FinishCreateInstance runs the Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
