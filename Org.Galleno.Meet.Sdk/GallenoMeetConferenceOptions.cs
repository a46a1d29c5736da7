/*
 * Wraps a Java conference-options object and its nested Java builder so managed code can read and
 * set them over JNI. Managed code creates a Builder, chains setters that each call the matching
 * Java method and wrap the builder it returns, then calls Build to get a
 * GallenoMeetConferenceOptions whose read-only properties each call a Java getter. Each virtual
 * member also has a cached delegate and an n_ method, so Java can call into a managed subclass
 * that overrides it. Each class keeps its JNI class and method lookups in one static _members
 * table. The options class also exposes the Android Parcelable members DescribeContents,
 * WriteToParcel and the static Creator.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.OS;
using Java.Interop;
using Java.Lang;
using Java.Net;
using Org.Galleno.Meet.Sdk;

namespace Org.Galleno.Meet.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions']"
	[global::Android.Runtime.Register("org/galleno/meet/sdk/GallenoMeetConferenceOptions", DoNotGenerateAcw=true)]
	public class GallenoMeetConferenceOptions : Java.Lang.Object, global::Android.OS.IParcelable
	{
		/// <summary>
		/// Per-class JNI lookup table. Every call below passes it an id of the form name.signature,
		/// which it resolves against the Java class named here. The managed type given with it lets
		/// the InvokeVirtual calls tell a managed subclass from this class; for a subclass,
		/// Java.Interop calls the Java method non-virtually, so an override that calls base does
		/// not loop back into itself.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/galleno/meet/sdk/GallenoMeetConferenceOptions", typeof (GallenoMeetConferenceOptions));

		/// <summary>
		/// Delegate for the path where Java calls getAudioMuted into managed code; stays null until
		/// the handler is first requested, then is reused.
		/// </summary>
		static Delegate cb_getAudioMuted;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on AudioMuted; the runtime looks
		/// it up by that name when it binds Java's getAudioMuted to a managed subclass that
		/// overrides the property.
		/// </summary>
		static Delegate GetGetAudioMutedHandler ()
		{
			// Built once and cached. JNINativeWrapper.CreateDelegate wraps n_GetAudioMuted in the
			// runtime's handling for calls arriving from Java, so a managed exception does not
			// cross straight into the JVM.
			if (cb_getAudioMuted == null)
				cb_getAudioMuted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAudioMuted);
			return cb_getAudioMuted;
		}

		/// <summary>
		/// Entry point when Java calls getAudioMuted on an object whose managed peer overrides
		/// AudioMuted; jnienv is the calling thread's JNI environment and native__this the Java
		/// object.
		/// </summary>
		static bool n_GetAudioMuted (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the JNI caller; the lookup finds the
			// existing managed peer and does not take ownership of the handle.
			global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a managed override runs; the bool goes back to Java
			// unchanged.
			return __this.AudioMuted;
		}
#pragma warning restore 0169
		/// <summary>
		/// Reads the flag from the Java object on every access; nothing is cached on the managed
		/// side, so a value changed in Java shows up on the next read.
		/// </summary>
		public virtual unsafe bool AudioMuted {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions']/method[@name='getAudioMuted' and count(parameter)=0]"
			[global::Android.Runtime.Register("getAudioMuted", "()Z", "GetGetAudioMutedHandler")]
			get {
				// Method name and JNI signature joined by a dot; ()Z means no arguments and a
				// boolean result, and _members uses the whole id to find the Java method.
				const string __id = "getAudioMuted.()Z";
				// The finally block is empty because a parameterless boolean call creates no
				// references that would need releasing.
				try {
					// A null argument pointer matches the zero-parameter signature.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy delegate cache as cb_getAudioMuted, here for Java's getAudioOnly.
		/// </summary>
		static Delegate cb_getAudioOnly;
#pragma warning disable 0169
		static Delegate GetGetAudioOnlyHandler ()
		{
			if (cb_getAudioOnly == null)
				cb_getAudioOnly = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAudioOnly);
			return cb_getAudioOnly;
		}

		/// <summary>
		/// Java-to-managed entry for getAudioOnly; resolves the managed peer without owning its
		/// reference and returns its AudioOnly value, which may come from an override.
		/// </summary>
		static bool n_GetAudioOnly (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AudioOnly;
		}
#pragma warning restore 0169
		/// <summary>
		/// Boolean getter over Java's getAudioOnly, called virtually through _members with no
		/// arguments; each read crosses JNI.
		/// </summary>
		public virtual unsafe bool AudioOnly {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions']/method[@name='getAudioOnly' and count(parameter)=0]"
			[global::Android.Runtime.Register("getAudioOnly", "()Z", "GetGetAudioOnlyHandler")]
			get {
				const string __id = "getAudioOnly.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazy delegate cache for the getColorScheme connector below.
		/// </summary>
		static Delegate cb_getColorScheme;
#pragma warning disable 0169
		static Delegate GetGetColorSchemeHandler ()
		{
			if (cb_getColorScheme == null)
				cb_getColorScheme = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetColorScheme);
			return cb_getColorScheme;
		}

		/// <summary>
		/// Java-to-managed entry for getColorScheme, used only when a managed subclass overrides
		/// ColorScheme.
		/// </summary>
		static IntPtr n_GetColorScheme (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands the managed Bundle back as a new local reference for Java to
			// own; a null Bundle becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.ColorScheme);
		}
#pragma warning restore 0169
		/// <summary>
		/// Exposes the Java Bundle held by the options as an Android.OS.Bundle wrapper, fetched
		/// from Java on each read.
		/// </summary>
		public virtual unsafe global::Android.OS.Bundle ColorScheme {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions']/method[@name='getColorScheme' and count(parameter)=0]"
			[global::Android.Runtime.Register("getColorScheme", "()Landroid/os/Bundle;", "GetGetColorSchemeHandler")]
			get {
				// ()Landroid/os/Bundle; declares no arguments and a Bundle result, which is why
				// the object form of the invoke call is used.
				const string __id = "getColorScheme.()Landroid/os/Bundle;";
				try {
					// The call returns a JniObjectReference holding a local reference to the Java
					// result.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef gives that local reference to GetObject, which takes
					// ownership of it while building the wrapper; a null Java result gives a null
					// Bundle.
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazy delegate cache for the getFeatureFlags connector.
		/// </summary>
		static Delegate cb_getFeatureFlags;
#pragma warning disable 0169
		static Delegate GetGetFeatureFlagsHandler ()
		{
			if (cb_getFeatureFlags == null)
				cb_getFeatureFlags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFeatureFlags);
			return cb_getFeatureFlags;
		}

		/// <summary>
		/// Returns the FeatureFlags Bundle from a managed override to Java as a fresh local
		/// reference.
		/// </summary>
		static IntPtr n_GetFeatureFlags (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FeatureFlags);
		}
#pragma warning restore 0169
		/// <summary>
		/// Feature flags are read back as one Java Bundle, fetched from Java each time the property
		/// is read.
		/// </summary>
		public virtual unsafe global::Android.OS.Bundle FeatureFlags {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions']/method[@name='getFeatureFlags' and count(parameter)=0]"
			[global::Android.Runtime.Register("getFeatureFlags", "()Landroid/os/Bundle;", "GetGetFeatureFlagsHandler")]
			get {
				const string __id = "getFeatureFlags.()Landroid/os/Bundle;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the result under TransferLocalRef, so repeated reads do not pile up
					// local references.
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazy delegate cache for the getRoom connector.
		/// </summary>
		static Delegate cb_getRoom;
#pragma warning disable 0169
		static Delegate GetGetRoomHandler ()
		{
			if (cb_getRoom == null)
				cb_getRoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRoom);
			return cb_getRoom;
		}

		/// <summary>
		/// Java-to-managed entry for getRoom; the managed string must be turned back into a Java
		/// string before returning.
		/// </summary>
		static IntPtr n_GetRoom (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a Java string from the managed Room for Java to receive; a null
			// Room is sent as a null reference.
			return JNIEnv.NewString (__this.Room);
		}
#pragma warning restore 0169
		/// <summary>
		/// Room is read through Java's getRoom and converted to a managed string on each access.
		/// </summary>
		public virtual unsafe string Room {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions']/method[@name='getRoom' and count(parameter)=0]"
			[global::Android.Runtime.Register("getRoom", "()Ljava/lang/String;", "GetGetRoomHandler")]
			get {
				// ()Ljava/lang/String; means no arguments and a java.lang.String result.
				const string __id = "getRoom.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a managed string and, under
					// TransferLocalRef, deletes the local reference afterwards; a null Java string
					// yields null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazy delegate cache for the getServerURL connector.
		/// </summary>
		static Delegate cb_getServerURL;
#pragma warning disable 0169
		static Delegate GetGetServerURLHandler ()
		{
			if (cb_getServerURL == null)
				cb_getServerURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServerURL);
			return cb_getServerURL;
		}

		/// <summary>
		/// Java-to-managed entry for getServerURL; returns the override's URL wrapper to Java as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetServerURL (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ServerURL);
		}
#pragma warning restore 0169
		/// <summary>
		/// The server address comes back as a Java.Net.URL wrapper, not as a string or System.Uri;
		/// callers convert it themselves if they need another form.
		/// </summary>
		public virtual unsafe global::Java.Net.URL ServerURL {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions']/method[@name='getServerURL' and count(parameter)=0]"
			[global::Android.Runtime.Register("getServerURL", "()Ljava/net/URL;", "GetGetServerURLHandler")]
			get {
				// ()Ljava/net/URL; declares no arguments and a java.net.URL result.
				const string __id = "getServerURL.()Ljava/net/URL;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same ownership transfer as the Bundle getters, here wrapping a java.net.URL;
					// null stays null.
					return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazy delegate cache for the getSubject connector.
		/// </summary>
		static Delegate cb_getSubject;
#pragma warning disable 0169
		static Delegate GetGetSubjectHandler ()
		{
			if (cb_getSubject == null)
				cb_getSubject = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubject);
			return cb_getSubject;
		}

		/// <summary>
		/// Java-to-managed entry for getSubject, converting the managed string to a new Java string
		/// on return.
		/// </summary>
		static IntPtr n_GetSubject (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Subject);
		}
#pragma warning restore 0169
		/// <summary>
		/// String getter over Java's getSubject; like Room, a fresh managed copy is made on every
		/// read.
		/// </summary>
		public virtual unsafe string Subject {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions']/method[@name='getSubject' and count(parameter)=0]"
			[global::Android.Runtime.Register("getSubject", "()Ljava/lang/String;", "GetGetSubjectHandler")]
			get {
				const string __id = "getSubject.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the Java string and releases the local reference; null passes through
					// as null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazy delegate cache for the getToken connector.
		/// </summary>
		static Delegate cb_getToken;
#pragma warning disable 0169
		static Delegate GetGetTokenHandler ()
		{
			if (cb_getToken == null)
				cb_getToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToken);
			return cb_getToken;
		}

		/// <summary>
		/// Java-to-managed entry for getToken; a null Token reaches Java as a null reference.
		/// </summary>
		static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Token);
		}
#pragma warning restore 0169
		/// <summary>
		/// String getter over Java's getToken, read through JNI on each access.
		/// </summary>
		public virtual unsafe string Token {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions']/method[@name='getToken' and count(parameter)=0]"
			[global::Android.Runtime.Register("getToken", "()Ljava/lang/String;", "GetGetTokenHandler")]
			get {
				const string __id = "getToken.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same string conversion as Room and Subject: copy, then delete the local
					// reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazy delegate cache for the getUserInfo connector.
		/// </summary>
		static Delegate cb_getUserInfo;
#pragma warning disable 0169
		static Delegate GetGetUserInfoHandler ()
		{
			if (cb_getUserInfo == null)
				cb_getUserInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserInfo);
			return cb_getUserInfo;
		}

		/// <summary>
		/// Java-to-managed entry for getUserInfo, used when a managed subclass overrides UserInfo.
		/// </summary>
		static IntPtr n_GetUserInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null UserInfo becomes a null Java reference; otherwise Java receives a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.UserInfo);
		}
#pragma warning restore 0169
		/// <summary>
		/// The returned GallenoMeetUserInfo is wrapped through GetObject, just as the Bundles above
		/// are.
		/// </summary>
		public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetUserInfo UserInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions']/method[@name='getUserInfo' and count(parameter)=0]"
			[global::Android.Runtime.Register("getUserInfo", "()Lorg/galleno/meet/sdk/GallenoMeetUserInfo;", "GetGetUserInfoHandler")]
			get {
				// Signature ()Lorg/galleno/meet/sdk/GallenoMeetUserInfo; declares no arguments and
				// returns the SDK's user-info class.
				const string __id = "getUserInfo.()Lorg/galleno/meet/sdk/GallenoMeetUserInfo;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetUserInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazy delegate cache for the getVideoMuted connector.
		/// </summary>
		static Delegate cb_getVideoMuted;
#pragma warning disable 0169
		static Delegate GetGetVideoMutedHandler ()
		{
			if (cb_getVideoMuted == null)
				cb_getVideoMuted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetVideoMuted);
			return cb_getVideoMuted;
		}

		/// <summary>
		/// Java-to-managed entry for getVideoMuted, returning the override's bool unchanged.
		/// </summary>
		static bool n_GetVideoMuted (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VideoMuted;
		}
#pragma warning restore 0169
		/// <summary>
		/// Boolean getter over Java's getVideoMuted, the video counterpart of AudioMuted; read
		/// through JNI on each access.
		/// </summary>
		public virtual unsafe bool VideoMuted {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions']/method[@name='getVideoMuted' and count(parameter)=0]"
			[global::Android.Runtime.Register("getVideoMuted", "()Z", "GetGetVideoMutedHandler")]
			get {
				// ()Z again: no arguments, boolean result, so the Boolean invoke form is used.
				const string __id = "getVideoMuted.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Handle of the Java class reference held by _members; internal, so it is visible only
		/// inside this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the Java.Lang.Object base route its own JNI calls through this class's lookup table
		/// instead of the base class's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this wrapper stands for, which it uses when choosing between virtual and non-virtual
		/// Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference. The class declares no public constructor, so managed code obtains options
		/// from Builder.Build or from Java.
		/// </summary>
		protected GallenoMeetConferenceOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds to the Java static field CREATOR, which the Android Parcelable contract uses to
		/// recreate objects from a Parcel.
		/// </summary>
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// Reads the static field on every access, using its name plus type signature, and
				// wraps the returned local reference as an IParcelableCreator, taking ownership of
				// that reference.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lazy delegate cache for the describeContents connector.
		/// </summary>
		static Delegate cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Java-to-managed entry for describeContents, returning the managed override's int.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions']/method[@name='describeContents' and count(parameter)=0]"
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Lazy delegate cache for the writeToParcel connector; its delegate type is an Action
		/// because the Java method returns void.
		/// </summary>
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Java-to-managed entry for writeToParcel: wraps the destination Parcel without taking its
		/// reference, converts the flags, then calls the virtual method.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			// The plain cast keeps every bit of the int, so flag values not named in
			// ParcelableWriteFlags still reach the override.
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			// (Landroid/os/Parcel;I)V means a Parcel and an int argument and no result.
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				// Two argument slots on the stack, in signature order: the Parcel handle, then the
				// flags.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Parcel is passed as a null Java reference rather than dereferenced; the
				// cast to Java.Lang.Object reaches the Handle property.
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				// Flags go back to their int form, reversing the cast done in the connector.
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed Parcel wrapper reachable until the Java call returns, since
				// the argument array holds only its raw handle and the collector could otherwise
				// finalize the wrapper and release that reference mid-call.
				GC.KeepAlive (dest);
			}
		}

		/// <summary>
		/// Nested wrapper over the Java inner class GallenoMeetConferenceOptions$Builder; unlike
		/// the options class it has a public constructor, so managed code starts here.
		/// </summary>
		[Register ("org/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder", DoNotGenerateAcw=true)]
		public class Builder : Java.Lang.Object
		{
			/// <summary>
			/// The Builder's own lookup table, separate from the outer _members and keyed to the
			/// $Builder Java class, so its ids resolve against the inner class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder", typeof (Builder));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/constructor[@name='GallenoMeetConferenceOptions.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base constructor stored a zero handle; a non-zero handle here means a Java
				// object is already bound to this instance, so the constructor returns without
				// creating another.
				if (Handle != IntPtr.Zero)
					return;

				// ()V is the no-argument Java constructor.
				const string __id = "()V";
				try {
					// Passes GetType() rather than typeof(Builder), so a managed subclass is
					// created as an instance of its own Java class instead of a plain Builder.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
					// Binds the new Java object to this wrapper and takes over the local
					// reference.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes construction of the Java object bound above; it must follow
					// SetHandle because it works on this wrapper's handle.
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Lazy delegate cache for the build connector.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Java-to-managed entry for build, used when a managed subclass overrides Build.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The options object from the managed method goes back to Java as a new local
				// reference, or as null if Build returned null.
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions;", "GetBuildHandler")]
			public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions Build ()
			{
				// The options object that results is wrapped through the activation constructor of
				// GallenoMeetConferenceOptions.
				const string __id = "build.()Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions;";
				try {
					// Nothing is cached on the managed Builder, so every Build call crosses JNI
					// and wraps whatever Java returns.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Lazy delegate cache for the setAudioMuted connector; its delegate type takes a bool
			/// and returns a handle.
			/// </summary>
			static Delegate cb_setAudioMuted_Z;
#pragma warning disable 0169
			static Delegate GetSetAudioMuted_ZHandler ()
			{
				if (cb_setAudioMuted_Z == null)
					cb_setAudioMuted_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetAudioMuted_Z);
				return cb_setAudioMuted_Z;
			}

			/// <summary>
			/// Java-to-managed entry for setAudioMuted; the JNI boolean arrives already as a
			/// managed bool.
			/// </summary>
			static IntPtr n_SetAudioMuted_Z (IntPtr jnienv, IntPtr native__this, bool muted)
			{
				global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Whatever builder the managed method returns, Java receives a new local reference
				// to it, so chaining also works when Java calls an override.
				return JNIEnv.ToLocalJniHandle (__this.SetAudioMuted (muted));
			}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/method[@name='setAudioMuted' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setAudioMuted", "(Z)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;", "GetSetAudioMuted_ZHandler")]
			public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder SetAudioMuted (bool muted)
			{
				// (Z)L...$Builder; means one boolean argument and a Builder result.
				const string __id = "setAudioMuted.(Z)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;";
				try {
					// One stackalloc slot holds the argument; stack memory needs no release, which
					// is why the finally is empty.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (muted);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The returned Java builder is mapped to a managed Builder; when it is the
					// same Java object as this one, GetObject finds the existing wrapper, so a
					// chain like new Builder().SetAudioMuted(true).SetVideoMuted(false) keeps
					// working on one Java builder.
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Lazy delegate cache for the setAudioOnly connector.
			/// </summary>
			static Delegate cb_setAudioOnly_Z;
#pragma warning disable 0169
			static Delegate GetSetAudioOnly_ZHandler ()
			{
				if (cb_setAudioOnly_Z == null)
					cb_setAudioOnly_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetAudioOnly_Z);
				return cb_setAudioOnly_Z;
			}

			/// <summary>
			/// Java-to-managed entry for setAudioOnly, passing the bool to the virtual setter and
			/// returning its builder to Java.
			/// </summary>
			static IntPtr n_SetAudioOnly_Z (IntPtr jnienv, IntPtr native__this, bool audioOnly)
			{
				global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetAudioOnly (audioOnly));
			}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/method[@name='setAudioOnly' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setAudioOnly", "(Z)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;", "GetSetAudioOnly_ZHandler")]
			public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder SetAudioOnly (bool audioOnly)
			{
				// Same shape as setAudioMuted: one boolean argument, Builder result.
				const string __id = "setAudioOnly.(Z)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (audioOnly);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the builder Java returns, taking over its local reference.
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Lazy delegate cache for the setColorScheme connector.
			/// </summary>
			static Delegate cb_setColorScheme_Landroid_os_Bundle_;
#pragma warning disable 0169
			static Delegate GetSetColorScheme_Landroid_os_Bundle_Handler ()
			{
				if (cb_setColorScheme_Landroid_os_Bundle_ == null)
					cb_setColorScheme_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetColorScheme_Landroid_os_Bundle_);
				return cb_setColorScheme_Landroid_os_Bundle_;
			}

			/// <summary>
			/// Wraps the incoming Bundle without taking over Java's reference, then calls the
			/// virtual setter.
			/// </summary>
			static IntPtr n_SetColorScheme_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_colorScheme)
			{
				global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.OS.Bundle colorScheme = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_colorScheme, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetColorScheme (colorScheme));
			}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/method[@name='setColorScheme' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
			[global::Android.Runtime.Register ("setColorScheme", "(Landroid/os/Bundle;)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;", "GetSetColorScheme_Landroid_os_Bundle_Handler")]
			public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder SetColorScheme (global::Android.OS.Bundle colorScheme)
			{
				// (Landroid/os/Bundle;) selects the single-Bundle setColorScheme on the Java
				// builder.
				const string __id = "setColorScheme.(Landroid/os/Bundle;)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Bundle is sent as a null Java reference; whether null is accepted is
					// up to the Java method.
					__args [0] = new JniArgumentValue ((colorScheme == null) ? IntPtr.Zero : ((global::Java.Lang.Object) colorScheme).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Bundle wrapper alive until setColorScheme returns, since the
					// argument array holds only its raw handle.
					GC.KeepAlive (colorScheme);
				}
			}

			/// <summary>
			/// Lazy delegate cache for the boolean setFeatureFlag connector; the name carries the
			/// signature because three overloads share the Java name.
			/// </summary>
			static Delegate cb_setFeatureFlag_Ljava_lang_String_Z;
#pragma warning disable 0169
			static Delegate GetSetFeatureFlag_Ljava_lang_String_ZHandler ()
			{
				if (cb_setFeatureFlag_Ljava_lang_String_Z == null)
					cb_setFeatureFlag_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_SetFeatureFlag_Ljava_lang_String_Z);
				return cb_setFeatureFlag_Ljava_lang_String_Z;
			}

			/// <summary>
			/// Java-to-managed entry for the boolean overload; the flag name is copied without
			/// deleting the caller's reference.
			/// </summary>
			static IntPtr n_SetFeatureFlag_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_flag, bool value)
			{
				global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string flag = JNIEnv.GetString (native_flag, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFeatureFlag (flag, value));
			}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/method[@name='setFeatureFlag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
			[global::Android.Runtime.Register ("setFeatureFlag", "(Ljava/lang/String;Z)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;", "GetSetFeatureFlag_Ljava_lang_String_ZHandler")]
			public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder SetFeatureFlag (string flag, bool value)
			{
				// Three Java overloads of setFeatureFlag share one name, and the JNI signature in
				// each id (here String plus boolean Z) selects the right one. C# overload
				// resolution picks the wrapper: SetFeatureFlag(name, true) lands here and
				// SetFeatureFlag(name, 3) in the int version.
				const string __id = "setFeatureFlag.(Ljava/lang/String;Z)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;";
				// The flag's Java string is created before the try, so the finally always has a
				// value to delete; a null flag is sent as a null reference.
				IntPtr native_flag = JNIEnv.NewString (flag);
				try {
					// Two slots in signature order: the flag string, then the boolean value.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_flag);
					__args [1] = new JniArgumentValue (value);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the local reference made for the flag whether the call succeeds or
					// throws, so repeated calls in a loop do not fill the JNI local reference
					// table.
					JNIEnv.DeleteLocalRef (native_flag);
				}
			}

			/// <summary>
			/// Lazy delegate cache for the int setFeatureFlag connector.
			/// </summary>
			static Delegate cb_setFeatureFlag_Ljava_lang_String_I;
#pragma warning disable 0169
			static Delegate GetSetFeatureFlag_Ljava_lang_String_IHandler ()
			{
				if (cb_setFeatureFlag_Ljava_lang_String_I == null)
					cb_setFeatureFlag_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetFeatureFlag_Ljava_lang_String_I);
				return cb_setFeatureFlag_Ljava_lang_String_I;
			}

			/// <summary>
			/// Java-to-managed entry for the int overload; the JNI int arrives as a managed int.
			/// </summary>
			static IntPtr n_SetFeatureFlag_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_flag, int value)
			{
				global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string flag = JNIEnv.GetString (native_flag, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFeatureFlag (flag, value));
			}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/method[@name='setFeatureFlag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
			[global::Android.Runtime.Register ("setFeatureFlag", "(Ljava/lang/String;I)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;", "GetSetFeatureFlag_Ljava_lang_String_IHandler")]
			public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder SetFeatureFlag (string flag, int value)
			{
				const string __id = "setFeatureFlag.(Ljava/lang/String;I)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;";
				IntPtr native_flag = JNIEnv.NewString (flag);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_flag);
					__args [1] = new JniArgumentValue (value);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the flag's local reference, as in the boolean overload.
					JNIEnv.DeleteLocalRef (native_flag);
				}
			}

			/// <summary>
			/// Lazy delegate cache for the string-valued setFeatureFlag connector.
			/// </summary>
			static Delegate cb_setFeatureFlag_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetFeatureFlag_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_setFeatureFlag_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_setFeatureFlag_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFeatureFlag_Ljava_lang_String_Ljava_lang_String_);
				return cb_setFeatureFlag_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry for the string overload; both strings are copied from
			/// references the Java caller keeps.
			/// </summary>
			static IntPtr n_SetFeatureFlag_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_flag, IntPtr native_value)
			{
				global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string flag = JNIEnv.GetString (native_flag, JniHandleOwnership.DoNotTransfer);
				string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFeatureFlag (flag, value));
			}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/method[@name='setFeatureFlag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setFeatureFlag", "(Ljava/lang/String;Ljava/lang/String;)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;", "GetSetFeatureFlag_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder SetFeatureFlag (string flag, string value)
			{
				// Two String parameters in the signature; a null literal for value compiles to
				// this overload, because bool and int cannot hold null.
				const string __id = "setFeatureFlag.(Ljava/lang/String;Ljava/lang/String;)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;";
				IntPtr native_flag = JNIEnv.NewString (flag);
				// Both local references are created before the try and released together in the
				// finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_flag);
					__args [1] = new JniArgumentValue (native_value);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_flag);
					// Deleted in the same finally as the flag, so neither local reference outlives
					// the call.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Lazy delegate cache for the setRoom connector.
			/// </summary>
			static Delegate cb_setRoom_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetRoom_Ljava_lang_String_Handler ()
			{
				if (cb_setRoom_Ljava_lang_String_ == null)
					cb_setRoom_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRoom_Ljava_lang_String_);
				return cb_setRoom_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry for setRoom; copies the room name before calling the virtual
			/// setter.
			/// </summary>
			static IntPtr n_SetRoom_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_room)
			{
				global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string room = JNIEnv.GetString (native_room, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetRoom (room));
			}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/method[@name='setRoom' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setRoom", "(Ljava/lang/String;)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;", "GetSetRoom_Ljava_lang_String_Handler")]
			public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder SetRoom (string room)
			{
				// (Ljava/lang/String;) selects the one-string setRoom on the Java builder.
				const string __id = "setRoom.(Ljava/lang/String;)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;";
				// Creates the Java string outside the try so the finally can always delete it;
				// null becomes a null reference.
				IntPtr native_room = JNIEnv.NewString (room);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_room);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the room string's local reference after the call, on success or
					// failure.
					JNIEnv.DeleteLocalRef (native_room);
				}
			}

			/// <summary>
			/// Lazy delegate cache for the setServerURL connector.
			/// </summary>
			static Delegate cb_setServerURL_Ljava_net_URL_;
#pragma warning disable 0169
			static Delegate GetSetServerURL_Ljava_net_URL_Handler ()
			{
				if (cb_setServerURL_Ljava_net_URL_ == null)
					cb_setServerURL_Ljava_net_URL_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetServerURL_Ljava_net_URL_);
				return cb_setServerURL_Ljava_net_URL_;
			}

			/// <summary>
			/// Java-to-managed entry for setServerURL; wraps the URL without taking over the
			/// caller's reference.
			/// </summary>
			static IntPtr n_SetServerURL_Ljava_net_URL_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
			{
				global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Net.URL url = global::Java.Lang.Object.GetObject<global::Java.Net.URL> (native_url, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetServerURL (url));
			}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/method[@name='setServerURL' and count(parameter)=1 and parameter[1][@type='java.net.URL']]"
			[global::Android.Runtime.Register ("setServerURL", "(Ljava/net/URL;)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;", "GetSetServerURL_Ljava_net_URL_Handler")]
			public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder SetServerURL (global::Java.Net.URL url)
			{
				// Takes a java.net.URL, so managed callers must build a Java.Net.URL first rather
				// than pass a string.
				const string __id = "setServerURL.(Ljava/net/URL;)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null URL is passed as a null Java reference.
					__args [0] = new JniArgumentValue ((url == null) ? IntPtr.Zero : ((global::Java.Lang.Object) url).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the URL wrapper alive for the duration of the Java call, as with the
					// Bundle setter.
					GC.KeepAlive (url);
				}
			}

			/// <summary>
			/// Lazy delegate cache for the setSubject connector.
			/// </summary>
			static Delegate cb_setSubject_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetSubject_Ljava_lang_String_Handler ()
			{
				if (cb_setSubject_Ljava_lang_String_ == null)
					cb_setSubject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSubject_Ljava_lang_String_);
				return cb_setSubject_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry for setSubject; copies the subject string before calling the
			/// virtual setter.
			/// </summary>
			static IntPtr n_SetSubject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subject)
			{
				global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string subject = JNIEnv.GetString (native_subject, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSubject (subject));
			}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/method[@name='setSubject' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setSubject", "(Ljava/lang/String;)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;", "GetSetSubject_Ljava_lang_String_Handler")]
			public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder SetSubject (string subject)
			{
				// One String argument, Builder result.
				const string __id = "setSubject.(Ljava/lang/String;)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;";
				IntPtr native_subject = JNIEnv.NewString (subject);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_subject);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the subject's local reference once the call ends.
					JNIEnv.DeleteLocalRef (native_subject);
				}
			}

			/// <summary>
			/// Lazy delegate cache for the setToken connector.
			/// </summary>
			static Delegate cb_setToken_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetToken_Ljava_lang_String_Handler ()
			{
				if (cb_setToken_Ljava_lang_String_ == null)
					cb_setToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetToken_Ljava_lang_String_);
				return cb_setToken_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry for setToken, copying the token string from Java.
			/// </summary>
			static IntPtr n_SetToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_token)
			{
				global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetToken (token));
			}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/method[@name='setToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setToken", "(Ljava/lang/String;)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;", "GetSetToken_Ljava_lang_String_Handler")]
			public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder SetToken (string token)
			{
				// One String argument, Builder result, the same shape as setRoom and setSubject.
				const string __id = "setToken.(Ljava/lang/String;)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;";
				// Token string handled like the other string setters: a new local reference, null
				// for a null token.
				IntPtr native_token = JNIEnv.NewString (token);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_token);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the token's local reference after the call.
					JNIEnv.DeleteLocalRef (native_token);
				}
			}

			/// <summary>
			/// Lazy delegate cache for the setUserInfo connector.
			/// </summary>
			static Delegate cb_setUserInfo_Lorg_galleno_meet_sdk_GallenoMeetUserInfo_;
#pragma warning disable 0169
			static Delegate GetSetUserInfo_Lorg_galleno_meet_sdk_GallenoMeetUserInfo_Handler ()
			{
				if (cb_setUserInfo_Lorg_galleno_meet_sdk_GallenoMeetUserInfo_ == null)
					cb_setUserInfo_Lorg_galleno_meet_sdk_GallenoMeetUserInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetUserInfo_Lorg_galleno_meet_sdk_GallenoMeetUserInfo_);
				return cb_setUserInfo_Lorg_galleno_meet_sdk_GallenoMeetUserInfo_;
			}

			/// <summary>
			/// Java-to-managed entry for setUserInfo; wraps the incoming object without taking over
			/// its reference.
			/// </summary>
			static IntPtr n_SetUserInfo_Lorg_galleno_meet_sdk_GallenoMeetUserInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userInfo)
			{
				global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Org.Galleno.Meet.Sdk.GallenoMeetUserInfo userInfo = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetUserInfo> (native_userInfo, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetUserInfo (userInfo));
			}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/method[@name='setUserInfo' and count(parameter)=1 and parameter[1][@type='org.galleno.meet.sdk.GallenoMeetUserInfo']]"
			[global::Android.Runtime.Register ("setUserInfo", "(Lorg/galleno/meet/sdk/GallenoMeetUserInfo;)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;", "GetSetUserInfo_Lorg_galleno_meet_sdk_GallenoMeetUserInfo_Handler")]
			public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder SetUserInfo (global::Org.Galleno.Meet.Sdk.GallenoMeetUserInfo userInfo)
			{
				// Takes the SDK's own user-info class as its one argument.
				const string __id = "setUserInfo.(Lorg/galleno/meet/sdk/GallenoMeetUserInfo;)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// userInfo.Handle is read directly, with no cast; a null user info goes across
					// as a null reference.
					__args [0] = new JniArgumentValue ((userInfo == null) ? IntPtr.Zero : userInfo.Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the user-info wrapper alive until the Java call returns.
					GC.KeepAlive (userInfo);
				}
			}

			/// <summary>
			/// Lazy delegate cache for the setVideoMuted connector.
			/// </summary>
			static Delegate cb_setVideoMuted_Z;
#pragma warning disable 0169
			static Delegate GetSetVideoMuted_ZHandler ()
			{
				if (cb_setVideoMuted_Z == null)
					cb_setVideoMuted_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetVideoMuted_Z);
				return cb_setVideoMuted_Z;
			}

			/// <summary>
			/// Java-to-managed entry for setVideoMuted; passes the bool on and returns the
			/// resulting builder to Java.
			/// </summary>
			static IntPtr n_SetVideoMuted_Z (IntPtr jnienv, IntPtr native__this, bool videoMuted)
			{
				global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetVideoMuted (videoMuted));
			}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/method[@name='setVideoMuted' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setVideoMuted", "(Z)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;", "GetSetVideoMuted_ZHandler")]
			public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder SetVideoMuted (bool videoMuted)
			{
				// One boolean argument, Builder result, matching the VideoMuted getter on the
				// options class.
				const string __id = "setVideoMuted.(Z)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (videoMuted);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Lazy delegate cache for the setWelcomePageEnabled connector.
			/// </summary>
			static Delegate cb_setWelcomePageEnabled_Z;
#pragma warning disable 0169
			static Delegate GetSetWelcomePageEnabled_ZHandler ()
			{
				if (cb_setWelcomePageEnabled_Z == null)
					cb_setWelcomePageEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetWelcomePageEnabled_Z);
				return cb_setWelcomePageEnabled_Z;
			}

			/// <summary>
			/// Java-to-managed entry for setWelcomePageEnabled.
			/// </summary>
			static IntPtr n_SetWelcomePageEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
			{
				global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetWelcomePageEnabled (enabled));
			}
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='GallenoMeetConferenceOptions.Builder']/method[@name='setWelcomePageEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setWelcomePageEnabled", "(Z)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;", "GetSetWelcomePageEnabled_ZHandler")]
			public virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder SetWelcomePageEnabled (bool enabled)
			{
				// Sets the welcome-page flag on the Java builder; the options class has no
				// property for reading this value back from managed code.
				const string __id = "setWelcomePageEnabled.(Z)Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (enabled);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Handle of the Builder's Java class reference from its own _members table, not the
			/// outer class's.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes the base class's JNI calls through the Builder table, so base behaviour
			/// resolves against the $Builder class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Builder counterparts of the outer class's threshold properties, naming the $Builder
			/// Java class and the Builder managed type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java builder, as when a setter's result is mapped back by
			/// GetObject; it calls no Java constructor.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}
	}
}
