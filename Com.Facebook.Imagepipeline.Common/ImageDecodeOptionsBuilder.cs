/*
 * Wraps a Java decode-options builder so managed code can read and change its settings through JNI
 * and then call Build to get an ImageDecodeOptions object. Each property getter and Set method
 * forwards to the Java method with the same name and JNI signature, using the shared _members
 * table. Every setter returns the builder that Java hands back, so calls can be chained. The
 * static n_ methods and their Get...Handler factories serve the opposite direction: when Java
 * calls one of these methods on an object whose managed subclass overrides it, the runtime uses
 * the handler named in the Register attribute to reach the managed override. The constructor must
 * create the Java object before any member is used, because every call passes this object's Handle
 * to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Imagepipeline.Common
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']"
    [global::Android.Runtime.Register("com/facebook/imagepipeline/common/ImageDecodeOptionsBuilder", DoNotGenerateAcw=true)]
    public class ImageDecodeOptionsBuilder : global::Java.Lang.Object
    {

        /// <summary>
        /// Returns the JNI handle of the Java class, taken from the shared member table so no
        /// separate class lookup is made. The new modifier hides the base class's member of the
        /// same name, so code in this assembly gets this type's class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base class this type's member table, so calls made through Java.Lang.Object
        /// resolve methods on this Java class rather than on java.lang.Object.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the base class which Java class and managed type this
        /// wrapper binds. The runtime compares them with an instance's actual type to tell a plain
        /// instance of this type from a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists instead of
        /// creating one. transfer decides whether this wrapper takes over the given JNI reference
        /// or makes its own. A wrong value can either free a reference the caller still uses or
        /// leak one.
        /// </summary>
        protected ImageDecodeOptionsBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Shared by every member below. It binds this type to its Java class name and caches
        /// method IDs, keyed by the name-and-signature strings that each member passes in. Because
        /// it is static readonly, it is set up once with the type, before any instance member runs.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/facebook/imagepipeline/common/ImageDecodeOptionsBuilder", typeof (ImageDecodeOptionsBuilder));

        /// <summary>
        /// Passes IntPtr.Zero to the base so the wrapper starts with no handle. It then creates the
        /// Java object itself through the no-argument ()V constructor.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ImageDecodeOptionsBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java side created this object and bound this
            // managed peer before this body ran. Creating a second Java object here would leave
            // the first one orphaned, so the constructor stops.
            if (Handle != IntPtr.Zero)
                return;

            // Uses GetType() instead of the static type, so a managed subclass gets its own Java
            // type allocated. The result is a local reference to an object whose Java constructor
            // has not run yet.
            var __ctorResult = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // TransferLocalRef hands the local reference to this wrapper, which keeps its own
            // reference and frees the local one. The handle must be set before the next step,
            // because the Java constructor is invoked on it.
            SetHandle (__ctorResult.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java ()V constructor on the object just allocated. Only after this step may
            // the getters, setters and Build below be used.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }



        /// <summary>
        /// Cached delegate for Java-to-managed calls of getBitmapConfig. It stays null until the
        /// runtime first asks for it through the handler below.
        /// </summary>
        static Delegate cb_getBitmapConfig;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on BitmapConfig names this method, and the runtime finds it by
        /// that string when a managed subclass overrides the property. It builds the delegate on
        /// first request and returns the cached one afterward. CreateDelegate wraps
        /// n_GetBitmapConfig so that a managed exception is handled at the JNI boundary instead of
        /// unwinding through Java frames.
        /// </summary>
        static Delegate GetGetBitmapConfigHandler ()
        {
            if (cb_getBitmapConfig == null)
                cb_getBitmapConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBitmapConfig);
            return cb_getBitmapConfig;
        }

        /// <summary>
        /// Runs when Java calls getBitmapConfig on an object backed by a managed peer. It finds
        /// that peer and reads the managed property, which dispatches to any override.
        /// </summary>
        static IntPtr n_GetBitmapConfig (IntPtr jnienv, IntPtr native__this)
        {
            // Uses DoNotTransfer because native__this belongs to the JNI call frame. Taking
            // ownership would free a reference that the Java caller still holds.
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle returns a new local reference, which Java receives as the return
            // value. A null config comes back as a zero handle, which Java sees as null.
            return JNIEnv.ToLocalJniHandle (__this.BitmapConfig);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the config currently held by the Java builder; this wrapper stores no option
        /// values of its own. The call returns a local reference. TransferLocalRef lets the
        /// resulting wrapper own and release that reference, and a null Java result becomes null.
        /// </summary>
        public virtual unsafe global::Android.Graphics.Bitmap.Config BitmapConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='getBitmapConfig' and count(parameter)=0]"
            [Register ("getBitmapConfig", "()Landroid/graphics/Bitmap$Config;", "GetGetBitmapConfigHandler")]
			get {
				// The name-dot-signature string is the key _members uses to look up and cache the
				// method ID. It must match the Java method name and JNI signature exactly, or the
				// lookup fails at call time.
				const string __id = "getBitmapConfig.()Landroid/graphics/Bitmap$Config;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap.Config>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

        /// <summary>
        /// Delegate cache for the getBitmapTransformation callback, filled on first request.
        /// </summary>
        static Delegate cb_getBitmapTransformation;
#pragma warning disable 0169
        /// <summary>
        /// Follows the same lazy pattern as the config handler: one delegate is created on first
        /// request and reused for all later requests.
        /// </summary>
        static Delegate GetGetBitmapTransformationHandler ()
        {
            if (cb_getBitmapTransformation == null)
                cb_getBitmapTransformation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBitmapTransformation);
            return cb_getBitmapTransformation;
        }

        /// <summary>
        /// Callback for Java calls of getBitmapTransformation. The managed result is an interface
        /// value, and ToLocalJniHandle takes the Java object behind it, or zero for null.
        /// </summary>
        static IntPtr n_GetBitmapTransformation (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.BitmapTransformation);
        }
#pragma warning restore 0169

        /// <summary>
        /// Returns the transformation as an interface. GetObject binds the returned reference to
        /// the managed object already registered for it, or creates a wrapper that forwards calls
        /// to Java when none is registered.
        /// </summary>
        public virtual unsafe global::Com.Facebook.Imagepipeline.Transformation.IBitmapTransformation BitmapTransformation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='getBitmapTransformation' and count(parameter)=0]"
            [Register ("getBitmapTransformation", "()Lcom/facebook/imagepipeline/transformation/BitmapTransformation;", "GetGetBitmapTransformationHandler")]
			get {
				// The signature names the Java type BitmapTransformation, while the managed type
				// is IBitmapTransformation. The string must keep the Java name.
				const string __id = "getBitmapTransformation.()Lcom/facebook/imagepipeline/transformation/BitmapTransformation;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Transformation.IBitmapTransformation>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

        /// <summary>
        /// Delegate cache for the getColorSpace callback.
        /// </summary>
        static Delegate cb_getColorSpace;
#pragma warning disable 0169
        static Delegate GetGetColorSpaceHandler ()
        {
            if (cb_getColorSpace == null)
                cb_getColorSpace = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetColorSpace);
            return cb_getColorSpace;
        }

        /// <summary>
        /// Reverse path for getColorSpace, with the same shape as n_GetBitmapConfig: borrow the
        /// caller's reference, read the managed property, and return a fresh local reference or
        /// zero.
        /// </summary>
        static IntPtr n_GetColorSpace (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ColorSpace);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the color space held by the Java builder. A null Java result comes back as null.
        /// </summary>
        public virtual unsafe global::Android.Graphics.ColorSpace ColorSpace {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='getColorSpace' and count(parameter)=0]"
            [Register ("getColorSpace", "()Landroid/graphics/ColorSpace;", "GetGetColorSpaceHandler")]
			get {
				const string __id = "getColorSpace.()Landroid/graphics/ColorSpace;";
				// The method takes no arguments, so null is passed in place of an argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.ColorSpace>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

        /// <summary>
        /// Delegate cache for the getCustomImageDecoder callback.
        /// </summary>
        static Delegate cb_getCustomImageDecoder;
#pragma warning disable 0169
        static Delegate GetGetCustomImageDecoderHandler ()
        {
            if (cb_getCustomImageDecoder == null)
                cb_getCustomImageDecoder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCustomImageDecoder);
            return cb_getCustomImageDecoder;
        }

        /// <summary>
        /// Callback for Java calls of getCustomImageDecoder. It returns the Java object behind the
        /// managed decoder, or zero when the property is null.
        /// </summary>
        static IntPtr n_GetCustomImageDecoder (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CustomImageDecoder);
        }
#pragma warning restore 0169

        /// <summary>
        /// Returns the custom decoder as the IImageDecoder interface, wrapping the Java object that
        /// getCustomImageDecoder returns. Null stays null.
        /// </summary>
        public virtual unsafe global::Com.Facebook.Imagepipeline.Decoder.IImageDecoder CustomImageDecoder {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='getCustomImageDecoder' and count(parameter)=0]"
            [Register ("getCustomImageDecoder", "()Lcom/facebook/imagepipeline/decoder/ImageDecoder;", "GetGetCustomImageDecoderHandler")]
			get {
				const string __id = "getCustomImageDecoder.()Lcom/facebook/imagepipeline/decoder/ImageDecoder;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Decoder.IImageDecoder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

        /// <summary>
        /// Delegate cache for getDecodeAllFrames. Its delegate returns bool rather than a handle,
        /// because the Java return value is a primitive.
        /// </summary>
        static Delegate cb_getDecodeAllFrames;
#pragma warning disable 0169
        static Delegate GetGetDecodeAllFramesHandler ()
        {
            if (cb_getDecodeAllFrames == null)
                cb_getDecodeAllFrames = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetDecodeAllFrames);
            return cb_getDecodeAllFrames;
        }

        /// <summary>
        /// A primitive result needs no handle conversion, so the managed bool goes straight back as
        /// Java's boolean.
        /// </summary>
        static bool n_GetDecodeAllFrames (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DecodeAllFrames;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the flag through InvokeVirtualBooleanMethod, which returns a plain bool. There is
        /// no reference to own or release.
        /// </summary>
        public virtual unsafe bool DecodeAllFrames {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='getDecodeAllFrames' and count(parameter)=0]"
            [Register ("getDecodeAllFrames", "()Z", "GetGetDecodeAllFramesHandler")]
			get {
				// Z is the JNI type code for boolean.
				const string __id = "getDecodeAllFrames.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

        /// <summary>
        /// Delegate cache for the getDecodePreviewFrame callback, typed to return bool.
        /// </summary>
        static Delegate cb_getDecodePreviewFrame;
#pragma warning disable 0169
        static Delegate GetGetDecodePreviewFrameHandler ()
        {
            if (cb_getDecodePreviewFrame == null)
                cb_getDecodePreviewFrame = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetDecodePreviewFrame);
            return cb_getDecodePreviewFrame;
        }

        /// <summary>
        /// Same as the other boolean callbacks: it borrows the caller's reference, reads the
        /// managed flag and returns it unchanged.
        /// </summary>
        static bool n_GetDecodePreviewFrame (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DecodePreviewFrame;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the Java builder's flag directly as a bool.
        /// </summary>
        public virtual unsafe bool DecodePreviewFrame {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='getDecodePreviewFrame' and count(parameter)=0]"
            [Register ("getDecodePreviewFrame", "()Z", "GetGetDecodePreviewFrameHandler")]
			get {
				const string __id = "getDecodePreviewFrame.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

        /// <summary>
        /// Delegate cache for the getForceStaticImage callback.
        /// </summary>
        static Delegate cb_getForceStaticImage;
#pragma warning disable 0169
        static Delegate GetGetForceStaticImageHandler ()
        {
            if (cb_getForceStaticImage == null)
                cb_getForceStaticImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetForceStaticImage);
            return cb_getForceStaticImage;
        }

        /// <summary>
        /// Returns the managed ForceStaticImage value to the Java caller with no conversion.
        /// </summary>
        static bool n_GetForceStaticImage (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ForceStaticImage;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the flag from the Java builder each time; nothing is cached on the managed side.
        /// </summary>
        public virtual unsafe bool ForceStaticImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='getForceStaticImage' and count(parameter)=0]"
            [Register ("getForceStaticImage", "()Z", "GetGetForceStaticImageHandler")]
			get {
				const string __id = "getForceStaticImage.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

        static Delegate cb_getMinDecodeIntervalMs;
#pragma warning disable 0169
        static Delegate GetGetMinDecodeIntervalMsHandler ()
        {
            if (cb_getMinDecodeIntervalMs == null)
                cb_getMinDecodeIntervalMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinDecodeIntervalMs);
            return cb_getMinDecodeIntervalMs;
        }

        /// <summary>
        /// Passes the managed int straight back to Java, with no conversion or range check.
        /// </summary>
        static int n_GetMinDecodeIntervalMs (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MinDecodeIntervalMs;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the Java int as it is, so any value the builder holds, negative ones included,
        /// comes back unchanged.
        /// </summary>
        public virtual unsafe int MinDecodeIntervalMs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='getMinDecodeIntervalMs' and count(parameter)=0]"
            [Register ("getMinDecodeIntervalMs", "()I", "GetGetMinDecodeIntervalMsHandler")]
			get {
				const string __id = "getMinDecodeIntervalMs.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

        /// <summary>
        /// Delegate cache for the getUseLastFrameForPreview callback.
        /// </summary>
        static Delegate cb_getUseLastFrameForPreview;
#pragma warning disable 0169
        static Delegate GetGetUseLastFrameForPreviewHandler ()
        {
            if (cb_getUseLastFrameForPreview == null)
                cb_getUseLastFrameForPreview = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetUseLastFrameForPreview);
            return cb_getUseLastFrameForPreview;
        }

        /// <summary>
        /// Returns the managed UseLastFrameForPreview flag to the Java caller with no conversion.
        /// </summary>
        static bool n_GetUseLastFrameForPreview (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.UseLastFrameForPreview;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the flag from the Java builder through a boolean call; no reference handling is
        /// needed.
        /// </summary>
        public virtual unsafe bool UseLastFrameForPreview {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='getUseLastFrameForPreview' and count(parameter)=0]"
            [Register ("getUseLastFrameForPreview", "()Z", "GetGetUseLastFrameForPreviewHandler")]
			get {
				const string __id = "getUseLastFrameForPreview.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

        /// <summary>
        /// Delegate cache for the build callback.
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
        /// Called when Java invokes build on an object with a managed override. The result of the
        /// managed Build is turned into a new local reference, or zero if it returns null.
        /// </summary>
        static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Build ());
        }
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='build' and count(parameter)=0]"
        [Register ("build", "()Lcom/facebook/imagepipeline/common/ImageDecodeOptions;", "GetBuildHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptions Build ()
		{
			// Build takes no parameters. Its signature names the Java ImageDecodeOptions type,
			// which GetObject wraps as the managed ImageDecodeOptions.
			const string __id = "build.()Lcom/facebook/imagepipeline/common/ImageDecodeOptions;";
			// Every Build call goes to the Java builder, because this wrapper holds no option
			// state. Settings changed through Java are therefore reflected too.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptions>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

        /// <summary>
        /// Delegate cache for the setBitmapConfig callback. Its delegate takes the argument handle
        /// and returns the builder handle.
        /// </summary>
        static Delegate cb_setBitmapConfig_Landroid_graphics_Bitmap_Config_;
#pragma warning disable 0169
        static Delegate GetSetBitmapConfig_Landroid_graphics_Bitmap_Config_Handler ()
        {
            if (cb_setBitmapConfig_Landroid_graphics_Bitmap_Config_ == null)
                cb_setBitmapConfig_Landroid_graphics_Bitmap_Config_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetBitmapConfig_Landroid_graphics_Bitmap_Config_);
            return cb_setBitmapConfig_Landroid_graphics_Bitmap_Config_;
        }

        /// <summary>
        /// Reverse path for setBitmapConfig. The argument reference belongs to the Java caller, so,
        /// like native__this, it is wrapped with DoNotTransfer. The builder that the managed setter
        /// returns goes back as a new local reference.
        /// </summary>
        static IntPtr n_SetBitmapConfig_Landroid_graphics_Bitmap_Config_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmapConfig)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Bitmap.Config bitmapConfig = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap.Config> (native_bitmapConfig, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetBitmapConfig (bitmapConfig));
        }
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='setBitmapConfig' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap.Config']]"
        [Register ("setBitmapConfig", "(Landroid/graphics/Bitmap$Config;)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;", "GetSetBitmapConfig_Landroid_graphics_Bitmap_Config_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder SetBitmapConfig (global::Android.Graphics.Bitmap.Config bitmapConfig)
		{
			// Both the parameter type and the return type appear in the signature, so changing
			// either one breaks the method lookup.
			const string __id = "setBitmapConfig.(Landroid/graphics/Bitmap$Config;)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;";
			// Reserves one argument slot on the stack. The stackalloc is why the method is marked
			// unsafe, and the buffer lasts only for this call.
			var __args = stackalloc JniArgumentValue [1];
			// A null config is sent as IntPtr.Zero, which Java sees as null. Otherwise the slot
			// carries the wrapper's handle, which stays valid only while the wrapper is alive.
			__args [0] = new JniArgumentValue (bitmapConfig == null ? IntPtr.Zero : ((global::Java.Lang.Object) bitmapConfig).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the builder that Java returns. Chained calls continue on this result.
				var __r = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the config wrapper reachable until after the Java call. Without this, the
			// collector could finalize the wrapper once its Handle had been read and release the
			// reference while Java still used it.
			GC.KeepAlive (bitmapConfig);
			return __r;
		}

        /// <summary>
        /// Delegate cache for the setBitmapTransformation callback.
        /// </summary>
        static Delegate cb_setBitmapTransformation_Lcom_facebook_imagepipeline_transformation_BitmapTransformation_;
#pragma warning disable 0169
        static Delegate GetSetBitmapTransformation_Lcom_facebook_imagepipeline_transformation_BitmapTransformation_Handler ()
        {
            if (cb_setBitmapTransformation_Lcom_facebook_imagepipeline_transformation_BitmapTransformation_ == null)
                cb_setBitmapTransformation_Lcom_facebook_imagepipeline_transformation_BitmapTransformation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetBitmapTransformation_Lcom_facebook_imagepipeline_transformation_BitmapTransformation_);
            return cb_setBitmapTransformation_Lcom_facebook_imagepipeline_transformation_BitmapTransformation_;
        }

        /// <summary>
        /// Works like the config callback, except that the argument is bound as the
        /// IBitmapTransformation interface. A wrapper is created when no managed object is
        /// registered for that Java object.
        /// </summary>
        static IntPtr n_SetBitmapTransformation_Lcom_facebook_imagepipeline_transformation_BitmapTransformation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmapTransformation)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Facebook.Imagepipeline.Transformation.IBitmapTransformation bitmapTransformation = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Transformation.IBitmapTransformation> (native_bitmapTransformation, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetBitmapTransformation (bitmapTransformation));
        }
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='setBitmapTransformation' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.transformation.BitmapTransformation']]"
        [Register ("setBitmapTransformation", "(Lcom/facebook/imagepipeline/transformation/BitmapTransformation;)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;", "GetSetBitmapTransformation_Lcom_facebook_imagepipeline_transformation_BitmapTransformation_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder SetBitmapTransformation (global::Com.Facebook.Imagepipeline.Transformation.IBitmapTransformation bitmapTransformation)
		{
			const string __id = "setBitmapTransformation.(Lcom/facebook/imagepipeline/transformation/BitmapTransformation;)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;";
			var __args = stackalloc JniArgumentValue [1];
			// The cast to Java.Lang.Object requires the implementation to derive from it. An
			// implementation that does not derive from it makes this line throw
			// InvalidCastException before any Java call is made. Null is sent as Java null.
			__args [0] = new JniArgumentValue ((bitmapTransformation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmapTransformation).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Needed for the same reason as in SetBitmapConfig: the argument's wrapper must stay
			// alive until Java has finished with its handle.
			GC.KeepAlive (bitmapTransformation);
			return __r;
		}

        /// <summary>
        /// Delegate cache for the setColorSpace callback.
        /// </summary>
        static Delegate cb_setColorSpace_Landroid_graphics_ColorSpace_;
#pragma warning disable 0169
        static Delegate GetSetColorSpace_Landroid_graphics_ColorSpace_Handler ()
        {
            if (cb_setColorSpace_Landroid_graphics_ColorSpace_ == null)
                cb_setColorSpace_Landroid_graphics_ColorSpace_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetColorSpace_Landroid_graphics_ColorSpace_);
            return cb_setColorSpace_Landroid_graphics_ColorSpace_;
        }

        /// <summary>
        /// Borrows both the builder reference and the color space reference from the Java caller,
        /// then calls the managed SetColorSpace.
        /// </summary>
        static IntPtr n_SetColorSpace_Landroid_graphics_ColorSpace_ (IntPtr jnienv, IntPtr native__this, IntPtr native_colorSpace)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.ColorSpace colorSpace = global::Java.Lang.Object.GetObject<global::Android.Graphics.ColorSpace> (native_colorSpace, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetColorSpace (colorSpace));
        }
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='setColorSpace' and count(parameter)=1 and parameter[1][@type='android.graphics.ColorSpace']]"
        [Register ("setColorSpace", "(Landroid/graphics/ColorSpace;)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;", "GetSetColorSpace_Landroid_graphics_ColorSpace_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder SetColorSpace (global::Android.Graphics.ColorSpace colorSpace)
		{
			const string __id = "setColorSpace.(Landroid/graphics/ColorSpace;)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;";
			var __args = stackalloc JniArgumentValue [1];
			// Sends Java null when colorSpace is null; otherwise it sends the wrapper's handle.
			__args [0] = new JniArgumentValue (colorSpace == null ? IntPtr.Zero : ((global::Java.Lang.Object) colorSpace).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the color space wrapper alive until after the Java call has returned.
			GC.KeepAlive (colorSpace);
			return __r;
		}

        /// <summary>
        /// Delegate cache for the setCustomImageDecoder callback.
        /// </summary>
        static Delegate cb_setCustomImageDecoder_Lcom_facebook_imagepipeline_decoder_ImageDecoder_;
#pragma warning disable 0169
        static Delegate GetSetCustomImageDecoder_Lcom_facebook_imagepipeline_decoder_ImageDecoder_Handler ()
        {
            if (cb_setCustomImageDecoder_Lcom_facebook_imagepipeline_decoder_ImageDecoder_ == null)
                cb_setCustomImageDecoder_Lcom_facebook_imagepipeline_decoder_ImageDecoder_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomImageDecoder_Lcom_facebook_imagepipeline_decoder_ImageDecoder_);
            return cb_setCustomImageDecoder_Lcom_facebook_imagepipeline_decoder_ImageDecoder_;
        }

        /// <summary>
        /// Binds the decoder argument as IImageDecoder with DoNotTransfer, because the Java caller
        /// keeps ownership of it.
        /// </summary>
        static IntPtr n_SetCustomImageDecoder_Lcom_facebook_imagepipeline_decoder_ImageDecoder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customImageDecoder)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Facebook.Imagepipeline.Decoder.IImageDecoder customImageDecoder = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Decoder.IImageDecoder> (native_customImageDecoder, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetCustomImageDecoder (customImageDecoder));
        }
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='setCustomImageDecoder' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.decoder.ImageDecoder']]"
        [Register ("setCustomImageDecoder", "(Lcom/facebook/imagepipeline/decoder/ImageDecoder;)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;", "GetSetCustomImageDecoder_Lcom_facebook_imagepipeline_decoder_ImageDecoder_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder SetCustomImageDecoder (global::Com.Facebook.Imagepipeline.Decoder.IImageDecoder customImageDecoder)
		{
			const string __id = "setCustomImageDecoder.(Lcom/facebook/imagepipeline/decoder/ImageDecoder;)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;";
			var __args = stackalloc JniArgumentValue [1];
			// Follows the same cast rule as SetBitmapTransformation: a decoder that is not a
			// Java.Lang.Object throws here, and null is sent as Java null.
			__args [0] = new JniArgumentValue ((customImageDecoder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customImageDecoder).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the decoder wrapper reachable until the Java call has used its handle.
			GC.KeepAlive (customImageDecoder);
			return __r;
		}

        /// <summary>
        /// Delegate cache for setDecodeAllFrames. The bool parameter in the delegate type matches
        /// the Z argument.
        /// </summary>
        static Delegate cb_setDecodeAllFrames_Z;
#pragma warning disable 0169
        static Delegate GetSetDecodeAllFrames_ZHandler ()
        {
            if (cb_setDecodeAllFrames_Z == null)
                cb_setDecodeAllFrames_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetDecodeAllFrames_Z);
            return cb_setDecodeAllFrames_Z;
        }

        /// <summary>
        /// The Java boolean arrives as a managed bool and goes straight to the managed setter.
        /// </summary>
        static IntPtr n_SetDecodeAllFrames_Z (IntPtr jnienv, IntPtr native__this, bool decodeAllFrames)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetDecodeAllFrames (decodeAllFrames));
        }
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='setDecodeAllFrames' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setDecodeAllFrames", "(Z)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;", "GetSetDecodeAllFrames_ZHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder SetDecodeAllFrames (bool decodeAllFrames)
		{
			const string __id = "setDecodeAllFrames.(Z)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;";
			var __args = stackalloc JniArgumentValue [1];
			// A bool is carried by value in the argument slot, so nothing needs GC.KeepAlive after
			// the call.
			__args [0] = new JniArgumentValue (decodeAllFrames);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Unlike the object setters, this one returns the wrapped result directly, because
			// there is no argument to keep alive.
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

        /// <summary>
        /// Delegate cache for the setDecodePreviewFrame callback.
        /// </summary>
        static Delegate cb_setDecodePreviewFrame_Z;
#pragma warning disable 0169
        static Delegate GetSetDecodePreviewFrame_ZHandler ()
        {
            if (cb_setDecodePreviewFrame_Z == null)
                cb_setDecodePreviewFrame_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetDecodePreviewFrame_Z);
            return cb_setDecodePreviewFrame_Z;
        }

        /// <summary>
        /// Passes the Java boolean to the managed setter and returns its builder as a local
        /// reference.
        /// </summary>
        static IntPtr n_SetDecodePreviewFrame_Z (IntPtr jnienv, IntPtr native__this, bool decodePreviewFrame)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetDecodePreviewFrame (decodePreviewFrame));
        }
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='setDecodePreviewFrame' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setDecodePreviewFrame", "(Z)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;", "GetSetDecodePreviewFrame_ZHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder SetDecodePreviewFrame (bool decodePreviewFrame)
		{
			const string __id = "setDecodePreviewFrame.(Z)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;";
			var __args = stackalloc JniArgumentValue [1];
			// The flag travels by value, so no keep-alive is needed.
			__args [0] = new JniArgumentValue (decodePreviewFrame);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

        /// <summary>
        /// Delegate cache for the setForceStaticImage callback.
        /// </summary>
        static Delegate cb_setForceStaticImage_Z;
#pragma warning disable 0169
        static Delegate GetSetForceStaticImage_ZHandler ()
        {
            if (cb_setForceStaticImage_Z == null)
                cb_setForceStaticImage_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetForceStaticImage_Z);
            return cb_setForceStaticImage_Z;
        }

        /// <summary>
        /// Passes the Java boolean to the managed setter and returns the resulting builder to Java.
        /// </summary>
        static IntPtr n_SetForceStaticImage_Z (IntPtr jnienv, IntPtr native__this, bool forceStaticImage)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetForceStaticImage (forceStaticImage));
        }
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='setForceStaticImage' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setForceStaticImage", "(Z)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;", "GetSetForceStaticImage_ZHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder SetForceStaticImage (bool forceStaticImage)
		{
			const string __id = "setForceStaticImage.(Z)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;";
			var __args = stackalloc JniArgumentValue [1];
			// The flag is copied into the argument slot by value.
			__args [0] = new JniArgumentValue (forceStaticImage);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

        /// <summary>
        /// Delegate cache for the setFrom callback.
        /// </summary>
        static Delegate cb_setFrom_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_;
#pragma warning disable 0169
        static Delegate GetSetFrom_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_Handler ()
        {
            if (cb_setFrom_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_ == null)
                cb_setFrom_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFrom_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_);
            return cb_setFrom_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_;
        }

        /// <summary>
        /// Binds the options argument with DoNotTransfer, because the Java caller owns it, then
        /// calls the managed SetFrom.
        /// </summary>
        static IntPtr n_SetFrom_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptions options = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptions> (native_options, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetFrom (options));
        }
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='setFrom' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.common.ImageDecodeOptions']]"
        [Register ("setFrom", "(Lcom/facebook/imagepipeline/common/ImageDecodeOptions;)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;", "GetSetFrom_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder SetFrom (global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptions options)
		{
			const string __id = "setFrom.(Lcom/facebook/imagepipeline/common/ImageDecodeOptions;)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;";
			var __args = stackalloc JniArgumentValue [1];
			// Sends the options object's handle, or Java null when options is null. No check is
			// made on this side.
			__args [0] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the options wrapper alive until the Java call that reads it has returned.
			GC.KeepAlive (options);
			return __r;
		}

        static Delegate cb_setMinDecodeIntervalMs_I;
#pragma warning disable 0169
        static Delegate GetSetMinDecodeIntervalMs_IHandler ()
        {
            if (cb_setMinDecodeIntervalMs_I == null)
                cb_setMinDecodeIntervalMs_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetMinDecodeIntervalMs_I);
            return cb_setMinDecodeIntervalMs_I;
        }

        /// <summary>
        /// The int arrives from Java unchanged and is passed to the managed setter.
        /// </summary>
        static IntPtr n_SetMinDecodeIntervalMs_I (IntPtr jnienv, IntPtr native__this, int intervalMs)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetMinDecodeIntervalMs (intervalMs));
        }
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='setMinDecodeIntervalMs' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setMinDecodeIntervalMs", "(I)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;", "GetSetMinDecodeIntervalMs_IHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder SetMinDecodeIntervalMs (int intervalMs)
		{
			const string __id = "setMinDecodeIntervalMs.(I)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;";
			var __args = stackalloc JniArgumentValue [1];
			// The value reaches Java unchanged; for example, 250 arrives as the Java int 250.
			// Negative values are not rejected here.
			__args [0] = new JniArgumentValue (intervalMs);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

        /// <summary>
        /// Delegate cache for the setUseLastFrameForPreview callback.
        /// </summary>
        static Delegate cb_setUseLastFrameForPreview_Z;
#pragma warning disable 0169
        static Delegate GetSetUseLastFrameForPreview_ZHandler ()
        {
            if (cb_setUseLastFrameForPreview_Z == null)
                cb_setUseLastFrameForPreview_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetUseLastFrameForPreview_Z);
            return cb_setUseLastFrameForPreview_Z;
        }

        /// <summary>
        /// Passes the Java boolean to the managed setter and returns the resulting builder as a new
        /// local reference.
        /// </summary>
        static IntPtr n_SetUseLastFrameForPreview_Z (IntPtr jnienv, IntPtr native__this, bool useLastFrameForPreview)
        {
            global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetUseLastFrameForPreview (useLastFrameForPreview));
        }
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.common']/class[@name='ImageDecodeOptionsBuilder']/method[@name='setUseLastFrameForPreview' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setUseLastFrameForPreview", "(Z)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;", "GetSetUseLastFrameForPreview_ZHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder SetUseLastFrameForPreview (bool useLastFrameForPreview)
		{
			const string __id = "setUseLastFrameForPreview.(Z)Lcom/facebook/imagepipeline/common/ImageDecodeOptionsBuilder;";
			var __args = stackalloc JniArgumentValue [1];
			// The flag travels by value in the single argument slot.
			__args [0] = new JniArgumentValue (useLastFrameForPreview);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the builder Java returns so the chain can continue.
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptionsBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
