/*
 * Binds the Java enum com.vc.data.enums.tUserPresStatus for managed code with the same JNI pattern
 * as DevicePropertyType. Each constant property caches its static field ID on first use, reads the
 * field through class_ref and wraps the result in a managed TUserPresStatus peer. ValueOf and
 * Values forward to the Java enum's own valueOf and values methods and convert their results to
 * managed objects.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using Java.Interop;

namespace Com.VC.Data.Enums {
	/// <summary>
	/// The Java class name starts with a lower-case t while the managed type is TUserPresStatus, so
	/// every JNI string in this file has to keep the lower-case spelling.
	/// </summary>
	[global::Android.Runtime.Register ("com/vc/data/enums/tUserPresStatus", DoNotGenerateAcw=true)]
	public sealed class TUserPresStatus : global::Java.Lang.Enum {


		/// <summary>
		/// Field IDs are cached per constant. The Java field names here are camelCase, and each
		/// managed property only capitalises the first letter, so userBusy becomes UserBusy.
		/// </summary>
		static IntPtr userBusy_jfieldId;

		[Register ("userBusy")]
		public static global::Com.VC.Data.Enums.TUserPresStatus UserBusy {
			get {
				// The first access resolves the field from its camelCase name and the descriptor
				// of the lower-case class. Later accesses reuse the stored ID.
				if (userBusy_jfieldId == IntPtr.Zero)
					userBusy_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "userBusy", "Lcom/vc/data/enums/tUserPresStatus;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, userBusy_jfieldId);
				// The returned peer takes ownership of the local reference produced by the read
				// above.
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.TUserPresStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// userBusy1, userBusy2 and userBusy3 are separate Java constants with their own cached
		/// field IDs, so each is a distinct value from userBusy and from the others.
		/// </summary>
		static IntPtr userBusy1_jfieldId;

		[Register ("userBusy1")]
		public static global::Com.VC.Data.Enums.TUserPresStatus UserBusy1 {
			get {
				if (userBusy1_jfieldId == IntPtr.Zero)
					userBusy1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "userBusy1", "Lcom/vc/data/enums/tUserPresStatus;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, userBusy1_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.TUserPresStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr userBusy2_jfieldId;

		[Register ("userBusy2")]
		public static global::Com.VC.Data.Enums.TUserPresStatus UserBusy2 {
			get {
				if (userBusy2_jfieldId == IntPtr.Zero)
					userBusy2_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "userBusy2", "Lcom/vc/data/enums/tUserPresStatus;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, userBusy2_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.TUserPresStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr userBusy3_jfieldId;

		[Register ("userBusy3")]
		public static global::Com.VC.Data.Enums.TUserPresStatus UserBusy3 {
			get {
				if (userBusy3_jfieldId == IntPtr.Zero)
					userBusy3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "userBusy3", "Lcom/vc/data/enums/tUserPresStatus;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, userBusy3_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.TUserPresStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr userOffline_jfieldId;

		[Register ("userOffline")]
		public static global::Com.VC.Data.Enums.TUserPresStatus UserOffline {
			get {
				if (userOffline_jfieldId == IntPtr.Zero)
					userOffline_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "userOffline", "Lcom/vc/data/enums/tUserPresStatus;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, userOffline_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.TUserPresStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr userOnline_jfieldId;

		[Register ("userOnline")]
		public static global::Com.VC.Data.Enums.TUserPresStatus UserOnline {
			get {
				if (userOnline_jfieldId == IntPtr.Zero)
					userOnline_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "userOnline", "Lcom/vc/data/enums/tUserPresStatus;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, userOnline_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.TUserPresStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr userUndef_jfieldId;

		[Register ("userUndef")]
		public static global::Com.VC.Data.Enums.TUserPresStatus UserUndef {
			get {
				if (userUndef_jfieldId == IntPtr.Zero)
					userUndef_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "userUndef", "Lcom/vc/data/enums/tUserPresStatus;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, userUndef_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.TUserPresStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr userUnknown_jfieldId;

		[Register ("userUnknown")]
		public static global::Com.VC.Data.Enums.TUserPresStatus UserUnknown {
			get {
				if (userUnknown_jfieldId == IntPtr.Zero)
					userUnknown_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "userUnknown", "Lcom/vc/data/enums/tUserPresStatus;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, userUnknown_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.TUserPresStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The lookup must use "com/vc/data/enums/tUserPresStatus" with the lower-case t,
				// because a capitalised name would not match the Java class.
				return JNIEnv.FindClass ("com/vc/data/enums/tUserPresStatus", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TUserPresStatus); }
		}

		/// <summary>
		/// Instances come only from existing Java references, wrapped by GetObject in the getters,
		/// ValueOf and Values.
		/// </summary>
		internal TUserPresStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/vc/data/enums/tUserPresStatus;", "")]
		public static unsafe global::Com.VC.Data.Enums.TUserPresStatus ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/vc/data/enums/tUserPresStatus;");
			// The name passed in must use the Java spelling, e.g. "userOnline" rather than the
			// property name "UserOnline". Java valueOf is case-sensitive and throws when no
			// constant matches.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.TUserPresStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Frees the argument string's local reference on every path, including when
				// valueOf throws.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		[Register ("values", "()[Lcom/vc/data/enums/tUserPresStatus;", "")]
		public static unsafe global::Com.VC.Data.Enums.TUserPresStatus[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/vc/data/enums/tUserPresStatus;");
			try {
				// Converts the Java array from values() into a managed TUserPresStatus[] in Java
				// declaration order, which need not match the order of the properties above.
				return (global::Com.VC.Data.Enums.TUserPresStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.VC.Data.Enums.TUserPresStatus));
			} finally {
			}
		}

	}
}
