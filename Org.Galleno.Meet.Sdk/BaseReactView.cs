/*
 * Exposes the Java class org/galleno/meet/sdk/BaseReactView, an Android FrameLayout, to C#, with
 * every member resolved by name and JNI signature through the shared _members peer table. Calls
 * run both ways. C# callers use the public members, which marshal arguments into JNI values and
 * invoke the Java method or field. Java calls into C# overrides through the static n_* methods,
 * whose delegates the Get*Handler methods named in each Register attribute create on first use.
 * Strings and collections become local JNI references, which each method deletes in a finally
 * block. BaseReactViewInvoker is the concrete type used to wrap a Java instance that has no C#
 * subclass.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Galleno.Meet.Sdk {
	[global::Android.Runtime.Register ("org/galleno/meet/sdk/BaseReactView", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"ListenerT"})]
	public abstract partial class BaseReactView : global::Android.Widget.FrameLayout {

		// Lookups go through this table by name plus signature string at run time. A signature
		// that does not match the Java declaration therefore fails when the member is first used,
		// not at build time.
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/galleno/meet/sdk/BaseReactView", typeof (BaseReactView));

		// Raw JNI class handle for internal code that needs the jclass directly. It belongs to the
		// peer table.
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Together with ThresholdType, this lets the InvokeVirtual* helpers detect a C# subclass.
		// For a subclass they call this Java class's implementation non-virtually, so a C#
		// override that calls base does not loop back into itself.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Used by the runtime to wrap an existing Java object. The transfer argument says whether
		// this wrapper takes over the given reference.
		protected BaseReactView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='BaseReactView']/constructor[@name='BaseReactView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe BaseReactView (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			// A C# subclass that Java constructed already has its Java peer and Handle set.
			// Creating another Java object here would give it a second peer.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is sent to Java as a null reference instead of failing here.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// StartCreateInstance picks the Java class from GetType(), so a C# subclass gets its
			// own Java class. The handle must be attached with SetHandle before
			// FinishCreateInstance runs the Java constructor, so callbacks made during that
			// constructor can find this object.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}

		// Reads or writes the Java static int field on every access. Nothing is cached on the C#
		// side, so Java code that reads the field sees a write at once.
		[global::Android.Runtime.Register ("BACKGROUND_COLOR")]
		protected unsafe static int BackgroundColor {
			get {
				return _members.StaticFields.GetInt32Value ("BACKGROUND_COLOR.I");
			}
			set {
				_members.StaticFields.SetValue ("BACKGROUND_COLOR.I", value);
			}
		}

		// Delegate handed to the runtime so Java's getListener can reach a C# override. It is
		// created on first request and reused after that.
		static Delegate? cb_getListener;
#pragma warning disable 0169
		static Delegate GetGetListenerHandler ()
		{
			if (cb_getListener == null)
				cb_getListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetListener);
			return cb_getListener;
		}

		// Finds the existing managed wrapper for native__this without taking ownership. It then
		// reads Listener virtually, so a subclass override runs, and returns a new local reference
		// for the Java caller.
		static IntPtr n_GetListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.BaseReactView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Listener);
		}
#pragma warning restore 0169

		static Delegate? cb_setListener_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetListener_Ljava_lang_Object_Handler ()
		{
			if (cb_setListener_Ljava_lang_Object_ == null)
				cb_setListener_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Ljava_lang_Object_);
			return cb_setListener_Ljava_lang_Object_;
		}

		static void n_SetListener_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.BaseReactView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener reference belongs to the Java caller, so DoNotTransfer is used. The
			// value then goes through the virtual setter.
			var listener = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.Listener = listener;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='BaseReactView']/method[@name='getListener' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Object? Listener {
			[Register ("getListener", "()Ljava/lang/Object;", "GetGetListenerHandler")]
			get {
				// getListener is invoked virtually. Its returned local reference is handed to the
				// wrapper with TransferLocalRef, which releases it, and a Java null comes back as
				// null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getListener.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setListener", "(Ljava/lang/Object;)V", "GetSetListener_Ljava_lang_Object_Handler")]
			set {
				// The local reference made for the argument is deleted in finally, so it is
				// released even if the Java setter throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle ((global::Java.Lang.Object?) value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setListener.(Ljava/lang/Object;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate? cb_createReactRootView_Ljava_lang_String_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetCreateReactRootView_Ljava_lang_String_Landroid_os_Bundle_Handler ()
		{
			if (cb_createReactRootView_Ljava_lang_String_Landroid_os_Bundle_ == null)
				cb_createReactRootView_Ljava_lang_String_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateReactRootView_Ljava_lang_String_Landroid_os_Bundle_);
			return cb_createReactRootView_Ljava_lang_String_Landroid_os_Bundle_;
		}

		// appName is turned into a C# string and props is wrapped without taking ownership. Then
		// the virtual C# method runs, so a subclass override sees Java's call.
		static void n_CreateReactRootView_Ljava_lang_String_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appName, IntPtr native_props)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.BaseReactView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var appName = JNIEnv.GetString (native_appName, JniHandleOwnership.DoNotTransfer)!;
			var props = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_props, JniHandleOwnership.DoNotTransfer)!;
			__this.CreateReactRootView (appName, props);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='BaseReactView']/method[@name='createReactRootView' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.os.Bundle']]"
		[Register ("createReactRootView", "(Ljava/lang/String;Landroid/os/Bundle;)V", "GetCreateReactRootView_Ljava_lang_String_Landroid_os_Bundle_Handler")]
		public virtual unsafe void CreateReactRootView (string? appName, global::Android.OS.Bundle? props)
		{
			// NewString creates a local reference, which is deleted after the Java call whether or
			// not that call throws.
			var native_appName = JNIEnv.NewString (appName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_appName);
				// props passes its existing handle directly. No new reference is made, so there is
				// nothing extra to delete.
				__args [1] = new JniArgumentValue ((props == null) ? IntPtr.Zero : ((global::Java.Lang.Object) props).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createReactRootView.(Ljava/lang/String;Landroid/os/Bundle;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appName);
			}
		}

		static Delegate? cb_dispose;
#pragma warning disable 0169
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispose);
			return cb_dispose;
		}

		// Forwards Java's dispose call to the virtual C# Dispose declared below, so a subclass
		// override runs.
		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.BaseReactView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Dispose ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='BaseReactView']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "GetDisposeHandler")]
		public virtual unsafe void Dispose ()
		{
			// Only invokes Java's dispose. The wrapper's own JNI reference is left as it is.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("dispose.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='BaseReactView']/method[@name='findViewByExternalAPIScope' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("findViewByExternalAPIScope", "(Ljava/lang/String;)Lorg/galleno/meet/sdk/BaseReactView;", "")]
		public static unsafe global::Org.Galleno.Meet.Sdk.BaseReactView? FindViewByExternalAPIScope (string? externalAPIScope)
		{
			// A static call on the Java class. The string's local reference is deleted in finally
			// after the lookup.
			var native_externalAPIScope = JNIEnv.NewString (externalAPIScope);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_externalAPIScope);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("findViewByExternalAPIScope.(Ljava/lang/String;)Lorg/galleno/meet/sdk/BaseReactView;", __args);
				// The returned local reference is transferred to the wrapper, and a Java null
				// gives null. If the Java object has no C# wrapper yet, the runtime uses
				// BaseReactViewInvoker, since this class is abstract.
				return global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.BaseReactView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_externalAPIScope);
			}
		}

		static Delegate? cb_onExternalAPIEvent_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_;
#pragma warning disable 0169
		static Delegate GetOnExternalAPIEvent_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_Handler ()
		{
			if (cb_onExternalAPIEvent_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_ == null)
				cb_onExternalAPIEvent_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnExternalAPIEvent_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_);
			return cb_onExternalAPIEvent_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_;
		}

		// Entry point for Java calling the two-argument onExternalAPIEvent. It dispatches to the
		// abstract member, so every concrete C# subclass must implement it.
		static void n_OnExternalAPIEvent_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.BaseReactView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.React.Bridge.IReadableMap> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnExternalAPIEvent (p0, p1);
		}
#pragma warning restore 0169

		// This member has no body here. BaseReactViewInvoker's version forwards the call back to
		// Java.
		[global::Android.Runtime.Register ("onExternalAPIEvent", "(Ljava/lang/String;Lcom/facebook/react/bridge/ReadableMap;)V", "GetOnExternalAPIEvent_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_Handler")]
		protected abstract void OnExternalAPIEvent (string? p0, global::Com.Facebook.React.Bridge.IReadableMap? p1);

		static Delegate? cb_onExternalAPIEvent_Ljava_util_Map_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_;
#pragma warning disable 0169
		static Delegate GetOnExternalAPIEvent_Ljava_util_Map_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_Handler ()
		{
			if (cb_onExternalAPIEvent_Ljava_util_Map_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_ == null)
				cb_onExternalAPIEvent_Ljava_util_Map_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnExternalAPIEvent_Ljava_util_Map_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_);
			return cb_onExternalAPIEvent_Ljava_util_Map_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_;
		}

		// Wraps the Java map, name and data without taking ownership of any of them, then calls
		// the virtual three-argument method.
		static void n_OnExternalAPIEvent_Ljava_util_Map_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listenerMethods, IntPtr native_name, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Galleno.Meet.Sdk.BaseReactView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listenerMethods = Android.Runtime.JavaDictionary<string, global::Java.Lang.Reflect.Method>.FromJniHandle (native_listenerMethods, JniHandleOwnership.DoNotTransfer)!;
			var name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			var data = global::Java.Lang.Object.GetObject<global::Com.Facebook.React.Bridge.IReadableMap> (native_data, JniHandleOwnership.DoNotTransfer)!;
			__this.OnExternalAPIEvent (listenerMethods, name, data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='BaseReactView']/method[@name='onExternalAPIEvent' and count(parameter)=3 and parameter[1][@type='java.util.Map'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.facebook.react.bridge.ReadableMap']"
		[Register ("onExternalAPIEvent", "(Ljava/util/Map;Ljava/lang/String;Lcom/facebook/react/bridge/ReadableMap;)V", "GetOnExternalAPIEvent_Ljava_util_Map_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_Handler")]
		protected virtual unsafe void OnExternalAPIEvent (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Reflect.Method>? listenerMethods, string? name, global::Com.Facebook.React.Bridge.IReadableMap? data)
		{
			// Creates local references for the dictionary and the name, and deletes both in
			// finally after the Java call.
			var native_listenerMethods = Android.Runtime.JavaDictionary<string, global::Java.Lang.Reflect.Method>.ToLocalJniHandle (listenerMethods);
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_listenerMethods);
				__args [1] = new JniArgumentValue (native_name);
				// data passes its existing handle, so it needs no cleanup.
				__args [2] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onExternalAPIEvent.(Ljava/util/Map;Ljava/lang/String;Lcom/facebook/react/bridge/ReadableMap;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_listenerMethods);
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Reads and writes the Java instance field directly, with no Java accessor method in
		// between. The C# side keeps no copy.
		[global::Android.Runtime.Register ("externalAPIScope")]
		protected unsafe string? ExternalAPIScope
		{
			get {
				const string __id = "externalAPIScope.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The field read gives a local reference, which GetString frees after building the
				// C# string. A Java null gives null.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "externalAPIScope.Ljava/lang/String;";

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// The Java field keeps its own reference to the string, so the local reference
					// can be deleted in finally.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}

	/// <summary>
	///<para>An invoker implementation to use when creating managed representations of org.galleno.meet.sdk.BaseReactView. This should NEVER be public.</para>
	/// </summary>
	[global::Android.Runtime.Register ("org/galleno/meet/sdk/BaseReactView", DoNotGenerateAcw=true)]
	internal class BaseReactViewInvoker : BaseReactView {

		/// <summary>
		/// The runtime calls this when it must wrap a Java BaseReactView whose C# type is unknown,
		/// because the abstract base cannot be instantiated.
		/// </summary>
		public BaseReactViewInvoker(IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Bound to the same Java class but keyed to the invoker type, so ThresholdType reports
		/// BaseReactViewInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/galleno/meet/sdk/BaseReactView", typeof (BaseReactViewInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.galleno.meet.sdk']/class[@name='BaseReactView']/method[@name='onExternalAPIEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.facebook.react.bridge.ReadableMap']"
		[global::Android.Runtime.Register ("onExternalAPIEvent", "(Ljava/lang/String;Lcom/facebook/react/bridge/ReadableMap;)V", "GetOnExternalAPIEvent_Ljava_lang_String_Lcom_facebook_react_bridge_ReadableMap_Handler")]
		protected override unsafe void OnExternalAPIEvent (string? p0, global::Com.Facebook.React.Bridge.IReadableMap? p1)
		{
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// InvokeAbstractVoidMethod always dispatches virtually, so the call reaches
				// whichever Java subclass implements the method.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onExternalAPIEvent.(Ljava/lang/String;Lcom/facebook/react/bridge/ReadableMap;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// p1's raw handle was passed without a new reference. Keeping p1 alive until the
				// Java call returns stops it from being collected and its handle freed mid-call.
				GC.KeepAlive (p1);
			}
		}
	}
}
