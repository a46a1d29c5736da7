/*
 * Exposes a Java activity class to managed code through JNI, so a managed subclass can call its
 * methods and override the overridable ones. Managed calls go through the virtual wrappers, which
 * look up each Java method by name and signature in the shared _members table and invoke it. Calls
 * from Java enter through the static n_ methods, which find the managed object for the incoming
 * handle, convert the arguments and dispatch to the virtual member, so an override runs. Each
 * handler getter builds its callback delegate on first use and caches it in a static field. Local
 * JNI references made for arguments are deleted in finally blocks, and managed arguments are kept
 * alive until the Java call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Galleno.Meet.Sdk {
	/// <summary>
	/// <para>The base Activity for ValsaTor. To integrate the SDK into an app, applications must subclass this Activity and define their own intent filter to note which link the activity responds to.</para>
	/// <para><para>public class YourActivity extends GallenoMeetActivity {
	/// }
	/// </para></para>
	/// </summary>
	/// <java-name>
	/// org/galleno/meet/sdk/GallenoMeetActivity
	/// </java-name>
	[global::Android.Runtime.Register ("org/galleno/meet/sdk/GallenoMeetActivity", DoNotGenerateAcw=true)]
	public class GallenoMeetActivity : global::AndroidX.Fragment.App.FragmentActivity, global::AndroidX.Core.App.ActivityCompat.IOnRequestPermissionsResultCallback, global::Com.Facebook.React.Modules.Core.IPermissionAwareActivity, global::Org.Galleno.Meet.Sdk.IGallenoMeetActivityInterface, global::Org.Galleno.Meet.Sdk.IGallenoMeetViewListener {
		/// <summary>
		/// The class's one table of JNI members, keyed by the Java class name. Every method lookup,
		/// instance or static invocation and static field read here goes through it. The managed
		/// type given here lets the runtime map Java instances of this class back to this wrapper
		/// type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =new XAPeerMembers ("org/galleno/meet/sdk/GallenoMeetActivity", typeof (global::Org.Galleno.Meet.Sdk.GallenoMeetActivity));
		/// <summary>
		/// Raw JNI class handle. It is read from the same peer table as ThresholdClass, so the two
		/// always refer to the same Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own table makes inherited binding code resolve members against
		/// this Java class rather than against FragmentActivity's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle the runtime uses as this binding's boundary when it decides how to
		/// dispatch calls for managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass. It is taken from the same table, so the two
		/// stay paired.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the incoming reference or leaves it with the caller.
		/// </summary>
		protected GallenoMeetActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// TAG
		/// </java-name>
		[global::Android.Runtime.Register ("TAG")]
		protected static string Tag {
			// The value is not cached, so each read goes back to the Java static field.
			get {
				// The field lookup key carries the field's JNI type after the dot. The local
				// reference it returns is handed to GetString with TransferLocalRef, so it is
				// released once the string has been converted.
				return global::Android.Runtime.JNIEnv.GetString (_members.StaticFields.GetObjectValue ("TAG.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe GallenoMeetActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the no-argument Java constructor. It is also the key used to find
			// it in the member table.
			const string __id = "()V";

			// A non-zero handle means a Java object is already attached to this wrapper. Creating
			// a second Java instance is then skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creation runs in two phases. StartCreateInstance allocates a Java object for this
			// object's runtime type, so a managed subclass gets its own Java class. SetHandle
			// binds that object to this wrapper. FinishCreateInstance then runs the Java
			// constructor.
			try {
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The handle has to be set before FinishCreateInstance, because that call runs
				// against this wrapper's Java object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for getGallenoView. It stays null until the runtime asks for the handler
		/// named in the property's Register attribute.
		/// </summary>
		static Delegate cb_getGallenoView;
#pragma warning disable 0169
		/// <summary>
		/// Reached through the handler name in the Register attribute on GallenoView. After the
		/// first call the cached delegate is reused rather than rewrapped.
		/// </summary>
		static Delegate GetGetGallenoViewHandler ()
		{
			if (cb_getGallenoView == null)
				cb_getGallenoView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGallenoView);
			return cb_getGallenoView;
		}

		/// <summary>
		/// Entry point when Java calls getGallenoView. It runs the managed property, which may be
		/// overridden, and returns its result to Java.
		/// </summary>
		static IntPtr n_GetGallenoView (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference owned by the JNI call frame. The wrapper
			// only looks up the managed peer for it.
			global::Org.Galleno.Meet.Sdk.GallenoMeetActivity __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java caller receives a new local reference to the view returned by the managed
			// property.
			return JNIEnv.ToLocalJniHandle (__this.GallenoView);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getGallenoView
		/// </java-name>
		[global::Android.Runtime.Register ("getGallenoView", "()Lorg/galleno/meet/sdk/GallenoMeetView;", "GetGetGallenoViewHandler")]
		protected virtual unsafe global::Org.Galleno.Meet.Sdk.GallenoMeetView GallenoView {
			// Calls the Java getter virtually. GetObject takes ownership of the returned local
			// reference while it wraps it as a view object.
			get {
				const string __id = "getGallenoView.()Lorg/galleno/meet/sdk/GallenoMeetView;";
				try {
					return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetView> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback for extraInitialize. It is filled on the first request for its handler.
		/// </summary>
		static Delegate cb_extraInitialize;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-managed bridge for ExtraInitialize on first use. Later calls return
		/// the same delegate.
		/// </summary>
		static Delegate GetExtraInitializeHandler ()
		{
			if (cb_extraInitialize == null)
				cb_extraInitialize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ExtraInitialize);
			return cb_extraInitialize;
		}

		/// <summary>
		/// Lets Java reach a managed override of ExtraInitialize. The boolean it returns goes back
		/// to the Java caller unchanged.
		/// </summary>
		static bool n_ExtraInitialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetActivity __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ExtraInitialize ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Method called from GallenoMeetLifecycle#onCreate to do extra setup. For instance, checks if the current version is supported.</para>
		/// </summary>
		/// <returns>
		/// <para>True if the setup finishes successfully, or false if something fails.</para>
		/// </returns>
		/// <java-name>
		/// extraInitialize
		/// </java-name>
		[global::Android.Runtime.Register ("extraInitialize", "()Z", "GetExtraInitializeHandler")]
		protected virtual unsafe bool ExtraInitialize ()
		{
			// The JNI signature "()Z" marks a method with no arguments that returns a Java
			// boolean.
			const string __id = "extraInitialize.()Z";
			try {
				// The Java method's boolean comes straight back, so a false result from the Java
				// setup reaches the managed caller as false.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for initialize, created on first request.
		/// </summary>
		static Delegate cb_initialize;
#pragma warning disable 0169
		/// <summary>
		/// Returns the bridge delegate for Initialize, creating it only when the cache is still
		/// null.
		/// </summary>
		static Delegate GetInitializeHandler ()
		{
			if (cb_initialize == null)
				cb_initialize = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Initialize);
			return cb_initialize;
		}

		/// <summary>
		/// Java-side calls to initialize arrive here and run the managed Initialize, so a subclass
		/// override takes effect.
		/// </summary>
		static void n_Initialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetActivity __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Initialize ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Initializes the ValsaTor.</para>
		/// </summary>
		/// <java-name>
		/// initialize
		/// </java-name>
		[global::Android.Runtime.Register ("initialize", "()V", "GetInitializeHandler")]
		protected virtual unsafe void Initialize ()
		{
			// No arguments are passed, so the argument pointer given to the invoke call is null.
			const string __id = "initialize.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for the string overload of join.
		/// </summary>
		static Delegate cb_join_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate for the Join(string) callback. It is created once and then reused.
		/// </summary>
		static Delegate GetJoin_Ljava_lang_String_Handler ()
		{
			if (cb_join_Ljava_lang_String_ == null)
				cb_join_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Join_Ljava_lang_String_);
			return cb_join_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument to a managed string before dispatching to
		/// Join(string).
		/// </summary>
		static void n_Join_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetActivity __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the string reference with the JNI call frame. Only its
			// characters are read.
			string url = global::Android.Runtime.JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			__this.Join (url);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for the options overload of join.
		/// </summary>
		static Delegate cb_join_Lorg_valsator_GallenoMeetConferenceOptions_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate for the Join(options) callback, creating it on first use.
		/// </summary>
		static Delegate GetJoin_Lorg_valsator_GallenoMeetConferenceOptions_Handler ()
		{
			if (cb_join_Lorg_valsator_GallenoMeetConferenceOptions_ == null)
				cb_join_Lorg_valsator_GallenoMeetConferenceOptions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Join_Lorg_valsator_GallenoMeetConferenceOptions_);
			return cb_join_Lorg_valsator_GallenoMeetConferenceOptions_;
		}

		/// <summary>
		/// Wraps the incoming options reference as a managed object without taking ownership, then
		/// dispatches to Join(options).
		/// </summary>
		static void n_Join_Lorg_valsator_GallenoMeetConferenceOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetActivity __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions options = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions> (native_options, JniHandleOwnership.DoNotTransfer);
			__this.Join (options);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Joins a conference on a specific server with custom options.</para>
		/// </summary>
		/// <java-name>
		/// join
		/// </java-name>
		[global::Android.Runtime.Register ("join", "(Ljava/lang/String;)V", "GetJoin_Ljava_lang_String_Handler")]
		public virtual unsafe void Join (string? url)
		{
			// The two Join overloads are told apart by JNI signature, not by name. This id selects
			// the one that takes a String.
			const string __id = "join.(Ljava/lang/String;)V";
			// The URL is copied into a new Java string held as a local reference. The finally
			// block deletes it even if the Java call throws.
			IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			try {
				// A one-slot argument buffer on the stack is enough, because the Java call
				// finishes before this method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				// The invoke compares this object's type with the declaring type. A managed
				// override that calls base then reaches the Java implementation instead of looping
				// back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <java-name>
		/// join
		/// </java-name>
		[global::Android.Runtime.Register ("join", "(Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions;)V", "GetJoin_Lorg_valsator_GallenoMeetConferenceOptions_Handler")]
		public virtual unsafe void Join (global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions? options)
		{
			// This id selects the join overload whose JNI signature takes a conference options
			// object.
			const string __id = "join.(Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null options value is sent to Java as a null reference (IntPtr.Zero).
				// Otherwise the raw handle of its Java peer is passed.
				__args [0] = new JniArgumentValue ((object?) options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only options' raw handle is in use during the call. KeepAlive stops the garbage
				// collector from reclaiming options before the call has finished.
				GC.KeepAlive (options);
			}
		}

		/// <java-name>
		/// launch
		/// </java-name>
		[global::Android.Runtime.Register ("launch", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void Launch (global::Android.Content.Context? context, string? url)
		{
			// Static Java method, so it is invoked through StaticMethods with no instance. Its
			// Register attribute names no handler, so managed code cannot override it.
			const string __id = "launch.(Landroid/content/Context;Ljava/lang/String;)V";
			// The URL becomes a local Java string reference. It is released in finally after the
			// call.
			IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The context's handle goes first and the URL second, matching the order in the
				// JNI signature. A null context is sent as a null reference.
				__args [0] = new JniArgumentValue ((object?) context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_url);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The string reference is deleted and the context kept alive only after the static
				// call returns.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
				GC.KeepAlive (context);
			}
		}

		/// <java-name>
		/// launch
		/// </java-name>
		[global::Android.Runtime.Register ("launch", "(Landroid/content/Context;Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions;)V", "")]
		public static unsafe void Launch (global::Android.Content.Context? context, global::Org.Galleno.Meet.Sdk.GallenoMeetConferenceOptions? options)
		{
			// Static overload that takes an options object. Like the string version it has no
			// callback and cannot be overridden.
			const string __id = "launch.(Landroid/content/Context;Lorg/galleno/meet/sdk/GallenoMeetConferenceOptions;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((object?) context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Each nullable argument becomes either IntPtr.Zero or its Java peer handle, in
				// signature order.
				__args [1] = new JniArgumentValue ((object?) options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Both managed arguments stay reachable until Java has finished using their
				// handles.
				GC.KeepAlive (context);
				GC.KeepAlive (options);
			}
		}

		/// <summary>
		/// Cached callback for leave.
		/// </summary>
		static Delegate cb_leave;
#pragma warning disable 0169
		/// <summary>
		/// Returns the Leave bridge delegate, building it only when none is cached yet.
		/// </summary>
		static Delegate GetLeaveHandler ()
		{
			if (cb_leave == null)
				cb_leave = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Leave);
			return cb_leave;
		}

		/// <summary>
		/// Java-side calls to leave arrive here and dispatch to the managed Leave, which may be
		/// overridden.
		/// </summary>
		static void n_Leave (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetActivity __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Leave ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// leave
		/// </java-name>
		[global::Android.Runtime.Register ("leave", "()V", "GetLeaveHandler")]
		public virtual unsafe void Leave ()
		{
			// No arguments are passed, so a null argument pointer is given to the invoke call.
			const string __id = "leave.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for onActivityResult.
		/// </summary>
		static Delegate cb_onActivityResult_IILandroid_content_Intent_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the OnActivityResult bridge delegate, creating it on first request.
		/// </summary>
		static Delegate GetOnActivityResult_IILandroid_content_Intent_Handler ()
		{
			if (cb_onActivityResult_IILandroid_content_Intent_ == null)
				cb_onActivityResult_IILandroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_OnActivityResult_IILandroid_content_Intent_);
			return cb_onActivityResult_IILandroid_content_Intent_;
		}

		/// <summary>
		/// Converts the raw Java arguments into managed types, then dispatches to OnActivityResult.
		/// </summary>
		static void n_OnActivityResult_IILandroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, int requestCode, int native_resultCode, IntPtr native_data)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetActivity __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java int result code is cast straight to Android.App.Result. A value that
			// matches no named member still passes through as its number, for example 5 stays
			// (Result)5.
			global::Android.App.Result resultCode = (global::Android.App.Result) native_resultCode;
			// The intent may be absent. GetObject wraps it without taking over the reference.
			global::Android.Content.Intent? data = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_data, JniHandleOwnership.DoNotTransfer);
			__this.OnActivityResult (requestCode, resultCode, data);
		}
#pragma warning restore 0169

		/// <java-name>
		/// onActivityResult
		/// </java-name>
		[global::Android.Runtime.Register ("onActivityResult", "(IILandroid/content/Intent;)V", "GetOnActivityResult_IILandroid_content_Intent_Handler")]
		public virtual unsafe void OnActivityResult (int requestCode, [global::Android.Runtime.GeneratedEnumAttribute] global::Android.App.Result resultCode, global::Android.Content.Intent? data)
		{
			// The JNI signature "(IILandroid/content/Intent;)V" takes two ints followed by an
			// Intent, which fixes the order of the three argument slots below.
			const string __id = "onActivityResult.(IILandroid/content/Intent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (requestCode);
				// Casting the enum back to int undoes the conversion done in the callback, so any
				// numeric code goes back to Java unchanged.
				__args [1] = new JniArgumentValue ((int) resultCode);
				__args [2] = new JniArgumentValue ((object?) data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps data alive while Java uses its handle.
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached callback for onConferenceJoined.
		/// </summary>
		static Delegate cb_onConferenceJoined_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the OnConferenceJoined bridge delegate, creating it on first use.
		/// </summary>
		static Delegate GetOnConferenceJoined_Ljava_util_Map_Handler ()
		{
			if (cb_onConferenceJoined_Ljava_util_Map_ == null)
				cb_onConferenceJoined_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnConferenceJoined_Ljava_util_Map_);
			return cb_onConferenceJoined_Ljava_util_Map_;
		}

		/// <summary>
		/// Wraps the incoming Java map as a managed dictionary without taking ownership, then
		/// dispatches to OnConferenceJoined.
		/// </summary>
		static void n_OnConferenceJoined_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetActivity __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? data = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_data, JniHandleOwnership.DoNotTransfer);
			__this.OnConferenceJoined (data);
		}
#pragma warning restore 0169

		/// <java-name>
		/// onConferenceJoined
		/// </java-name>
		[global::Android.Runtime.Register ("onConferenceJoined", "(Ljava/util/Map;)V", "GetOnConferenceJoined_Ljava_util_Map_Handler")]
		public virtual unsafe void OnConferenceJoined (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? data)
		{
			// A Java map is sent to Java whatever IDictionary implementation the caller passes in.
			const string __id = "onConferenceJoined.(Ljava/util/Map;)V";
			// ToLocalJniHandle gives a local reference to a Java map for data. The finally block
			// deletes it after the call.
			IntPtr native_data = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The reference is freed even if the Java call throws, and data stays alive until
				// this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached callback for onConferenceTerminated.
		/// </summary>
		static Delegate cb_onConferenceTerminated_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the OnConferenceTerminated bridge delegate, creating it on first use.
		/// </summary>
		static Delegate GetOnConferenceTerminated_Ljava_util_Map_Handler ()
		{
			if (cb_onConferenceTerminated_Ljava_util_Map_ == null)
				cb_onConferenceTerminated_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnConferenceTerminated_Ljava_util_Map_);
			return cb_onConferenceTerminated_Ljava_util_Map_;
		}

		/// <summary>
		/// Same map handling as the joined callback. The Java map is viewed as a dictionary without
		/// taking over the reference.
		/// </summary>
		static void n_OnConferenceTerminated_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetActivity __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? data = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_data, JniHandleOwnership.DoNotTransfer);
			__this.OnConferenceTerminated (data);
		}
#pragma warning restore 0169

		/// <java-name>
		/// onConferenceTerminated
		/// </java-name>
		[global::Android.Runtime.Register ("onConferenceTerminated", "(Ljava/util/Map;)V", "GetOnConferenceTerminated_Ljava_util_Map_Handler")]
		public virtual unsafe void OnConferenceTerminated (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? data)
		{
			const string __id = "onConferenceTerminated.(Ljava/util/Map;)V";
			// The dictionary is marshalled to a local map reference, which is released in finally.
			IntPtr native_data = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached callback for onConferenceWillJoin.
		/// </summary>
		static Delegate cb_onConferenceWillJoin_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the OnConferenceWillJoin bridge delegate, creating it on first use.
		/// </summary>
		static Delegate GetOnConferenceWillJoin_Ljava_util_Map_Handler ()
		{
			if (cb_onConferenceWillJoin_Ljava_util_Map_ == null)
				cb_onConferenceWillJoin_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnConferenceWillJoin_Ljava_util_Map_);
			return cb_onConferenceWillJoin_Ljava_util_Map_;
		}

		/// <summary>
		/// Wraps the Java map argument and dispatches to OnConferenceWillJoin, so a subclass
		/// override runs.
		/// </summary>
		static void n_OnConferenceWillJoin_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetActivity __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? data = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_data, JniHandleOwnership.DoNotTransfer);
			__this.OnConferenceWillJoin (data);
		}
#pragma warning restore 0169

		/// <java-name>
		/// onConferenceWillJoin
		/// </java-name>
		[global::Android.Runtime.Register ("onConferenceWillJoin", "(Ljava/util/Map;)V", "GetOnConferenceWillJoin_Ljava_util_Map_Handler")]
		public virtual unsafe void OnConferenceWillJoin (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? data)
		{
			const string __id = "onConferenceWillJoin.(Ljava/util/Map;)V";
			// Local map reference for the argument. The finally block deletes it once Java
			// returns.
			IntPtr native_data = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached callback for onDestroy.
		/// </summary>
		static Delegate cb_onDestroy;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the OnDestroy bridge delegate, creating it on first use.
		/// </summary>
		static Delegate GetOnDestroyHandler ()
		{
			if (cb_onDestroy == null)
				cb_onDestroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDestroy);
			return cb_onDestroy;
		}

		/// <summary>
		/// Java lifecycle calls to onDestroy arrive here and run the managed OnDestroy.
		/// </summary>
		static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetActivity __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDestroy ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// onDestroy
		/// </java-name>
		[global::Android.Runtime.Register ("onDestroy", "()V", "GetOnDestroyHandler")]
		public virtual unsafe void OnDestroy ()
		{
			// A managed override should call this base method, so that the Java onDestroy
			// implementation still runs.
			const string __id = "onDestroy.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for onNewIntent.
		/// </summary>
		static Delegate cb_onNewIntent_Landroid_content_Intent_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the OnNewIntent bridge delegate, creating it on first use.
		/// </summary>
		static Delegate GetOnNewIntent_Landroid_content_Intent_Handler ()
		{
			if (cb_onNewIntent_Landroid_content_Intent_ == null)
				cb_onNewIntent_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnNewIntent_Landroid_content_Intent_);
			return cb_onNewIntent_Landroid_content_Intent_;
		}

		/// <summary>
		/// Wraps the incoming intent without taking ownership and dispatches to OnNewIntent.
		/// </summary>
		static void n_OnNewIntent_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetActivity __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent? intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			__this.OnNewIntent (intent);
		}
#pragma warning restore 0169

		/// <java-name>
		/// onNewIntent
		/// </java-name>
		[global::Android.Runtime.Register ("onNewIntent", "(Landroid/content/Intent;)V", "GetOnNewIntent_Landroid_content_Intent_Handler")]
		public virtual unsafe void OnNewIntent (global::Android.Content.Intent? intent)
		{
			const string __id = "onNewIntent.(Landroid/content/Intent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null intent is passed as a null reference. Otherwise its Java handle is
				// passed.
				__args [0] = new JniArgumentValue ((object?) intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (intent);
			}
		}

		/// <summary>
		/// Cached callback for requestPermissions.
		/// </summary>
		static Delegate cb_requestPermissions_arrayLjava_lang_String_ILcom_facebook_react_modules_core_PermissionListener_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the RequestPermissions bridge delegate, creating it on first use.
		/// </summary>
		static Delegate GetRequestPermissions_arrayLjava_lang_String_ILcom_facebook_react_modules_core_PermissionListener_Handler ()
		{
			if (cb_requestPermissions_arrayLjava_lang_String_ILcom_facebook_react_modules_core_PermissionListener_ == null)
				cb_requestPermissions_arrayLjava_lang_String_ILcom_facebook_react_modules_core_PermissionListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_RequestPermissions_arrayLjava_lang_String_ILcom_facebook_react_modules_core_PermissionListener_);
			return cb_requestPermissions_arrayLjava_lang_String_ILcom_facebook_react_modules_core_PermissionListener_;
		}

		/// <summary>
		/// Bridges Java calls to requestPermissions. The Java string array is converted to a
		/// managed array, the listener is wrapped, and the managed method runs.
		/// </summary>
		static void n_RequestPermissions_arrayLjava_lang_String_ILcom_facebook_react_modules_core_PermissionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permissions, int requestCode, IntPtr native_listener)
		{
			global::Org.Galleno.Meet.Sdk.GallenoMeetActivity __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.GallenoMeetActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray returns a managed string array separate from the Java array. The managed
			// method works on that array, not on the Java array directly.
			string[]? permissions = (string[]?) global::Android.Runtime.JNIEnv.GetArray (native_permissions, JniHandleOwnership.DoNotTransfer, typeof (string));
			global::Com.Facebook.React.Modules.Core.IPermissionListener? listener = global::Java.Lang.Object.GetObject<global::Com.Facebook.React.Modules.Core.IPermissionListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RequestPermissions (permissions, requestCode, listener);
			// Copies the managed array back into the Java array after the call, so element changes
			// made in managed code reach the Java caller. The copy is skipped when the array is
			// null.
			if (permissions != null)
				global::Android.Runtime.JNIEnv.CopyArray (permissions, native_permissions);
		}
#pragma warning restore 0169

		/// <java-name>
		/// requestPermissions
		/// </java-name>
		[global::Android.Runtime.Register ("requestPermissions", "([Ljava/lang/String;ILcom/facebook/react/modules/core/PermissionListener;)V", "GetRequestPermissions_arrayLjava_lang_String_ILcom_facebook_react_modules_core_PermissionListener_Handler")]
		public virtual unsafe void RequestPermissions (string[]? permissions, int requestCode, global::Com.Facebook.React.Modules.Core.IPermissionListener? listener)
		{
			// The JNI signature takes a String array, an int request code and a
			// PermissionListener, in that order.
			const string __id = "requestPermissions.([Ljava/lang/String;ILcom/facebook/react/modules/core/PermissionListener;)V";
			// The managed permissions are marshalled into a new Java array held as a local
			// reference.
			IntPtr native_permissions = global::Android.Runtime.JNIEnv.NewArray (permissions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_permissions);
				__args [1] = new JniArgumentValue (requestCode);
				// A null listener is passed as a null reference. Otherwise its Java peer handle is
				// passed.
				__args [2] = new JniArgumentValue ((object?) listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// For a non-null array, Java's writes to its elements are copied back into the
				// caller's managed array, and then the local array reference is freed. For a null
				// array, neither step runs.
				if (permissions != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_permissions, permissions);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_permissions);
				}
				// Keeps both the array and the listener reachable until Java has finished with
				// their handles.
				GC.KeepAlive (permissions);
				GC.KeepAlive (listener);
			}
		}

	}
}
