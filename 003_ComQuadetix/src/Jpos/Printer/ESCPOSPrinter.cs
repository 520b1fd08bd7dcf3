using System;
using System.Linq;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadetix.Jpos.Printer {
	/// <summary>
	/// <para>The ESCPOSPrinter class encapsulates all of the functionality provided by an ESCPOS printer, using ESC/POS commands</para> 
	/// </summary>
	/// <remarks>
	/// <para>The ESCPOSPrinter class encapsulates all of the functionality provided by an ESCPOS printer, using ESC/POS commands</para> 
	/// </remarks>
	[global::Android.Runtime.Register ("com/quadetix/jpos/printer/ESCPOSPrinter", DoNotGenerateAcw=true)]
	public class ESCPOSPrinter : global::Java.Lang.Object {

		/// <summary>
		/// <para>ESCPOS command instance.</para>
		/// </summary>
		/// <java-name>escpos</java-name>
		[Register ("escpos")]
		protected global::Com.Quadetix.Jpos.Command.ESCPOS Escpos {
			get {
				const string __id = "escpos.Lcom/quadetix/jpos/command/ESCPOS;";
				// The field read returns a fresh local reference; TransferLocalRef hands it to the
				// wrapper, which releases it, so the reference table does not fill up across
				// repeated reads.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The null-forgiving operator only silences the compiler. A Java field that holds
				// null still comes back as null here.
				return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.ESCPOS> (
						__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "escpos.Lcom/quadetix/jpos/command/ESCPOS;";
				// The setter builds a temporary local reference for the value. A null value
				// becomes a zero handle, which stores Java null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// The field now holds its own reference to the object, so the temporary local
					// reference is released even when SetValue throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// <para>Request queue instance. This puts request to print in queue if it accessed.</para>
		/// </summary>
		/// <java-name>requestQueue</java-name>
		[Register ("requestQueue")]
		protected global::Com.Quadetix.Jpos.Request.RequestQueue RequestQueue {
			get {
				const string __id = "requestQueue.Lcom/quadetix/jpos/request/RequestQueue;";
				// This follows the same ownership rule as the Escpos getter: the local reference
				// from the field read passes to the returned wrapper.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Request.RequestQueue> (
						__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "requestQueue.Lcom/quadetix/jpos/request/RequestQueue;";
				// A null queue becomes a zero handle, so the Java field is cleared rather than
				// skipped.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleting the local reference in finally keeps the JNI local table bounded if
					// SetValue fails.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is the one registry of Java member IDs for this class. Every __id string below is
		/// looked up in it by name plus JNI signature, so a name or signature typo only fails at
		/// the first call, not at build time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadetix/jpos/printer/ESCPOSPrinter", typeof (ESCPOSPrinter));

		internal static IntPtr class_ref {
			get {
				// This is the global class reference of the Java type, kept by the peer members
				// for the life of the process.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				// Subclasses that override this must still resolve
				// "com/quadetix/jpos/printer/ESCPOSPrinter" members, or the __id lookups below
				// will miss.
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				// The runtime compares this class with the instance's real Java class. That
				// decides whether a call can go straight to this class's method or must dispatch
				// virtually to a Java or managed override.
				return class_ref;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				// This is the managed type paired with ThresholdClass. A managed subclass differs
				// from it, which makes calls dispatch virtually so its overrides run.
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// The runtime uses this constructor when a Java object already exists and needs a managed
		/// wrapper. The transfer value says whether this wrapper takes over the given reference.
		/// </summary>
		protected ESCPOSPrinter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This holds the cached callback delegate. It stays null until Java first calls an
		/// overridden getEmulation on a managed subclass.
		/// </summary>
		static Delegate? cb_getEmulation;
#pragma warning disable 0169
		/// <summary>
		/// The registration named in the Register attribute below finds this method by name, so
		/// renaming it breaks overriding from managed subclasses.
		/// </summary>
		static Delegate GetGetEmulationHandler ()
		{
			// The delegate is created lazily and once. Two threads racing here may each build one;
			// whichever is stored last is returned, and both wrap the same method.
			if (cb_getEmulation == null)
				cb_getEmulation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEmulation);
			return cb_getEmulation;
		}

		/// <summary>
		/// Java enters here when a managed subclass overrides Emulation. DoNotTransfer is used
		/// because the JNI frame owns native__this, and the wrapper must not release it.
		/// </summary>
		static int n_GetEmulation (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Emulation;
		}
#pragma warning restore 0169

		/// <java-name>getEmulation</java-name>
		public virtual unsafe int Emulation {
			[Register ("getEmulation", "()I", "GetGetEmulationHandler")]
			get {
				const string __id = "getEmulation.()I";
				// A null argument pointer matches the empty parameter list of "()I".
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_isASBMode;
#pragma warning disable 0169
		static Delegate GetIsASBModeHandler ()
		{
			if (cb_isASBMode == null)
				cb_isASBMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsASBMode);
			return cb_isASBMode;
		}

		/// <summary>
		/// Java calls back into a managed override of IsASBMode through this method. The reference
		/// to the Java object stays owned by the caller.
		/// </summary>
		static bool n_IsASBMode (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsASBMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Check to Automatic Status Back (ASB) mode. </para>
		/// </summary>
		/// <returns>
		/// <para>Returns true if it is ASB mode. </para>
		/// <para>Otherwise, returns false.</para>
		/// </returns>
		/// <java-name>isASBMode</java-name>
		public virtual unsafe bool IsASBMode {
			[Register ("isASBMode", "()Z", "GetIsASBModeHandler")]
			get {
				const string __id = "isASBMode.()Z";
				// The value read here is the printer-side ASB flag. Calling it while a job is
				// queued is not guarded in this wrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_asbOff;
#pragma warning disable 0169
		static Delegate GetAsbOffHandler ()
		{
			if (cb_asbOff == null)
				cb_asbOff = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_AsbOff);
			return cb_asbOff;
		}

		/// <summary>
		/// This callback entry lets a managed subclass override asbOff. Its int result goes back to
		/// Java unchanged.
		/// </summary>
		static int n_AsbOff (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AsbOff ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Canceling Auto Status Back (ASB). The application can not use when printing job remains in queue.</para>
		/// </summary>
		/// <returns>
		/// <para>Returns SUCCESS if results are obtained. </para>
		/// <para>Otherwise, returns different enums depending on the occurred exception. NOT REQUEST ASB / NOT REQUEST SERIAL</para>
		/// </returns>
		/// <java-name>asbOff</java-name>
		[Register ("asbOff", "()I", "GetAsbOffHandler")]
		public virtual unsafe int AsbOff ()
		{
			const string __id = "asbOff.()I";
			// The result is a status code, not a count. Per the documented contract it is SUCCESS
			// only when ASB could be cancelled, so callers must check it.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		static Delegate? cb_asbOn;
#pragma warning disable 0169
		static Delegate GetAsbOnHandler ()
		{
			if (cb_asbOn == null)
				cb_asbOn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_AsbOn);
			return cb_asbOn;
		}

		/// <summary>
		/// This is the managed override entry for asbOn. The Java instance reference is borrowed,
		/// not taken over.
		/// </summary>
		static int n_AsbOn (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AsbOn ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Request an report about the printer status to printer. The printer status report should reply at printer after this request executed.</para>
		/// </summary>
		/// <returns>
		/// <para>Returns SUCCESS if results are obtained. </para>
		/// <para>Otherwise, returns different enums depending on the occurred exception.</para>
		/// </returns>
		/// <java-name>asbOn</java-name>
		[Register ("asbOn", "()I", "GetAsbOnHandler")]
		public virtual unsafe int AsbOn ()
		{
			const string __id = "asbOn.()I";
			// The report the printer sends after this call arrives separately. This return value
			// only says whether the request was accepted.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		static Delegate? cb_clearPageModeData;
#pragma warning disable 0169
		static Delegate GetClearPageModeDataHandler ()
		{
			if (cb_clearPageModeData == null)
				cb_clearPageModeData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearPageModeData);
			return cb_clearPageModeData;
		}

		/// <summary>
		/// This is the override entry for clearPageModeData. It returns nothing, so any managed
		/// exception travels back to Java through the wrapper.
		/// </summary>
		static void n_ClearPageModeData (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ClearPageModeData ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Clear the page mode data.</para> 
		/// </summary>
		/// <java-name>clearPageModeData</java-name>
		[Register ("clearPageModeData", "()V", "GetClearPageModeDataHandler")]
		public virtual unsafe void ClearPageModeData ()
		{
			const string __id = "clearPageModeData.()V";
			// No arguments are passed. The page-mode buffer is held on the Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_getBarCodeSymbol_I;
#pragma warning disable 0169
		static Delegate GetGetBarCodeSymbol_IHandler ()
		{
			if (cb_getBarCodeSymbol_I == null)
				cb_getBarCodeSymbol_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetBarCodeSymbol_I);
			return cb_getBarCodeSymbol_I;
		}

		/// <summary>
		/// This is the override entry for getBarCodeSymbol. p0 is the code type passed through from
		/// Java untouched.
		/// </summary>
		static int n_GetBarCodeSymbol_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetBarCodeSymbol (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Get output symbology for the specified code type and check the support status of the spacified barcode type.</para>
		/// </summary>
		/// <returns>
		/// <para>Returns PUFF_UPCA if the specified code type is CT_UPCA. </para>
		/// <para>Returns PUFF_UPCE if the specified code type is CT_UPCE. </para>
		/// <para>Returns PUFF_EAN8 if the specified code type is CT_EAN8. </para>
		/// <para>Returns PUFF_EAN13 if the specified code type is CT_EAN13. </para>
		/// <para>Returns PUFF_CODE39 if the specified code type is CT_CODE39. </para>
		/// <para>Returns PUFF_ITF if the specified code type is CT_ITF. </para>
		/// <para>Returns PUFF_CODE128 if the specified code type is CT_CODE128. </para>
		/// <para>Returns PUFF_CODE93 if the specified code type is CT_CODE93. </para>
		/// <para>Returns PUFF_NW7 if the specified code type is CT_NW7. </para>
		/// <para>Returns COMFAIL_UNSUP_BARCODE if the specified code type is not supported. </para>
		/// </returns>
		/// <java-name>getBarCodeSymbol</java-name>
		[Register ("getBarCodeSymbol", "(I)I", "GetGetBarCodeSymbol_IHandler")]
		protected virtual unsafe int GetBarCodeSymbol (int p0)
		{
			// The method is protected, so only subclasses can ask for the symbology mapping. The
			// documented answer for an unsupported type is COMFAIL_UNSUP_BARCODE, not an
			// exception.
			const string __id = "getBarCodeSymbol.(I)I";
			// One slot is reserved for each parameter in "(I)I". The slot count and order must
			// match the signature, or the JVM reads garbage.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_getPrinterInfo_arrayBIarrayB;
#pragma warning disable 0169
		static Delegate GetGetPrinterInfo_arrayBIarrayBHandler ()
		{
			if (cb_getPrinterInfo_arrayBIarrayB == null)
				cb_getPrinterInfo_arrayBIarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, int>) n_GetPrinterInfo_arrayBIarrayB);
			return cb_getPrinterInfo_arrayBIarrayB;
		}

		/// <summary>
		/// This is the override entry for getPrinterInfo. Both byte arrays are copied into managed
		/// arrays before the managed method runs.
		/// </summary>
		static int n_GetPrinterInfo_arrayBIarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java array. A null Java array comes back as null despite the
			// null-forgiving operator.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			var __ret = __this.GetPrinterInfo (p0, p1, p2);
			// This copies the managed array back into the Java one, so whatever a managed override
			// wrote reaches the Java caller. Without it, changes would stay in the managed copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			// p2 carries the response, so this copy-back is what delivers the override's answer to
			// Java.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Get printer information.</para> 
		/// </summary>
		/// <param name="p0"><para>[in] St name Type selection</para></param>
		/// <param name="p1"><para>[in] St name Length</para></param>
		/// <param name="p2"><para>[out] St name response information</para></param>
		/// <returns>
		/// <para>Returns SUCCESS if results are obtained. </para>
		/// <para>Otherwise, returns different enums depending on the occurred exception.</para>
		/// </returns>
		/// <java-name>getPrinterInfo</java-name>
		[Register ("getPrinterInfo", "([BI[B)I", "GetGetPrinterInfo_arrayBIarrayBHandler")]
		public virtual unsafe int GetPrinterInfo (byte[] p0, int p1, byte[] p2)
		{
			// p0 selects the information type, p1 is its length, and p2 is the buffer that
			// receives the reply. p2 must be allocated by the caller at a size big enough for the
			// reply; the wrapper never resizes it.
			const string __id = "getPrinterInfo.([BI[B)I";
			// NewArray copies the managed bytes into a new Java array. A null array yields a zero
			// handle, which the Java side sees as null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// The output buffer is copied in too, so any bytes the caller pre-filled are visible
			// on the Java side.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				if (p0 != null) {
					// The Java array is copied back into the caller's array even when the call
					// throws, so p0 reflects whatever the Java method wrote before it failed.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// This guard covers the null case: a null p2 has no Java array to copy from or to
				// delete.
				if (p2 != null) {
					// This copy-back is the only way the response in p2 reaches the caller. Java
					// filled its own array, not the managed one.
					JNIEnv.CopyArray (native_p2, p2);
					// Each call creates its own local reference, so it is released here and not
					// left for the JNI frame to end.
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
		}

		static Delegate? cb_lineFeed_I;
#pragma warning disable 0169
		static Delegate GetLineFeed_IHandler ()
		{
			if (cb_lineFeed_I == null)
				cb_lineFeed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_LineFeed_I);
			return cb_lineFeed_I;
		}

		/// <summary>
		/// This is the override entry for lineFeed. p0 is passed through unchecked.
		/// </summary>
		static void n_LineFeed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.LineFeed (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Feed line for dot-mode printers.</para> 
		/// </summary>
		/// <param name="p0"><para>[in] Feed line value</para></param>
		/// <java-name>lineFeed</java-name>
		[Register ("lineFeed", "(I)V", "GetLineFeed_IHandler")]
		public virtual unsafe void LineFeed (int p0)
		{
			// The feed amount goes to the printer as given. Zero, negative or large values get no
			// managed-side check.
			const string __id = "lineFeed.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_printAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_III;
#pragma warning disable 0169
		static Delegate GetPrintAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_IIIHandler ()
		{
			if (cb_printAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_III == null)
				cb_printAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool, bool, IntPtr, int, int, int, int>) n_PrintAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_III);
			return cb_printAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_III;
		}

		/// <summary>
		/// This callback covers the longest printAndroidFont overload. The three bool flags are
		/// kept in the order the Java signature lists them.
		/// </summary>
		static int n_PrintAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, bool p3, IntPtr native_p4, int p5, int p6, int p7)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null Typeface becomes a managed null, which is allowed by the nullable
			// parameter.
			global::Android.Graphics.Typeface? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The string is copied into a managed string. A null Java string stays null.
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.PrintAndroidFont (p0, p1, p2, p3, p4, p5, p6, p7);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Device printing of the character string to the receipt printer or label printer in com.quadetix.font embedded form.</para>
		/// </summary>
		/// <java-name>printAndroidFont</java-name>
		[Register ("printAndroidFont", "(Landroid/graphics/Typeface;ZZZLjava/lang/String;III)I", "GetPrintAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_IIIHandler")]
		public virtual unsafe int PrintAndroidFont (global::Android.Graphics.Typeface? p0, bool p1, bool p2, bool p3, string? p4, int p5, int p6, int p7)
		{
			// The signature string must match Java exactly: a Typeface, three booleans, a String,
			// then three ints.
			const string __id = "printAndroidFont.(Landroid/graphics/Typeface;ZZZLjava/lang/String;III)I";
			// NewString creates a Java string for the text. A null text yields a zero handle,
			// which Java sees as null.
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				var __args = stackalloc JniArgumentValue [8];
				// A null Typeface is passed as a zero handle, which Java receives as null. No
				// default font is chosen on the managed side.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// The text reference goes into slot 4, after the three flags, matching the
				// signature order.
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Only the string needs releasing. The Typeface handle is owned by its wrapper and
				// must not be deleted here.
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		static Delegate? cb_printAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_III;
#pragma warning disable 0169
		static Delegate GetPrintAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_IIIHandler ()
		{
			if (cb_printAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_III == null)
				cb_printAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool, IntPtr, int, int, int, int>) n_PrintAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_III);
			return cb_printAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_III;
		}

		/// <summary>
		/// This is the override entry for the overload with two boolean flags before the text.
		/// </summary>
		static int n_PrintAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, IntPtr native_p3, int p4, int p5, int p6)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Typeface reference is borrowed from the caller; DoNotTransfer keeps the wrapper
			// from releasing it.
			global::Android.Graphics.Typeface? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.PrintAndroidFont (p0, p1, p2, p3, p4, p5, p6);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Device printing of the character string to the receipt printer or label printer in com.quadetix.font embedded form.</para>
		/// </summary>
		/// <java-name>printAndroidFont</java-name>
		[Register ("printAndroidFont", "(Landroid/graphics/Typeface;ZZLjava/lang/String;III)I", "GetPrintAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_IIIHandler")]
		public virtual unsafe int PrintAndroidFont (global::Android.Graphics.Typeface? p0, bool p1, bool p2, string? p3, int p4, int p5, int p6)
		{
			// This overload has two booleans where the longer one has three. Keep the slot indices
			// in step with "(Landroid/graphics/Typeface;ZZLjava/lang/String;III)I".
			const string __id = "printAndroidFont.(Landroid/graphics/Typeface;ZZLjava/lang/String;III)I";
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				var __args = stackalloc JniArgumentValue [7];
				// Null here means no Typeface object is sent. What Java does with that is decided
				// on the Java side.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// The local string reference is released even when the print call throws.
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		static Delegate? cb_printAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_III;
#pragma warning disable 0169
		static Delegate GetPrintAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_IIIHandler ()
		{
			if (cb_printAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_III == null)
				cb_printAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr, int, int, int, int>) n_PrintAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_III);
			return cb_printAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_III;
		}

		/// <summary>
		/// This is the override entry for the overload with a single boolean flag.
		/// </summary>
		static int n_PrintAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, IntPtr native_p2, int p3, int p4, int p5)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Typeface? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.PrintAndroidFont (p0, p1, p2, p3, p4, p5);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Device printing of the character string to the receipt printer or label printer in com.quadetix.font embedded form.</para>
		/// </summary>
		/// <java-name>printAndroidFont</java-name>
		[Register ("printAndroidFont", "(Landroid/graphics/Typeface;ZLjava/lang/String;III)I", "GetPrintAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_IIIHandler")]
		public virtual unsafe int PrintAndroidFont (global::Android.Graphics.Typeface? p0, bool p1, string? p2, int p3, int p4, int p5)
		{
			// Slot layout: Typeface, one flag, text, then three ints, as in
			// "(Landroid/graphics/Typeface;ZLjava/lang/String;III)I".
			const string __id = "printAndroidFont.(Landroid/graphics/Typeface;ZLjava/lang/String;III)I";
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				var __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// This releases the text reference made by NewString on every exit path.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate? cb_printAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_III;
#pragma warning disable 0169
		static Delegate GetPrintAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_IIIHandler ()
		{
			if (cb_printAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_III == null)
				cb_printAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int, int, int>) n_PrintAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_III);
			return cb_printAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_III;
		}

		/// <summary>
		/// This is the override entry for the overload with only a Typeface and text ahead of the
		/// ints.
		/// </summary>
		static int n_PrintAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Typeface? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.PrintAndroidFont (p0, p1, p2, p3, p4);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Device printing of the character string to the receipt printer or label printer in com.quadetix.font embedded form.</para>
		/// </summary>
		/// <java-name>printAndroidFont</java-name>
		[Register ("printAndroidFont", "(Landroid/graphics/Typeface;Ljava/lang/String;III)I", "GetPrintAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_IIIHandler")]
		public virtual unsafe int PrintAndroidFont (global::Android.Graphics.Typeface? p0, string? p1, int p2, int p3, int p4)
		{
			// No flags appear in this overload, so the text moves up to slot 1.
			const string __id = "printAndroidFont.(Landroid/graphics/Typeface;Ljava/lang/String;III)I";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				var __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// This releases the text reference made for this call.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate? cb_printAndroidFont_Ljava_lang_String_III;
#pragma warning disable 0169
		static Delegate GetPrintAndroidFont_Ljava_lang_String_IIIHandler ()
		{
			if (cb_printAndroidFont_Ljava_lang_String_III == null)
				cb_printAndroidFont_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_PrintAndroidFont_Ljava_lang_String_III);
			return cb_printAndroidFont_Ljava_lang_String_III;
		}

		/// <summary>
		/// This is the override entry for the overload without a Typeface.
		/// </summary>
		static int n_PrintAndroidFont_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.PrintAndroidFont (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Device printing of the character string to the receipt printer or label printer in com.quadetix.font embedded form.</para>
		/// </summary>
		/// <java-name>printAndroidFont</java-name>
		[Register ("printAndroidFont", "(Ljava/lang/String;III)I", "GetPrintAndroidFont_Ljava_lang_String_IIIHandler")]
		public virtual unsafe int PrintAndroidFont (string? p0, int p1, int p2, int p3)
		{
			// Only the text and three ints are passed; font selection is left to the Java side.
			const string __id = "printAndroidFont.(Ljava/lang/String;III)I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// This releases the temporary Java string even on failure.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_printBarCode_Ljava_lang_String_IIIII;
#pragma warning disable 0169
		static Delegate GetPrintBarCode_Ljava_lang_String_IIIIIHandler ()
		{
			if (cb_printBarCode_Ljava_lang_String_IIIII == null)
				cb_printBarCode_Ljava_lang_String_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, int>) n_PrintBarCode_Ljava_lang_String_IIIII);
			return cb_printBarCode_Ljava_lang_String_IIIII;
		}

		/// <summary>
		/// This is the override entry for printBarCode. The barcode data arrives as a managed
		/// string copy.
		/// </summary>
		static void n_PrintBarCode_Ljava_lang_String_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4, int p5)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PrintBarCode (p0, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Printing a barcode to a receipt printer or a label printer. Printing a barcode for receipt printers specified by the printable area setting. Barcode printing is printed from the current printing position.</para>
		/// </summary>
		/// <java-name>printBarCode</java-name>
		[Register ("printBarCode", "(Ljava/lang/String;IIIII)V", "GetPrintBarCode_Ljava_lang_String_IIIIIHandler")]
		public virtual unsafe void PrintBarCode (string? p0, int p1, int p2, int p3, int p4, int p5)
		{
			// The data string comes first, then five ints, in the order of
			// "(Ljava/lang/String;IIIII)V".
			const string __id = "printBarCode.(Ljava/lang/String;IIIII)V";
			// A null data string is sent as Java null, not as an empty string.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [6];
				// Slot 0 holds the data. The five ints follow in signature order and are not
				// checked against the printable area here.
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				// The method is void, so failures show up only as exceptions from the Java call or
				// through later status queries.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// This releases the data string on every exit path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_printBitmap_Landroid_graphics_Bitmap_I;
#pragma warning disable 0169
		static Delegate GetPrintBitmap_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_printBitmap_Landroid_graphics_Bitmap_I == null)
				cb_printBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_PrintBitmap_Landroid_graphics_Bitmap_I);
			return cb_printBitmap_Landroid_graphics_Bitmap_I;
		}

		/// <summary>
		/// This is the override entry for printBitmap with a Bitmap and one int.
		/// </summary>
		static int n_PrintBitmap_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Bitmap is borrowed from the Java caller, and a null stays null.
			global::Android.Graphics.Bitmap? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.PrintBitmap (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>A bitmap image of the image data object retains printing on a label printer. Printing an image data object stores retained, in the position of the current printing specified by the small letters. Images in the data are stored in bitmaps, for tone processing is performed.</para>
		/// </summary>
		/// <java-name>printBitmap</java-name>
		[Register ("printBitmap", "(Landroid/graphics/Bitmap;I)I", "GetPrintBitmap_Landroid_graphics_Bitmap_IHandler")]
		public virtual unsafe int PrintBitmap (global::Android.Graphics.Bitmap? p0, int p1)
		{
			// A Bitmap plus one int. The return code reports the outcome instead of an exception.
			const string __id = "printBitmap.(Landroid/graphics/Bitmap;I)I";
			var __args = stackalloc JniArgumentValue [2];
			// A null Bitmap becomes Java null. The managed wrapper is not disposed, so the caller
			// still owns it after the call.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_printBitmap_Landroid_graphics_Bitmap_II;
#pragma warning disable 0169
		static Delegate GetPrintBitmap_Landroid_graphics_Bitmap_IIHandler ()
		{
			if (cb_printBitmap_Landroid_graphics_Bitmap_II == null)
				cb_printBitmap_Landroid_graphics_Bitmap_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int>) n_PrintBitmap_Landroid_graphics_Bitmap_II);
			return cb_printBitmap_Landroid_graphics_Bitmap_II;
		}

		/// <summary>
		/// This is the override entry for the Bitmap overload with two ints.
		/// </summary>
		static int n_PrintBitmap_Landroid_graphics_Bitmap_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Bitmap? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.PrintBitmap (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>A bitmap image of the image data object retains printing on a label printer. Printing an image data object stores retained, in the position of the current printing specified by the small letters. Images in the data are stored in bitmaps, for tone processing is performed.</para>
		/// </summary>
		/// <java-name>printBitmap</java-name>
		[Register ("printBitmap", "(Landroid/graphics/Bitmap;II)I", "GetPrintBitmap_Landroid_graphics_Bitmap_IIHandler")]
		public virtual unsafe int PrintBitmap (global::Android.Graphics.Bitmap? p0, int p1, int p2)
		{
			// This overload adds a second int after the first, following
			// "(Landroid/graphics/Typeface;II)I" but with a Bitmap; keep the slot order aligned
			// with the signature.
			const string __id = "printBitmap.(Landroid/graphics/Bitmap;II)I";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_printBitmap_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetPrintBitmap_Ljava_lang_String_IHandler ()
		{
			if (cb_printBitmap_Ljava_lang_String_I == null)
				cb_printBitmap_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_PrintBitmap_Ljava_lang_String_I);
			return cb_printBitmap_Ljava_lang_String_I;
		}

		/// <summary>
		/// This is the override entry for printBitmap with a file path string and one int.
		/// </summary>
		static int n_PrintBitmap_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.PrintBitmap (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>A bitmap image of the file retains printing on a label printer. Screening the image data retained on the printing by specifying the position of print-down title. The bitmap file for retaining only 8-bit bitmap image with a palette (BMP) BMP files without compression. Extent can be specified as the number of bits of the maximum vertical-64 bits.</para>
		/// </summary>
		/// <java-name>printBitmap</java-name>
		[Register ("printBitmap", "(Ljava/lang/String;I)I", "GetPrintBitmap_Ljava_lang_String_IHandler")]
		public virtual unsafe int PrintBitmap (string? p0, int p1)
		{
			// Here p0 is a path string handed to Java. The file is opened on the Java side, not
			// checked here.
			const string __id = "printBitmap.(Ljava/lang/String;I)I";
			// A null path is sent as Java null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// This releases the path string whether or not the print succeeds.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_printBitmap_Ljava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetPrintBitmap_Ljava_lang_String_IIHandler ()
		{
			if (cb_printBitmap_Ljava_lang_String_II == null)
				cb_printBitmap_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int>) n_PrintBitmap_Ljava_lang_String_II);
			return cb_printBitmap_Ljava_lang_String_II;
		}

		/// <summary>
		/// This is the override entry for the file-path overload with two ints.
		/// </summary>
		static int n_PrintBitmap_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.PrintBitmap (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>A bitmap image of the file retains printing on a label printer. Screening the image data retained on the printing by specifying the position of print-down title. The bitmap file for retaining only 8-bit bitmap image with a palette (BMP) BMP files without compression. Extent can be specified as the number of bits of the maximum vertical-64 bits.</para>
		/// </summary>
		/// <java-name>printBitmap</java-name>
		[Register ("printBitmap", "(Ljava/lang/String;II)I", "GetPrintBitmap_Ljava_lang_String_IIHandler")]
		public virtual unsafe int PrintBitmap (string? p0, int p1, int p2)
		{
			// Path, then two ints, matching "(Ljava/lang/String;II)I".
			const string __id = "printBitmap.(Ljava/lang/String;II)I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// This releases the path string on every exit path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_printBitmap_Ljava_lang_String_III;
#pragma warning disable 0169
		static Delegate GetPrintBitmap_Ljava_lang_String_IIIHandler ()
		{
			if (cb_printBitmap_Ljava_lang_String_III == null)
				cb_printBitmap_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_PrintBitmap_Ljava_lang_String_III);
			return cb_printBitmap_Ljava_lang_String_III;
		}

		/// <summary>
		/// This is the override entry for the file-path overload with three ints.
		/// </summary>
		static int n_PrintBitmap_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.PrintBitmap (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>A bitmap image of the file retains printing on a label printer. Screening the image data retained on the printing by specifying the position of print-down title. The bitmap file for retaining only 8-bit bitmap image with a palette (BMP) BMP files without compression. Extent can be specified as the number of bits of the maximum vertical-64 bits.</para>
		/// </summary>
		/// <java-name>printBitmap</java-name>
		[Register ("printBitmap", "(Ljava/lang/String;III)I", "GetPrintBitmap_Ljava_lang_String_IIIHandler")]
		public virtual unsafe int PrintBitmap (string? p0, int p1, int p2, int p3)
		{
			// Path, then three ints, matching "(Ljava/lang/String;III)I".
			const string __id = "printBitmap.(Ljava/lang/String;III)I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// This releases the path string even when the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_printNVBitmap_I;
#pragma warning disable 0169
		static Delegate GetPrintNVBitmap_IHandler ()
		{
			if (cb_printNVBitmap_I == null)
				cb_printNVBitmap_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_PrintNVBitmap_I);
			return cb_printNVBitmap_I;
		}

		/// <summary>
		/// This is the override entry for printNVBitmap with a key code only.
		/// </summary>
		static void n_PrintNVBitmap_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PrintNVBitmap (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Print the NV bitmap that was written using this API specifying the specified Bitmap key code.</para> 
		/// </summary>
		/// <param name="p0"><para>[in] Key code(1-24)</para></param>
		/// <java-name>printNVBitmap</java-name>
		[Register ("printNVBitmap", "(I)V", "GetPrintNVBitmap_IHandler")]
		public virtual unsafe void PrintNVBitmap (int p0)
		{
			// The documented key code range is 1 to 24. Values outside it are passed on unchecked.
			const string __id = "printNVBitmap.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_printNVBitmap_II;
#pragma warning disable 0169
		static Delegate GetPrintNVBitmap_IIHandler ()
		{
			if (cb_printNVBitmap_II == null)
				cb_printNVBitmap_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_PrintNVBitmap_II);
			return cb_printNVBitmap_II;
		}

		/// <summary>
		/// This is the override entry for printNVBitmap with a key code and a print mode.
		/// </summary>
		static void n_PrintNVBitmap_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PrintNVBitmap (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Print the NV bitmap that was written using this API specifying the specified Bitmap key code.</para> 
		/// </summary>
		/// <param name="p0"><para>[in] Key code(1-24)</para></param>
		/// <param name="p1"><para>[in] Print mode</para></param>
		/// <java-name>printNVBitmap</java-name>
		[Register ("printNVBitmap", "(II)V", "GetPrintNVBitmap_IIHandler")]
		public virtual unsafe void PrintNVBitmap (int p0, int p1)
		{
			// Key code first, print mode second, as in "(II)V".
			const string __id = "printNVBitmap.(II)V";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_printNormal_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPrintNormal_Ljava_lang_String_Handler ()
		{
			if (cb_printNormal_Ljava_lang_String_ == null)
				cb_printNormal_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PrintNormal_Ljava_lang_String_);
			return cb_printNormal_Ljava_lang_String_;
		}

		/// <summary>
		/// This is the override entry for printNormal. The text arrives as a managed copy.
		/// </summary>
		static void n_PrintNormal_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PrintNormal (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Printing a character string to the printer.</para>
		/// </summary>
		/// <java-name>printNormal</java-name>
		[Register ("printNormal", "(Ljava/lang/String;)V", "GetPrintNormal_Ljava_lang_String_Handler")]
		public virtual unsafe void PrintNormal (string? p0)
		{
			// The text is sent as one Java string. Encoding into printer bytes happens on the Java
			// side, using the charset set by SetCharSet.
			const string __id = "printNormal.(Ljava/lang/String;)V";
			// A null text is sent as Java null, not as an empty string.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// This releases the text reference on every exit path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_printPDF417_Ljava_lang_String_IIII;
#pragma warning disable 0169
		static Delegate GetPrintPDF417_Ljava_lang_String_IIIIHandler ()
		{
			if (cb_printPDF417_Ljava_lang_String_IIII == null)
				cb_printPDF417_Ljava_lang_String_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_PrintPDF417_Ljava_lang_String_IIII);
			return cb_printPDF417_Ljava_lang_String_IIII;
		}

		/// <summary>
		/// This is the override entry for printPDF417.
		/// </summary>
		static void n_PrintPDF417_Ljava_lang_String_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PrintPDF417 (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Printing a PDF417 barcode to a receipt printer. Printing a barcode by the print area set for receipt printers. Barcode printing is printed from the current printing position.</para> 
		/// </summary>
		/// <java-name>printPDF417</java-name>
		[Register ("printPDF417", "(Ljava/lang/String;IIII)V", "GetPrintPDF417_Ljava_lang_String_IIIIHandler")]
		public virtual unsafe void PrintPDF417 (string? p0, int p1, int p2, int p3, int p4)
		{
			// Data first, then four ints, in the order of "(Ljava/lang/String;IIII)V".
			const string __id = "printPDF417.(Ljava/lang/String;IIII)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// This releases the data string even if the Java call fails.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_printPageModeData;
#pragma warning disable 0169
		static Delegate GetPrintPageModeDataHandler ()
		{
			if (cb_printPageModeData == null)
				cb_printPageModeData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PrintPageModeData);
			return cb_printPageModeData;
		}

		/// <summary>
		/// This is the override entry for printPageModeData.
		/// </summary>
		static void n_PrintPageModeData (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PrintPageModeData ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Print the page mode data.</para> 
		/// </summary>
		/// <java-name>printPageModeData</java-name>
		[Register ("printPageModeData", "()V", "GetPrintPageModeDataHandler")]
		public virtual unsafe void PrintPageModeData ()
		{
			const string __id = "printPageModeData.()V";
			// This prints what page mode has gathered. It carries no arguments because the data
			// lives on the Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_printQRCode_Ljava_lang_String_IIII;
#pragma warning disable 0169
		static Delegate GetPrintQRCode_Ljava_lang_String_IIIIHandler ()
		{
			if (cb_printQRCode_Ljava_lang_String_IIII == null)
				cb_printQRCode_Ljava_lang_String_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_PrintQRCode_Ljava_lang_String_IIII);
			return cb_printQRCode_Ljava_lang_String_IIII;
		}

		/// <summary>
		/// This is the override entry for the printQRCode overload with four ints.
		/// </summary>
		static void n_PrintQRCode_Ljava_lang_String_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PrintQRCode (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Printing a QR Code symbol to a receipt printer or a label printer. For receipt printers, printing a barcode by the print area set. Automatically selected between numeric mode, alphanumeric mode, 8-KANA mode, and binary mode. Between BIN audit mode of JIS kanji mode, or data printed by determining the optimum mode from character data.</para>
		/// </summary>
		/// <java-name>printQRCode</java-name>
		[Register ("printQRCode", "(Ljava/lang/String;IIII)V", "GetPrintQRCode_Ljava_lang_String_IIIIHandler")]
		public virtual unsafe void PrintQRCode (string? p0, int p1, int p2, int p3, int p4)
		{
			// Data, then four ints. Mode selection among numeric, alphanumeric, kana and binary is
			// left to the Java side.
			const string __id = "printQRCode.(Ljava/lang/String;IIII)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// This releases the data string on every exit path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_printQRCode_Ljava_lang_String_IIIII;
#pragma warning disable 0169
		static Delegate GetPrintQRCode_Ljava_lang_String_IIIIIHandler ()
		{
			if (cb_printQRCode_Ljava_lang_String_IIIII == null)
				cb_printQRCode_Ljava_lang_String_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, int>) n_PrintQRCode_Ljava_lang_String_IIIII);
			return cb_printQRCode_Ljava_lang_String_IIIII;
		}

		/// <summary>
		/// This is the override entry for the printQRCode overload with five ints.
		/// </summary>
		static void n_PrintQRCode_Ljava_lang_String_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4, int p5)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PrintQRCode (p0, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Printing a QR Code symbol to a receipt printer or a label printer. For receipt printers, printing a barcode by the print area set. Automatically selected between numeric mode, alphanumeric mode, 8-KANA mode, and binary mode. Between BIN audit mode of JIS kanji mode, or data printed by determining the optimum mode from character data.</para>
		/// </summary>
		/// <java-name>printQRCode</java-name>
		[Register ("printQRCode", "(Ljava/lang/String;IIIII)V", "GetPrintQRCode_Ljava_lang_String_IIIIIHandler")]
		public virtual unsafe void PrintQRCode (string? p0, int p1, int p2, int p3, int p4, int p5)
		{
			// This overload adds a fifth int after the four of the shorter one. Slot 5 holds it.
			const string __id = "printQRCode.(Ljava/lang/String;IIIII)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// This releases the data string even on failure.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_printString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPrintString_Ljava_lang_String_Handler ()
		{
			if (cb_printString_Ljava_lang_String_ == null)
				cb_printString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PrintString_Ljava_lang_String_);
			return cb_printString_Ljava_lang_String_;
		}

		/// <summary>
		/// This is the override entry for printString.
		/// </summary>
		static void n_PrintString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PrintString (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Printing a character string from the current print position. Control code can be set at the beginning of the string. See the ESC/POS command for details of the specification.</para>
		/// </summary>
		/// <java-name>printString</java-name>
		[Register ("printString", "(Ljava/lang/String;)V", "GetPrintString_Ljava_lang_String_Handler")]
		public virtual unsafe void PrintString (string? p0)
		{
			// Per the documented contract, control codes may lead the string. It is passed as a
			// Java string, so only characters the charset can encode survive as the intended
			// bytes.
			const string __id = "printString.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// This releases the text reference on every exit path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_printText_Ljava_lang_String_III;
#pragma warning disable 0169
		static Delegate GetPrintText_Ljava_lang_String_IIIHandler ()
		{
			if (cb_printText_Ljava_lang_String_III == null)
				cb_printText_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_PrintText_Ljava_lang_String_III);
			return cb_printText_Ljava_lang_String_III;
		}

		/// <summary>
		/// This is the override entry for printText.
		/// </summary>
		static void n_PrintText_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PrintText (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Printing a character string from the current print position. The alignment, attribute and size of the characters are given by the parameters.</para>
		/// </summary>
		/// <java-name>printText</java-name>
		[Register ("printText", "(Ljava/lang/String;III)V", "GetPrintText_Ljava_lang_String_IIIHandler")]
		public virtual unsafe void PrintText (string? p0, int p1, int p2, int p3)
		{
			// Text, then the alignment, attribute and size ints in signature order. Swapping two
			// int slots compiles fine but prints wrongly.
			const string __id = "printText.(Ljava/lang/String;III)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// This releases the text reference even when the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_printerCheck;
#pragma warning disable 0169
		static Delegate GetPrinterCheckHandler ()
		{
			if (cb_printerCheck == null)
				cb_printerCheck = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_PrinterCheck);
			return cb_printerCheck;
		}

		/// <summary>
		/// This is the override entry for the parameterless printerCheck.
		/// </summary>
		static int n_PrinterCheck (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PrinterCheck ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Check the printer status. When an error occurs at JavaPOS, internal printer status is reset outcome. When results are obtained, the printer status will reset.</para>
		/// </summary>
		/// <returns>
		/// <para>Returns SUCCESS if results are obtained. </para>
		/// <para>Otherwise, returns different enums depending on the occurred exception.</para>
		/// </returns>
		/// <java-name>printerCheck</java-name>
		[Register ("printerCheck", "()I", "GetPrinterCheckHandler")]
		public virtual unsafe int PrinterCheck ()
		{
			// Per the documented contract, a result resets the internal printer status, so calling
			// this twice can report different values.
			const string __id = "printerCheck.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		static Delegate? cb_printerCheck_I;
#pragma warning disable 0169
		static Delegate GetPrinterCheck_IHandler ()
		{
			if (cb_printerCheck_I == null)
				cb_printerCheck_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_PrinterCheck_I);
			return cb_printerCheck_I;
		}

		/// <summary>
		/// This is the override entry for printerCheck with a command selector.
		/// </summary>
		static int n_PrinterCheck_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PrinterCheck (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Check the printer status.</para> 
		/// </summary>
		/// <param name="p0"><para>[in] St name Command selection</para></param>
		/// <returns>
		/// <para>Returns SUCCESS if results are obtained. </para>
		/// <para>Otherwise, returns different enums depending on the occurred exception.</para>
		/// </returns>
		/// <java-name>printerCheck</java-name>
		[Register ("printerCheck", "(I)I", "GetPrinterCheck_IHandler")]
		public virtual unsafe int PrinterCheck (int p0)
		{
			// The selector is passed as given. Which values are valid is decided on the Java side.
			const string __id = "printerCheck.(I)I";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_printerCheck_IZ;
#pragma warning disable 0169
		static Delegate GetPrinterCheck_IZHandler ()
		{
			if (cb_printerCheck_IZ == null)
				cb_printerCheck_IZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, int>) n_PrinterCheck_IZ);
			return cb_printerCheck_IZ;
		}

		/// <summary>
		/// This is the override entry for printerCheck with a selector and a reset flag.
		/// </summary>
		static int n_PrinterCheck_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PrinterCheck (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Check the printer status.</para> 
		/// </summary>
		/// <param name="p0"><para>[in] Command selection</para></param>
		/// <param name="p1"><para>[in] Reset flag</para></param>
		/// <returns>
		/// <para>Returns SUCCESS if results are obtained. </para>
		/// <para>Otherwise, returns different enums depending on the occurred exception.</para>
		/// </returns>
		/// <java-name>printerCheck</java-name>
		[Register ("printerCheck", "(IZ)I", "GetPrinterCheck_IZHandler")]
		public virtual unsafe int PrinterCheck (int p0, bool p1)
		{
			// Selector first, then the reset flag, as in "(IZ)I".
			const string __id = "printerCheck.(IZ)I";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_printerResults;
#pragma warning disable 0169
		static Delegate GetPrinterResultsHandler ()
		{
			if (cb_printerResults == null)
				cb_printerResults = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_PrinterResults);
			return cb_printerResults;
		}

		/// <summary>
		/// This is the override entry for the parameterless printerResults.
		/// </summary>
		static int n_PrinterResults (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PrinterResults ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>After executing each method you can let you know the response result. The response result of printer status is checked before execution of the request.</para>
		/// </summary>
		/// <returns>
		/// <para>Returns SUCCESS if results are obtained. </para>
		/// <para>Otherwise, returns different enums depending on the occurred exception.</para>
		/// </returns>
		/// <java-name>printerResults</java-name>
		[Register ("printerResults", "()I", "GetPrinterResultsHandler")]
		public virtual unsafe int PrinterResults ()
		{
			// This reports the outcome of earlier requests. It only means something after a method
			// that queued work has been called.
			const string __id = "printerResults.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		static Delegate? cb_printerResults_I;
#pragma warning disable 0169
		static Delegate GetPrinterResults_IHandler ()
		{
			if (cb_printerResults_I == null)
				cb_printerResults_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_PrinterResults_I);
			return cb_printerResults_I;
		}

		/// <summary>
		/// This is the override entry for printerResults with one int.
		/// </summary>
		static int n_PrinterResults_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PrinterResults (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>After executing each method you can let you know the response result.</para>
		/// </summary>
		/// <returns>
		/// <para>Returns SUCCESS if results are obtained. </para>
		/// <para>Otherwise, returns different enums depending on the occurred exception.</para>
		/// </returns>
		/// <java-name>printerResults</java-name>
		[Register ("printerResults", "(I)I", "GetPrinterResults_IHandler")]
		public virtual unsafe int PrinterResults (int p0)
		{
			// The int is passed through. Its meaning is set by the Java method.
			const string __id = "printerResults.(I)I";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_printerSts;
#pragma warning disable 0169
		static Delegate GetPrinterStsHandler ()
		{
			if (cb_printerSts == null)
				cb_printerSts = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_PrinterSts);
			return cb_printerSts;
		}

		/// <summary>
		/// This is the override entry for printerSts.
		/// </summary>
		static int n_PrinterSts (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PrinterSts ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Confirmation of printer status.</para>
		/// </summary>
		/// <returns>
		/// <para>Returns SUCCESS if results are obtained. </para>
		/// <para>Otherwise, returns different enums depending on the occurred exception.</para>
		/// </returns>
		/// <java-name>printerSts</java-name>
		[Register ("printerSts", "()I", "GetPrinterStsHandler")]
		public virtual unsafe int PrinterSts ()
		{
			// The return is a status code under the same SUCCESS-or-error convention as the other
			// checks.
			const string __id = "printerSts.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		static Delegate? cb_receiveByte_arrayB;
#pragma warning disable 0169
		static Delegate GetReceiveByte_arrayBHandler ()
		{
			if (cb_receiveByte_arrayB == null)
				cb_receiveByte_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_ReceiveByte_arrayB);
			return cb_receiveByte_arrayB;
		}

		/// <summary>
		/// This is the override entry for receiveByte. The array the managed override fills is
		/// copied back to Java.
		/// </summary>
		static int n_ReceiveByte_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java buffer is copied into a managed array. Without the copy-back below, a
			// managed override's writes would be lost.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			var __ret = __this.ReceiveByte (p0);
			// A null Java buffer has nothing to copy back into.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Receive bytes from the printer.</para>
		/// </summary>
		/// <java-name>receiveByte</java-name>
		[Register ("receiveByte", "([B)I", "GetReceiveByte_arrayBHandler")]
		public virtual unsafe int ReceiveByte (byte[] p0)
		{
			// The caller supplies the receive buffer, and its length caps what can arrive. The int
			// result comes from Java, and nothing here checks it against the buffer length.
			const string __id = "receiveByte.([B)I";
			// The buffer is copied to Java first. The received bytes reach the caller only through
			// the copy-back in finally.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				if (p0 != null) {
					// Received bytes land in the Java array, and this copies them into the
					// caller's array. It runs even when the call throws.
					JNIEnv.CopyArray (native_p0, p0);
					// This releases the temporary Java array once its contents are copied back.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		static Delegate? cb_sendByte_arrayB;
#pragma warning disable 0169
		static Delegate GetSendByte_arrayBHandler ()
		{
			if (cb_sendByte_arrayB == null)
				cb_sendByte_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendByte_arrayB);
			return cb_sendByte_arrayB;
		}

		/// <summary>
		/// This is the override entry for sendByte. The array is copied back after the managed call
		/// in the same way as for receive.
		/// </summary>
		static void n_SendByte_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The bytes are copied into a managed array so an override sees them as byte[].
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			__this.SendByte (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Send bytes to the printer.</para> 
		/// </summary>
		/// <java-name>sendByte</java-name>
		[Register ("sendByte", "([B)V", "GetSendByte_arrayBHandler")]
		public virtual unsafe void SendByte (byte[] p0)
		{
			// The bytes go to the printer raw, with no encoding or checks on the managed side. An
			// empty array is passed as an empty Java array, and null as Java null.
			const string __id = "sendByte.([B)V";
			// NewArray copies the caller's bytes, so changing the array during the call does not
			// change what Java receives.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					// The Java array is copied back into the caller's buffer after sending, so any
					// change the Java side made to it shows up in the caller's array.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		static Delegate? cb_setAbsoluteHorizontal_I;
#pragma warning disable 0169
		static Delegate GetSetAbsoluteHorizontal_IHandler ()
		{
			if (cb_setAbsoluteHorizontal_I == null)
				cb_setAbsoluteHorizontal_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAbsoluteHorizontal_I);
			return cb_setAbsoluteHorizontal_I;
		}

		/// <summary>
		/// This is the override entry for setAbsoluteHorizontal.
		/// </summary>
		static void n_SetAbsoluteHorizontal_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetAbsoluteHorizontal (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Specify the print position in absolute horizontal method. </para> 
		/// </summary>
		/// <java-name>setAbsoluteHorizontal</java-name>
		[Register ("setAbsoluteHorizontal", "(I)V", "GetSetAbsoluteHorizontal_IHandler")]
		public virtual unsafe void SetAbsoluteHorizontal (int p0)
		{
			// The position is passed unchecked. Its unit and range are set by the Java side.
			const string __id = "setAbsoluteHorizontal.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setAbsoluteVertical_I;
#pragma warning disable 0169
		static Delegate GetSetAbsoluteVertical_IHandler ()
		{
			if (cb_setAbsoluteVertical_I == null)
				cb_setAbsoluteVertical_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAbsoluteVertical_I);
			return cb_setAbsoluteVertical_I;
		}

		/// <summary>
		/// This is the override entry for setAbsoluteVertical.
		/// </summary>
		static void n_SetAbsoluteVertical_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetAbsoluteVertical (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Specify the print position in absolute vertical method. The body to set a position in the vertical. </para> 
		/// </summary>
		/// <java-name>setAbsoluteVertical</java-name>
		[Register ("setAbsoluteVertical", "(I)V", "GetSetAbsoluteVertical_IHandler")]
		public virtual unsafe void SetAbsoluteVertical (int p0)
		{
			// This sets a vertical position; it matters in page mode.
			const string __id = "setAbsoluteVertical.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setAlignment_I;
#pragma warning disable 0169
		static Delegate GetSetAlignment_IHandler ()
		{
			if (cb_setAlignment_I == null)
				cb_setAlignment_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAlignment_I);
			return cb_setAlignment_I;
		}

		/// <summary>
		/// This is the override entry for setAlignment.
		/// </summary>
		static void n_SetAlignment_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetAlignment (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Alignment of the specified contents print area.</para> 
		/// </summary>
		/// <java-name>setAlignment</java-name>
		[Register ("setAlignment", "(I)V", "GetSetAlignment_IHandler")]
		public virtual unsafe void SetAlignment (int p0)
		{
			// The alignment applies to content printed after this call, not to data already sent.
			const string __id = "setAlignment.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setCharSet_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCharSet_Ljava_lang_String_Handler ()
		{
			if (cb_setCharSet_Ljava_lang_String_ == null)
				cb_setCharSet_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCharSet_Ljava_lang_String_);
			return cb_setCharSet_Ljava_lang_String_;
		}

		/// <summary>
		/// This is the override entry for the setCharSet overload with a name only.
		/// </summary>
		static void n_SetCharSet_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCharSet (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Set encoding method name of the output character string. The character encoding specified by this method applies to the character strings printed after calling this method.</para> 
		/// </summary>
		/// <java-name>setCharSet</java-name>
		[Register ("setCharSet", "(Ljava/lang/String;)V", "GetSetCharSet_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCharSet (string? p0)
		{
			// Per the documented contract, the encoding name applies only to strings printed after
			// this call, so set it before the text it should affect.
			const string __id = "setCharSet.(Ljava/lang/String;)V";
			// A null name is sent as Java null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// This releases the name string on every exit path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_setCharSet_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetSetCharSet_Ljava_lang_String_IHandler ()
		{
			if (cb_setCharSet_Ljava_lang_String_I == null)
				cb_setCharSet_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_SetCharSet_Ljava_lang_String_I);
			return cb_setCharSet_Ljava_lang_String_I;
		}

		/// <summary>
		/// This is the override entry for the setCharSet overload that returns a status.
		/// </summary>
		static int n_SetCharSet_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.SetCharSet (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Set the internal character set after performing the check.</para>
		/// </summary>
		/// <java-name>setCharSet</java-name>
		[Register ("setCharSet", "(Ljava/lang/String;I)I", "GetSetCharSet_Ljava_lang_String_IHandler")]
		public virtual unsafe int SetCharSet (string? p0, int p1)
		{
			// Unlike the one-argument overload, this one reports the check result as an int, so a
			// rejected charset is visible to the caller.
			const string __id = "setCharSet.(Ljava/lang/String;I)I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// This releases the name string even on failure.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_setCharacterSet_I;
#pragma warning disable 0169
		static Delegate GetSetCharacterSet_IHandler ()
		{
			if (cb_setCharacterSet_I == null)
				cb_setCharacterSet_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_SetCharacterSet_I);
			return cb_setCharacterSet_I;
		}

		/// <summary>
		/// This is the override entry for setCharacterSet.
		/// </summary>
		static int n_SetCharacterSet_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetCharacterSet (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Set character set. The character set specified in this method, subsequently printed to the printer of strings printed from when this method is called.</para>
		/// </summary>
		/// <java-name>setCharacterSet</java-name>
		[Register ("setCharacterSet", "(I)I", "GetSetCharacterSet_IHandler")]
		public virtual unsafe int SetCharacterSet (int p0)
		{
			// This takes effect for strings printed afterwards. The int result reports whether it
			// was accepted.
			const string __id = "setCharacterSet.(I)I";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_setCodepage_I;
#pragma warning disable 0169
		static Delegate GetSetCodepage_IHandler ()
		{
			if (cb_setCodepage_I == null)
				cb_setCodepage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_SetCodepage_I);
			return cb_setCodepage_I;
		}

		/// <summary>
		/// This is the override entry for setCodepage.
		/// </summary>
		static int n_SetCodepage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetCodepage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Set code page. Code page specified in this method, subsequently printed from when this method is called the character code to be specified in the string to be printed to the printer.</para>
		/// </summary>
		/// <java-name>setCodepage</java-name>
		[Register ("setCodepage", "(I)I", "GetSetCodepage_IHandler")]
		public virtual unsafe int SetCodepage (int p0)
		{
			// The code page applies to later strings. Check the result, because an unsupported
			// page is reported, not thrown.
			const string __id = "setCodepage.(I)I";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_setDPI_I;
#pragma warning disable 0169
		static Delegate GetSetDPI_IHandler ()
		{
			if (cb_setDPI_I == null)
				cb_setDPI_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDPI_I);
			return cb_setDPI_I;
		}

		/// <summary>
		/// This is the override entry for setDPI.
		/// </summary>
		static void n_SetDPI_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetDPI (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Set the DPI to be recognized.</para> 
		/// </summary>
		/// <java-name>setDPI</java-name>
		[Register ("setDPI", "(I)V", "GetSetDPI_IHandler")]
		public virtual unsafe void SetDPI (int p0)
		{
			// The DPI value feeds later size calculations on the Java side, so set it before
			// printing bitmaps or fonts.
			const string __id = "setDPI.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setDithering_I;
#pragma warning disable 0169
		static Delegate GetSetDithering_IHandler ()
		{
			if (cb_setDithering_I == null)
				cb_setDithering_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDithering_I);
			return cb_setDithering_I;
		}

		/// <summary>
		/// This is the override entry for setDithering.
		/// </summary>
		static void n_SetDithering_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetDithering (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Sets the dither pattern when printing bitmap data. The pattern of dithering, the setting value of the values specified in this method, it is applied when the bitmap data is printed.</para>
		/// </summary>
		/// <java-name>setDithering</java-name>
		[Register ("setDithering", "(I)V", "GetSetDithering_IHandler")]
		public virtual unsafe void SetDithering (int p0)
		{
			// The pattern is applied when bitmap data is printed later, not to bitmaps already
			// sent.
			const string __id = "setDithering.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setPageMode_Z;
#pragma warning disable 0169
		static Delegate GetSetPageMode_ZHandler ()
		{
			if (cb_setPageMode_Z == null)
				cb_setPageMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPageMode_Z);
			return cb_setPageMode_Z;
		}

		/// <summary>
		/// This is the override entry for setPageMode.
		/// </summary>
		static void n_SetPageMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetPageMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Specifies the position of current printing specified print orientation printing area at once accumulated print data on the page mode.</para> 
		/// </summary>
		/// <java-name>setPageMode</java-name>
		[Register ("setPageMode", "(Z)V", "GetSetPageMode_ZHandler")]
		public virtual unsafe void SetPageMode (bool p0)
		{
			// Passing true starts gathering data for one page-mode print. Pair it with
			// PrintPageModeData or ClearPageModeData.
			const string __id = "setPageMode.(Z)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setPrintDirection_I;
#pragma warning disable 0169
		static Delegate GetSetPrintDirection_IHandler ()
		{
			if (cb_setPrintDirection_I == null)
				cb_setPrintDirection_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPrintDirection_I);
			return cb_setPrintDirection_I;
		}

		/// <summary>
		/// This is the override entry for setPrintDirection.
		/// </summary>
		static void n_SetPrintDirection_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetPrintDirection (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Set the direction of printing in a printing capable of page mode.</para>
		/// </summary>
		/// <java-name>setPrintDirection</java-name>
		[Register ("setPrintDirection", "(I)V", "GetSetPrintDirection_IHandler")]
		public virtual unsafe void SetPrintDirection (int p0)
		{
			// The direction matters only for printing in page mode.
			const string __id = "setPrintDirection.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setPrinterInfo_arrayBI;
#pragma warning disable 0169
		static Delegate GetSetPrinterInfo_arrayBIHandler ()
		{
			if (cb_setPrinterInfo_arrayBI == null)
				cb_setPrinterInfo_arrayBI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_SetPrinterInfo_arrayBI);
			return cb_setPrinterInfo_arrayBI;
		}

		/// <summary>
		/// This is the override entry for setPrinterInfo. The array is copied back to Java after
		/// the managed call.
		/// </summary>
		static int n_SetPrinterInfo_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			var __ret = __this.SetPrinterInfo (p0, p1);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Set printer information.</para>
		/// </summary>
		/// <java-name>setPrinterInfo</java-name>
		[Register ("setPrinterInfo", "([BI)I", "GetSetPrinterInfo_arrayBIHandler")]
		public virtual unsafe int SetPrinterInfo (byte[] p0, int p1)
		{
			// The array and its int argument are passed as given, and nothing here checks the int
			// against the array length.
			const string __id = "setPrinterInfo.([BI)I";
			// The caller's bytes are copied into a new Java array for this call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				if (p0 != null) {
					// Any change the Java side made to the array is copied back into the caller's
					// array.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		static Delegate? cb_setPrintingArea_I;
#pragma warning disable 0169
		static Delegate GetSetPrintingArea_IHandler ()
		{
			if (cb_setPrintingArea_I == null)
				cb_setPrintingArea_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPrintingArea_I);
			return cb_setPrintingArea_I;
		}

		/// <summary>
		/// This is the override entry for the one-argument setPrintingArea.
		/// </summary>
		static void n_SetPrintingArea_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetPrintingArea (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Set the print area width to arrangement of values recommended by the printer.</para> 
		/// </summary>
		/// <java-name>setPrintingArea</java-name>
		[Register ("setPrintingArea", "(I)V", "GetSetPrintingArea_IHandler")]
		public virtual unsafe void SetPrintingArea (int p0)
		{
			// This picks one of the printer's recommended widths by value.
			const string __id = "setPrintingArea.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setPrintingArea_II;
#pragma warning disable 0169
		static Delegate GetSetPrintingArea_IIHandler ()
		{
			if (cb_setPrintingArea_II == null)
				cb_setPrintingArea_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetPrintingArea_II);
			return cb_setPrintingArea_II;
		}

		/// <summary>
		/// This is the override entry for the setPrintingArea overload with width and character
		/// size.
		/// </summary>
		static void n_SetPrintingArea_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetPrintingArea (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Set the print area by specifying the width and character size. It is determined by printer area size depends on the character size.</para> 
		/// </summary>
		/// <java-name>setPrintingArea</java-name>
		[Register ("setPrintingArea", "(II)V", "GetSetPrintingArea_IIHandler")]
		public virtual unsafe void SetPrintingArea (int p0, int p1)
		{
			// Width first, then character size, matching "(II)V".
			const string __id = "setPrintingArea.(II)V";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setPrintingArea_IIII;
#pragma warning disable 0169
		static Delegate GetSetPrintingArea_IIIIHandler ()
		{
			if (cb_setPrintingArea_IIII == null)
				cb_setPrintingArea_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_SetPrintingArea_IIII);
			return cb_setPrintingArea_IIII;
		}

		/// <summary>
		/// This is the override entry for the four-argument setPrintingArea.
		/// </summary>
		static void n_SetPrintingArea_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetPrintingArea (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Specifies the printing area.</para>
		/// </summary>
		/// <java-name>setPrintingArea</java-name>
		[Register ("setPrintingArea", "(IIII)V", "GetSetPrintingArea_IIIIHandler")]
		public virtual unsafe void SetPrintingArea (int p0, int p1, int p2, int p3)
		{
			// The four ints go in signature order. Their meaning is set by the Java method, and
			// they are not checked here.
			const string __id = "setPrintingArea.(IIII)V";
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setRelativeHorizontal_I;
#pragma warning disable 0169
		static Delegate GetSetRelativeHorizontal_IHandler ()
		{
			if (cb_setRelativeHorizontal_I == null)
				cb_setRelativeHorizontal_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRelativeHorizontal_I);
			return cb_setRelativeHorizontal_I;
		}

		/// <summary>
		/// This is the override entry for setRelativeHorizontal.
		/// </summary>
		static void n_SetRelativeHorizontal_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetRelativeHorizontal (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Set by specifying a relative position in the horizontal direction with respect to the current print position. To set the next to the current printing position.</para>
		/// </summary>
		/// <java-name>setRelativeHorizontal</java-name>
		[Register ("setRelativeHorizontal", "(I)V", "GetSetRelativeHorizontal_IHandler")]
		public virtual unsafe void SetRelativeHorizontal (int p0)
		{
			// The offset is relative to the current print position, so the result depends on what
			// was printed before.
			const string __id = "setRelativeHorizontal.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setRelativeVertical_I;
#pragma warning disable 0169
		static Delegate GetSetRelativeVertical_IHandler ()
		{
			if (cb_setRelativeVertical_I == null)
				cb_setRelativeVertical_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRelativeVertical_I);
			return cb_setRelativeVertical_I;
		}

		/// <summary>
		/// This is the override entry for setRelativeVertical.
		/// </summary>
		static void n_SetRelativeVertical_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetRelativeVertical (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Set by specifying a relative position in the vertical direction with respect to the current print position.</para>
		/// </summary>
		/// <java-name>setRelativeVertical</java-name>
		[Register ("setRelativeVertical", "(I)V", "GetSetRelativeVertical_IHandler")]
		public virtual unsafe void SetRelativeVertical (int p0)
		{
			// This moves relative to the current position; it matters in page mode.
			const string __id = "setRelativeVertical.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setText_II;
#pragma warning disable 0169
		static Delegate GetSetText_IIHandler ()
		{
			if (cb_setText_II == null)
				cb_setText_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetText_II);
			return cb_setText_II;
		}

		/// <summary>
		/// This is the override entry for setText.
		/// </summary>
		static void n_SetText_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetText (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Printing size of characters to be specified in vertical and horizontal methods. Can be magnified in the range of 1 to 8 times. Size becomes constant when the printer power is turned off.</para>
		/// </summary>
		/// <java-name>setText</java-name>
		[Register ("setText", "(II)V", "GetSetText_IIHandler")]
		public virtual unsafe void SetText (int p0, int p1)
		{
			// The documented range for each factor is 1 to 8. Per the documented contract, the
			// setting does not survive a printer power cycle.
			const string __id = "setText.(II)V";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_status;
#pragma warning disable 0169
		static Delegate GetStatusHandler ()
		{
			if (cb_status == null)
				cb_status = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Status);
			return cb_status;
		}

		/// <summary>
		/// This is the override entry for status.
		/// </summary>
		static int n_Status (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Status ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Request an inspection about the status to the printer and receive StatusUpdateEvent. </para> 
		/// </summary>
		/// <returns>
		/// <para>Returns SUCCESS if results are obtained. </para>
		/// <para>Otherwise, returns different enums depending on the occurred exception.</para>
		/// </returns>
		/// <java-name>status</java-name>
		[Register ("status", "()I", "GetStatusHandler")]
		public virtual unsafe int Status ()
		{
			// The status arrives later as a StatusUpdateEvent. The return value only says whether
			// the request went out.
			const string __id = "status.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		static Delegate? cb_temperature;
#pragma warning disable 0169
		static Delegate GetTemperatureHandler ()
		{
			if (cb_temperature == null)
				cb_temperature = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_Temperature);
			return cb_temperature;
		}

		/// <summary>
		/// This is the override entry for temperature. A double is returned across JNI.
		/// </summary>
		static double n_Temperature (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Temperature ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Request the current temperature of the printer. </para> 
		/// </summary>
		/// <returns>
		/// <para>A positive number is returned if the results are obtained. </para>
		/// <para>Otherwise, returns different values depending on the occurred exception.</para>
		/// </returns>
		/// <java-name>temperature</java-name>
		[Register ("temperature", "()D", "GetTemperatureHandler")]
		protected virtual unsafe double Temperature ()
		{
			// The method is protected. Per the documented contract, a positive value is a reading
			// and other values signal an error, so zero or a negative value is not a temperature.
			const string __id = "temperature.()D";
			var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			return __rm;
		}

		static Delegate? cb_voltage;
#pragma warning disable 0169
		static Delegate GetVoltageHandler ()
		{
			if (cb_voltage == null)
				cb_voltage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_Voltage);
			return cb_voltage;
		}

		/// <summary>
		/// This is the override entry for voltage.
		/// </summary>
		static double n_Voltage (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ESCPOSPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Voltage ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Request the current voltage of the printer. </para> 
		/// </summary>
		/// <returns>
		/// <para>A positive number is returned if the results are obtained. </para>
		/// <para>Otherwise, returns different values depending on the occurred exception.</para>
		/// </returns>
		/// <java-name>voltage</java-name>
		[Register ("voltage", "()D", "GetVoltageHandler")]
		protected virtual unsafe double Voltage ()
		{
			// Per the documented contract, positive values are readings and anything else is an
			// error code, as with Temperature.
			const string __id = "voltage.()D";
			var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			return __rm;
		}

		[Register (".ctor", "(Ljava/lang/String;Lcom/quadetix/port/android/DeviceConnection;)V", "")]
		public unsafe ESCPOSPrinter (string? p0, global::Com.Quadetix.Port.Android.IDeviceConnection? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object already exists for this instance, so no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			// This selects the Java constructor that takes a String and a DeviceConnection.
			const string __id = "(Ljava/lang/String;Lcom/quadetix/port/android/DeviceConnection;)V";
			// A null string is sent as Java null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null connection is passed as Java null. The connection wrapper stays owned by
				// the caller.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Passing the runtime type lets a managed subclass get its own Java peer class
				// instead of the base one.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle must be bound before FinishCreateInstance, so that Java calls made
				// during construction can find this managed instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// This runs the Java constructor on the already-bound object. Swapping this step
				// with SetHandle breaks that lookup.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The Java object keeps what it needs from the string, so the local reference can
				// go.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ESCPOSPrinter (string? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object already backs this instance, creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// This selects the Java constructor that takes a String.
			const string __id = "(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle is bound before the Java constructor body runs, for the same reason
				// as in the other constructors.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// This releases the temporary string on every exit path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register (".ctor", "()V", "")]
		public unsafe ESCPOSPrinter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object already backs this instance, creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The constructor takes no arguments, so there is nothing to release afterwards.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The order is the same as in the other constructors: bind the handle, then finish the
			// Java construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		[Register (".ctor", "(Lcom/quadetix/port/android/DeviceConnection;)V", "")]
		public unsafe ESCPOSPrinter (global::Com.Quadetix.Port.Android.IDeviceConnection? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object already backs this instance, creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/quadetix/port/android/DeviceConnection;)V";
			var __args = stackalloc JniArgumentValue [1];
			// A null connection reaches the Java constructor as null. No managed default is
			// supplied.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// Binding the handle before FinishCreateInstance keeps managed overrides reachable
			// during Java construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

	}
}
