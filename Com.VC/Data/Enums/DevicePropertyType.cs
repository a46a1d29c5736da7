/*
 * Exposes the constants of the Java enum com.vc.data.enums.DevicePropertyType to managed code
 * through JNI. Each static property looks up its Java static field once and caches the field ID in
 * a matching static IntPtr. It then reads the field and wraps the returned local reference in a
 * managed DevicePropertyType peer. Every member resolves the Java class through class_ref, which
 * looks the class up once and caches its handle. ValueOf and Values call the Java enum's own
 * static valueOf and values methods the same way, caching their method IDs.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using Java.Interop;

namespace Com.VC.Data.Enums {
	/// <summary>
	/// DoNotGenerateAcw=true stops Xamarin.Android from generating a Java callable wrapper, because
	/// the Java class named here already exists. This JNI name must match the Java class exactly,
	/// or the lookup in class_ref cannot find it.
	/// </summary>
	[global::Android.Runtime.Register ("com/vc/data/enums/DevicePropertyType", DoNotGenerateAcw=true)]
	public sealed class DevicePropertyType : global::Java.Lang.Enum {


		/// <summary>
		/// Cached JNI field ID for CAMERA_API_OVERRIDE, where IntPtr.Zero means it has not been
		/// looked up yet. Each other *_jfieldId field below plays the same role for its own
		/// constant.
		/// </summary>
		static IntPtr CAMERA_API_OVERRIDE_jfieldId;

		/// <summary>
		/// The Register name ties this property to the Java static field CAMERA_API_OVERRIDE, and
		/// the managed name is the Pascal-cased form of it.
		/// </summary>
		[Register ("CAMERA_API_OVERRIDE")]
		public static global::Com.VC.Data.Enums.DevicePropertyType CameraApiOverride {
			get {
				// The first get fetches the field ID from the field name and the descriptor
				// "Lcom/vc/data/enums/DevicePropertyType;" (L, then the slash-separated class
				// name, then a semicolon). Later gets skip straight to the read. A renamed or
				// retyped Java field makes this lookup fail at run time, not at build time.
				if (CAMERA_API_OVERRIDE_jfieldId == IntPtr.Zero)
					CAMERA_API_OVERRIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMERA_API_OVERRIDE", "Lcom/vc/data/enums/DevicePropertyType;");
				// Reads the current value of the static field as a JNI local reference. The cached
				// field ID is only meaningful together with the class from class_ref.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAMERA_API_OVERRIDE_jfieldId);
				// TransferLocalRef hands the local reference to the returned managed peer, which
				// takes over releasing it, so the getter does not delete __ret itself.
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr CHECK_BAD_ECHO_jfieldId;

		[Register ("CHECK_BAD_ECHO")]
		public static global::Com.VC.Data.Enums.DevicePropertyType CheckBadEcho {
			get {
				if (CHECK_BAD_ECHO_jfieldId == IntPtr.Zero)
					CHECK_BAD_ECHO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CHECK_BAD_ECHO", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CHECK_BAD_ECHO_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr ECHO_OFFSET_jfieldId;

		[Register ("ECHO_OFFSET")]
		public static global::Com.VC.Data.Enums.DevicePropertyType EchoOffset {
			get {
				if (ECHO_OFFSET_jfieldId == IntPtr.Zero)
					ECHO_OFFSET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ECHO_OFFSET", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ECHO_OFFSET_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr EXTERNAL_CAMERA_jfieldId;

		[Register ("EXTERNAL_CAMERA")]
		public static global::Com.VC.Data.Enums.DevicePropertyType ExternalCamera {
			get {
				if (EXTERNAL_CAMERA_jfieldId == IntPtr.Zero)
					EXTERNAL_CAMERA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXTERNAL_CAMERA", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EXTERNAL_CAMERA_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr FORCE_AEC_jfieldId;

		[Register ("FORCE_AEC")]
		public static global::Com.VC.Data.Enums.DevicePropertyType ForceAec {
			get {
				if (FORCE_AEC_jfieldId == IntPtr.Zero)
					FORCE_AEC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FORCE_AEC", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FORCE_AEC_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy field-ID pattern as CAMERA_API_OVERRIDE. Here the Java name and the managed
		/// name are identical, so the only thing tying them together is the string passed to
		/// GetStaticFieldID.
		/// </summary>
		static IntPtr H264_jfieldId;

		[Register ("H264")]
		public static global::Com.VC.Data.Enums.DevicePropertyType H264 {
			get {
				if (H264_jfieldId == IntPtr.Zero)
					H264_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "H264", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, H264_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr H264_DEC_jfieldId;

		[Register ("H264_DEC")]
		public static global::Com.VC.Data.Enums.DevicePropertyType H264Dec {
			get {
				if (H264_DEC_jfieldId == IntPtr.Zero)
					H264_DEC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "H264_DEC", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, H264_DEC_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr H264_DECSURFACE_jfieldId;

		[Register ("H264_DECSURFACE")]
		public static global::Com.VC.Data.Enums.DevicePropertyType H264Decsurface {
			get {
				if (H264_DECSURFACE_jfieldId == IntPtr.Zero)
					H264_DECSURFACE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "H264_DECSURFACE", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, H264_DECSURFACE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr H264_DEC_FORMAT_jfieldId;

		[Register ("H264_DEC_FORMAT")]
		public static global::Com.VC.Data.Enums.DevicePropertyType H264DecFormat {
			get {
				if (H264_DEC_FORMAT_jfieldId == IntPtr.Zero)
					H264_DEC_FORMAT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "H264_DEC_FORMAT", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, H264_DEC_FORMAT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr H264_ENC_jfieldId;

		[Register ("H264_ENC")]
		public static global::Com.VC.Data.Enums.DevicePropertyType H264Enc {
			get {
				if (H264_ENC_jfieldId == IntPtr.Zero)
					H264_ENC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "H264_ENC", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, H264_ENC_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr H264_ENC_FORMAT_jfieldId;

		[Register ("H264_ENC_FORMAT")]
		public static global::Com.VC.Data.Enums.DevicePropertyType H264EncFormat {
			get {
				if (H264_ENC_FORMAT_jfieldId == IntPtr.Zero)
					H264_ENC_FORMAT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "H264_ENC_FORMAT", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, H264_ENC_FORMAT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr HWENCSTEPS_jfieldId;

		/// <summary>
		/// HWENCSTEPS has no underscores, so its managed name Hwencsteps only lower-cases the
		/// letters after the first.
		/// </summary>
		[Register ("HWENCSTEPS")]
		public static global::Com.VC.Data.Enums.DevicePropertyType Hwencsteps {
			get {
				if (HWENCSTEPS_jfieldId == IntPtr.Zero)
					HWENCSTEPS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HWENCSTEPS", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HWENCSTEPS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr IGNORE_LIST_jfieldId;

		[Register ("IGNORE_LIST")]
		public static global::Com.VC.Data.Enums.DevicePropertyType IgnoreList {
			get {
				if (IGNORE_LIST_jfieldId == IntPtr.Zero)
					IGNORE_LIST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IGNORE_LIST", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IGNORE_LIST_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr IGNORE_PROXIMITY_jfieldId;

		[Register ("IGNORE_PROXIMITY")]
		public static global::Com.VC.Data.Enums.DevicePropertyType IgnoreProximity {
			get {
				if (IGNORE_PROXIMITY_jfieldId == IntPtr.Zero)
					IGNORE_PROXIMITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IGNORE_PROXIMITY", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IGNORE_PROXIMITY_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr MAX_WINDOW_GEOMETRY_jfieldId;

		[Register ("MAX_WINDOW_GEOMETRY")]
		public static global::Com.VC.Data.Enums.DevicePropertyType MaxWindowGeometry {
			get {
				if (MAX_WINDOW_GEOMETRY_jfieldId == IntPtr.Zero)
					MAX_WINDOW_GEOMETRY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MAX_WINDOW_GEOMETRY", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MAX_WINDOW_GEOMETRY_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The VP8 constants mirror the H264 ones one for one (base, DEC, DECSURFACE, DEC_FORMAT,
		/// ENC, ENC_FORMAT), each with its own cached field ID.
		/// </summary>
		static IntPtr VP8_jfieldId;

		[Register ("VP8")]
		public static global::Com.VC.Data.Enums.DevicePropertyType Vp8 {
			get {
				if (VP8_jfieldId == IntPtr.Zero)
					VP8_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VP8", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VP8_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr VP8_DEC_jfieldId;

		[Register ("VP8_DEC")]
		public static global::Com.VC.Data.Enums.DevicePropertyType Vp8Dec {
			get {
				if (VP8_DEC_jfieldId == IntPtr.Zero)
					VP8_DEC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VP8_DEC", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VP8_DEC_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr VP8_DECSURFACE_jfieldId;

		[Register ("VP8_DECSURFACE")]
		public static global::Com.VC.Data.Enums.DevicePropertyType Vp8Decsurface {
			get {
				if (VP8_DECSURFACE_jfieldId == IntPtr.Zero)
					VP8_DECSURFACE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VP8_DECSURFACE", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VP8_DECSURFACE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr VP8_DEC_FORMAT_jfieldId;

		[Register ("VP8_DEC_FORMAT")]
		public static global::Com.VC.Data.Enums.DevicePropertyType Vp8DecFormat {
			get {
				if (VP8_DEC_FORMAT_jfieldId == IntPtr.Zero)
					VP8_DEC_FORMAT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VP8_DEC_FORMAT", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VP8_DEC_FORMAT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr VP8_ENC_jfieldId;

		[Register ("VP8_ENC")]
		public static global::Com.VC.Data.Enums.DevicePropertyType Vp8Enc {
			get {
				if (VP8_ENC_jfieldId == IntPtr.Zero)
					VP8_ENC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VP8_ENC", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VP8_ENC_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr VP8_ENC_FORMAT_jfieldId;

		[Register ("VP8_ENC_FORMAT")]
		public static global::Com.VC.Data.Enums.DevicePropertyType Vp8EncFormat {
			get {
				if (VP8_ENC_FORMAT_jfieldId == IntPtr.Zero)
					VP8_ENC_FORMAT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VP8_ENC_FORMAT", "Lcom/vc/data/enums/DevicePropertyType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VP8_ENC_FORMAT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached handle to the Java class, filled on first use and shared by every property,
		/// ValueOf and Values in this type.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass perform the lookup only while
				// the handle is still IntPtr.Zero and reuse it afterwards. The slash-separated
				// name must match the Register attribute on the class.
				return JNIEnv.FindClass ("com/vc/data/enums/DevicePropertyType", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell Java.Lang.Object which Java class and managed type
		/// this binding stands for. The runtime uses them to choose how calls on an instance are
		/// dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DevicePropertyType); }
		}

		/// <summary>
		/// Instances are created only from an existing Java reference, and transfer states whether
		/// the new peer takes ownership of that reference.
		/// </summary>
		internal DevicePropertyType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID for the Java static valueOf(String), which stays zero until the first
		/// ValueOf call.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/vc/data/enums/DevicePropertyType;", "")]
		public static unsafe global::Com.VC.Data.Enums.DevicePropertyType ValueOf (string name)
		{
			// The descriptor "(Ljava/lang/String;)Lcom/vc/data/enums/DevicePropertyType;" means
			// one String argument returning this enum. Both the name and the descriptor must match
			// the Java method for the lookup to succeed.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/vc/data/enums/DevicePropertyType;");
			// The managed name is copied into a new Java string held as a local reference, which
			// the finally block deletes whether or not the call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// JNI takes call arguments as a JValue array, and stackalloc keeps this one-slot
				// array on the stack, which is why the method is marked unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				// The Java valueOf needs the exact constant name, e.g. "H264_DEC" rather than the
				// property name "H264Dec", and throws when no constant has that name. The result
				// reference is handed to the managed peer as in the property getters.
				var __rm = global::Java.Lang.Object.GetObject<global::Com.VC.Data.Enums.DevicePropertyType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Deleting the argument string here keeps local references from piling up across
				// repeated calls. The returned enum reference is unaffected because its ownership
				// was already transferred.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached method ID for the Java static values(), with descriptor "()[L…;" meaning no
		/// arguments and an array of this enum as the result.
		/// </summary>
		static IntPtr id_values;
		[Register ("values", "()[Lcom/vc/data/enums/DevicePropertyType;", "")]
		public static unsafe global::Com.VC.Data.Enums.DevicePropertyType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/vc/data/enums/DevicePropertyType;");
			try {
				// JNIEnv.GetArray converts the Java array returned by values() into a managed
				// DevicePropertyType[] and takes ownership of the array's local reference.
				// Elements come in the Java declaration order of the constants.
				return (global::Com.VC.Data.Enums.DevicePropertyType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.VC.Data.Enums.DevicePropertyType));
			} finally {
			}
		}

	}
}
