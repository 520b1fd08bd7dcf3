/*
 * Exposes a fixed set of NSString constants that live in native code linked into the app. Each
 * constant is a read-only static property of one class. Every getter takes the same path: it
 * checks its own private static cache field and, only while that field is null, calls
 * Dlfcn.GetStringConstant with the handle from Libraries.__Internal and the exact symbol name,
 * then stores and returns the result. The cache fields are the only shared state, and each
 * property touches only its own field. Properties can therefore be read in any order, and reading
 * one never loads another.
 */
using Foundation;
using ObjCRuntime;

namespace Xamarin.Quadetix.iOSSDK
{
	/// <summary>
	/// A static class, so it is never instantiated and serves only to group the symbol-backed
	/// properties below. Adding a constant means adding one cache field and one matching property.
	/// </summary>
	public static class zplConstants
	{
		/// <summary>
		/// One cache field per property, each starting as null. A field is written only inside its
		/// own getter, after a lookup, and nothing here resets it, so a non-null result is looked
		/// up once and then reused.
		/// </summary>
		static NSString _ZPL_BCS_Aztec;
		static NSString _ZPL_BCS_CODABLOCK;
		static NSString _ZPL_BCS_Codabar;
		static NSString _ZPL_BCS_Code11;
		static NSString _ZPL_BCS_Code128;
		static NSString _ZPL_BCS_Code39;
		static NSString _ZPL_BCS_Code49;
		static NSString _ZPL_BCS_Code93;
		static NSString _ZPL_BCS_DataMatrix;
		static NSString _ZPL_BCS_EAN13;
		static NSString _ZPL_BCS_EAN8;
		static NSString _ZPL_BCS_Industrial_2OF5;
		static NSString _ZPL_BCS_Interleaved_2OF5;
		static NSString _ZPL_BCS_LOGMARS;
		static NSString _ZPL_BCS_MSI;
		static NSString _ZPL_BCS_MicroPDF417;
		static NSString _ZPL_BCS_PDF417;
		static NSString _ZPL_BCS_POSTNET;
		static NSString _ZPL_BCS_PlanetCode;
		static NSString _ZPL_BCS_Plessey;
		static NSString _ZPL_BCS_QRCode;
		static NSString _ZPL_BCS_RSS;
		static NSString _ZPL_BCS_Standard_2OF5;
		static NSString _ZPL_BCS_TLC39;
		static NSString _ZPL_BCS_UPCA;
		static NSString _ZPL_BCS_UPCE;
		static NSString _ZPL_BCS_UPCEANEXT;
		static NSString _ZPL_BCS_UPSMAXICODE;
		/// <summary>
		/// The fields below follow the same pattern for the ZPL_DIAGONAL_, ZPL_FONT_,
		/// ZPL_LINE_COLOR_, ZPL_QR_ECL_, ZPL_ROTATION_ and ZPL_SENSE_ groups. Declaration order
		/// follows the names and has no effect at run time.
		/// </summary>
		static NSString _ZPL_DIAGONAL_L;
		static NSString _ZPL_DIAGONAL_R;
		/// <summary>
		/// The font fields run from 0 to 9, then A to H, then P to V. A new letter would need its
		/// own field, its own property and a symbol of that exact name exported by the native side.
		/// </summary>
		static NSString _ZPL_FONT_0;
		static NSString _ZPL_FONT_1;
		static NSString _ZPL_FONT_2;
		static NSString _ZPL_FONT_3;
		static NSString _ZPL_FONT_4;
		static NSString _ZPL_FONT_5;
		static NSString _ZPL_FONT_6;
		static NSString _ZPL_FONT_7;
		static NSString _ZPL_FONT_8;
		static NSString _ZPL_FONT_9;
		static NSString _ZPL_FONT_A;
		static NSString _ZPL_FONT_B;
		static NSString _ZPL_FONT_C;
		static NSString _ZPL_FONT_D;
		static NSString _ZPL_FONT_E;
		static NSString _ZPL_FONT_F;
		static NSString _ZPL_FONT_G;
		static NSString _ZPL_FONT_H;
		static NSString _ZPL_FONT_P;
		static NSString _ZPL_FONT_Q;
		static NSString _ZPL_FONT_R;
		static NSString _ZPL_FONT_S;
		static NSString _ZPL_FONT_T;
		static NSString _ZPL_FONT_U;
		static NSString _ZPL_FONT_V;
		/// <summary>
		/// Only the B and W line-color symbols are bound here. The class offers no default or
		/// fallback value for any group.
		/// </summary>
		static NSString _ZPL_LINE_COLOR_B;
		static NSString _ZPL_LINE_COLOR_W;
		static NSString _ZPL_QR_ECL_H;
		static NSString _ZPL_QR_ECL_L;
		static NSString _ZPL_QR_ECL_M;
		static NSString _ZPL_QR_ECL_Q;
		/// <summary>
		/// The rotation fields are listed as 0, 180, 270, 90 because the names are sorted as text,
		/// not by number.
		/// </summary>
		static NSString _ZPL_ROTATION_0;
		static NSString _ZPL_ROTATION_180;
		static NSString _ZPL_ROTATION_270;
		static NSString _ZPL_ROTATION_90;
		static NSString _ZPL_SENSE_BLACKMARK;
		static NSString _ZPL_SENSE_CONTINUOUS;
		static NSString _ZPL_SENSE_GAP;
		static NSString _ZPL_SENSE_WEB;

		/// <summary>
		/// The Field attribute ties this property to the exported global symbol "ZPL_BCS_Aztec" in
		/// the native code linked into the app itself, which "__Internal" names. The getter passes
		/// the same name to the runtime lookup, so if either string changes, both must stay
		/// identical or the property reads a different or missing symbol.
		/// </summary>
		[Field ("ZPL_BCS_Aztec", "__Internal")]
		public static NSString ZPL_BCS_Aztec {
			get {
				// Lazy load: on the first read the cache is null, so the symbol is resolved at
				// that moment rather than when the type initializes. If the lookup returns null,
				// the field stays null and the next read tries again.
				if (_ZPL_BCS_Aztec == null)
					_ZPL_BCS_Aztec = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_Aztec");
				// After the first non-null lookup, this returns the stored reference. Later reads
				// cost one null check and give back the same object each time.
				return _ZPL_BCS_Aztec;
			}
		}

		/// <summary>
		/// Every property below repeats the Aztec getter exactly, differing only in its cache field
		/// and symbol name. If an edit pairs one property's field with another property's name,
		/// that property returns the wrong constant.
		/// </summary>
		[Field ("ZPL_BCS_CODABLOCK", "__Internal")]
		public static NSString ZPL_BCS_CODABLOCK {
			get {
				if (_ZPL_BCS_CODABLOCK == null)
					_ZPL_BCS_CODABLOCK = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_CODABLOCK");
				return _ZPL_BCS_CODABLOCK;
			}
		}

		/// <summary>
		/// Property names keep the native casing, such as Codabar beside CODABLOCK. The symbol
		/// string must match the exported name letter for letter, because C symbol lookup is
		/// case-sensitive.
		/// </summary>
		[Field ("ZPL_BCS_Codabar", "__Internal")]
		public static NSString ZPL_BCS_Codabar {
			get {
				if (_ZPL_BCS_Codabar == null)
					_ZPL_BCS_Codabar = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_Codabar");
				return _ZPL_BCS_Codabar;
			}
		}

		[Field ("ZPL_BCS_Code11", "__Internal")]
		public static NSString ZPL_BCS_Code11 {
			get {
				if (_ZPL_BCS_Code11 == null)
					_ZPL_BCS_Code11 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_Code11");
				return _ZPL_BCS_Code11;
			}
		}

		/// <summary>
		/// Worked trace: the first read of ZPL_BCS_Code128 finds _ZPL_BCS_Code128 null, looks up
		/// "ZPL_BCS_Code128", stores the result and returns it. A second read finds the field set
		/// and returns it without touching native code.
		/// </summary>
		[Field ("ZPL_BCS_Code128", "__Internal")]
		public static NSString ZPL_BCS_Code128 {
			get {
				if (_ZPL_BCS_Code128 == null)
					_ZPL_BCS_Code128 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_Code128");
				return _ZPL_BCS_Code128;
			}
		}

		[Field ("ZPL_BCS_Code39", "__Internal")]
		public static NSString ZPL_BCS_Code39 {
			get {
				if (_ZPL_BCS_Code39 == null)
					_ZPL_BCS_Code39 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_Code39");
				return _ZPL_BCS_Code39;
			}
		}

		[Field ("ZPL_BCS_Code49", "__Internal")]
		public static NSString ZPL_BCS_Code49 {
			get {
				if (_ZPL_BCS_Code49 == null)
					_ZPL_BCS_Code49 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_Code49");
				return _ZPL_BCS_Code49;
			}
		}

		[Field ("ZPL_BCS_Code93", "__Internal")]
		public static NSString ZPL_BCS_Code93 {
			get {
				if (_ZPL_BCS_Code93 == null)
					_ZPL_BCS_Code93 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_Code93");
				return _ZPL_BCS_Code93;
			}
		}

		[Field ("ZPL_BCS_DataMatrix", "__Internal")]
		public static NSString ZPL_BCS_DataMatrix {
			get {
				if (_ZPL_BCS_DataMatrix == null)
					_ZPL_BCS_DataMatrix = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_DataMatrix");
				return _ZPL_BCS_DataMatrix;
			}
		}

		/// <summary>
		/// The getters have no setters and no side effects beyond filling their own cache. Reading
		/// ZPL_BCS_EAN13 never changes what ZPL_BCS_EAN8 or any other property returns.
		/// </summary>
		[Field ("ZPL_BCS_EAN13", "__Internal")]
		public static NSString ZPL_BCS_EAN13 {
			get {
				if (_ZPL_BCS_EAN13 == null)
					_ZPL_BCS_EAN13 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_EAN13");
				return _ZPL_BCS_EAN13;
			}
		}

		[Field ("ZPL_BCS_EAN8", "__Internal")]
		public static NSString ZPL_BCS_EAN8 {
			get {
				if (_ZPL_BCS_EAN8 == null)
					_ZPL_BCS_EAN8 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_EAN8");
				return _ZPL_BCS_EAN8;
			}
		}

		/// <summary>
		/// The symbol string is a literal, not built from the property name. Renaming the C#
		/// property alone leaves both the Field attribute and the lookup unchanged.
		/// </summary>
		[Field ("ZPL_BCS_Industrial_2OF5", "__Internal")]
		public static NSString ZPL_BCS_Industrial_2OF5 {
			get {
				if (_ZPL_BCS_Industrial_2OF5 == null)
					_ZPL_BCS_Industrial_2OF5 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_Industrial_2OF5");
				return _ZPL_BCS_Industrial_2OF5;
			}
		}

		[Field ("ZPL_BCS_Interleaved_2OF5", "__Internal")]
		public static NSString ZPL_BCS_Interleaved_2OF5 {
			get {
				if (_ZPL_BCS_Interleaved_2OF5 == null)
					_ZPL_BCS_Interleaved_2OF5 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_Interleaved_2OF5");
				return _ZPL_BCS_Interleaved_2OF5;
			}
		}

		[Field ("ZPL_BCS_LOGMARS", "__Internal")]
		public static NSString ZPL_BCS_LOGMARS {
			get {
				if (_ZPL_BCS_LOGMARS == null)
					_ZPL_BCS_LOGMARS = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_LOGMARS");
				return _ZPL_BCS_LOGMARS;
			}
		}

		[Field ("ZPL_BCS_MSI", "__Internal")]
		public static NSString ZPL_BCS_MSI {
			get {
				if (_ZPL_BCS_MSI == null)
					_ZPL_BCS_MSI = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_MSI");
				return _ZPL_BCS_MSI;
			}
		}

		/// <summary>
		/// MicroPDF417 and PDF417 are separate symbols with separate caches, so loading one says
		/// nothing about the other.
		/// </summary>
		[Field ("ZPL_BCS_MicroPDF417", "__Internal")]
		public static NSString ZPL_BCS_MicroPDF417 {
			get {
				if (_ZPL_BCS_MicroPDF417 == null)
					_ZPL_BCS_MicroPDF417 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_MicroPDF417");
				return _ZPL_BCS_MicroPDF417;
			}
		}

		[Field ("ZPL_BCS_PDF417", "__Internal")]
		public static NSString ZPL_BCS_PDF417 {
			get {
				if (_ZPL_BCS_PDF417 == null)
					_ZPL_BCS_PDF417 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_PDF417");
				return _ZPL_BCS_PDF417;
			}
		}

		[Field ("ZPL_BCS_POSTNET", "__Internal")]
		public static NSString ZPL_BCS_POSTNET {
			get {
				if (_ZPL_BCS_POSTNET == null)
					_ZPL_BCS_POSTNET = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_POSTNET");
				return _ZPL_BCS_POSTNET;
			}
		}

		[Field ("ZPL_BCS_PlanetCode", "__Internal")]
		public static NSString ZPL_BCS_PlanetCode {
			get {
				if (_ZPL_BCS_PlanetCode == null)
					_ZPL_BCS_PlanetCode = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_PlanetCode");
				return _ZPL_BCS_PlanetCode;
			}
		}

		[Field ("ZPL_BCS_Plessey", "__Internal")]
		public static NSString ZPL_BCS_Plessey {
			get {
				if (_ZPL_BCS_Plessey == null)
					_ZPL_BCS_Plessey = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_Plessey");
				return _ZPL_BCS_Plessey;
			}
		}

		/// <summary>
		/// The value comes back as the NSString object itself. Converting it to a managed string is
		/// left to the caller and is not cached here.
		/// </summary>
		[Field ("ZPL_BCS_QRCode", "__Internal")]
		public static NSString ZPL_BCS_QRCode {
			get {
				if (_ZPL_BCS_QRCode == null)
					_ZPL_BCS_QRCode = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_QRCode");
				return _ZPL_BCS_QRCode;
			}
		}

		[Field ("ZPL_BCS_RSS", "__Internal")]
		public static NSString ZPL_BCS_RSS {
			get {
				if (_ZPL_BCS_RSS == null)
					_ZPL_BCS_RSS = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_RSS");
				return _ZPL_BCS_RSS;
			}
		}

		[Field ("ZPL_BCS_Standard_2OF5", "__Internal")]
		public static NSString ZPL_BCS_Standard_2OF5 {
			get {
				if (_ZPL_BCS_Standard_2OF5 == null)
					_ZPL_BCS_Standard_2OF5 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_Standard_2OF5");
				return _ZPL_BCS_Standard_2OF5;
			}
		}

		[Field ("ZPL_BCS_TLC39", "__Internal")]
		public static NSString ZPL_BCS_TLC39 {
			get {
				if (_ZPL_BCS_TLC39 == null)
					_ZPL_BCS_TLC39 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_TLC39");
				return _ZPL_BCS_TLC39;
			}
		}

		/// <summary>
		/// UPCA, UPCE and UPCEANEXT share a prefix but are three independent lookups; no getter
		/// reuses another's result.
		/// </summary>
		[Field ("ZPL_BCS_UPCA", "__Internal")]
		public static NSString ZPL_BCS_UPCA {
			get {
				if (_ZPL_BCS_UPCA == null)
					_ZPL_BCS_UPCA = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_UPCA");
				return _ZPL_BCS_UPCA;
			}
		}

		[Field ("ZPL_BCS_UPCE", "__Internal")]
		public static NSString ZPL_BCS_UPCE {
			get {
				if (_ZPL_BCS_UPCE == null)
					_ZPL_BCS_UPCE = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_UPCE");
				return _ZPL_BCS_UPCE;
			}
		}

		[Field ("ZPL_BCS_UPCEANEXT", "__Internal")]
		public static NSString ZPL_BCS_UPCEANEXT {
			get {
				if (_ZPL_BCS_UPCEANEXT == null)
					_ZPL_BCS_UPCEANEXT = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_UPCEANEXT");
				return _ZPL_BCS_UPCEANEXT;
			}
		}

		/// <summary>
		/// This is the last of the ZPL_BCS_ properties. The getters that follow differ only in
		/// their symbol names.
		/// </summary>
		[Field ("ZPL_BCS_UPSMAXICODE", "__Internal")]
		public static NSString ZPL_BCS_UPSMAXICODE {
			get {
				if (_ZPL_BCS_UPSMAXICODE == null)
					_ZPL_BCS_UPSMAXICODE = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_BCS_UPSMAXICODE");
				return _ZPL_BCS_UPSMAXICODE;
			}
		}

		/// <summary>
		/// The diagonal pair opens the remaining groups. Its getters have the same form, so the
		/// same null-retry and caching rules apply.
		/// </summary>
		[Field ("ZPL_DIAGONAL_L", "__Internal")]
		public static NSString ZPL_DIAGONAL_L {
			get {
				if (_ZPL_DIAGONAL_L == null)
					_ZPL_DIAGONAL_L = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_DIAGONAL_L");
				return _ZPL_DIAGONAL_L;
			}
		}

		[Field ("ZPL_DIAGONAL_R", "__Internal")]
		public static NSString ZPL_DIAGONAL_R {
			get {
				if (_ZPL_DIAGONAL_R == null)
					_ZPL_DIAGONAL_R = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_DIAGONAL_R");
				return _ZPL_DIAGONAL_R;
			}
		}

		/// <summary>
		/// The font symbols differ only in their last character, yet each property still passes the
		/// complete literal. Nothing here computes a name from a character or an index.
		/// </summary>
		[Field ("ZPL_FONT_0", "__Internal")]
		public static NSString ZPL_FONT_0 {
			get {
				if (_ZPL_FONT_0 == null)
					_ZPL_FONT_0 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_0");
				return _ZPL_FONT_0;
			}
		}

		[Field ("ZPL_FONT_1", "__Internal")]
		public static NSString ZPL_FONT_1 {
			get {
				if (_ZPL_FONT_1 == null)
					_ZPL_FONT_1 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_1");
				return _ZPL_FONT_1;
			}
		}

		[Field ("ZPL_FONT_2", "__Internal")]
		public static NSString ZPL_FONT_2 {
			get {
				if (_ZPL_FONT_2 == null)
					_ZPL_FONT_2 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_2");
				return _ZPL_FONT_2;
			}
		}

		[Field ("ZPL_FONT_3", "__Internal")]
		public static NSString ZPL_FONT_3 {
			get {
				if (_ZPL_FONT_3 == null)
					_ZPL_FONT_3 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_3");
				return _ZPL_FONT_3;
			}
		}

		[Field ("ZPL_FONT_4", "__Internal")]
		public static NSString ZPL_FONT_4 {
			get {
				if (_ZPL_FONT_4 == null)
					_ZPL_FONT_4 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_4");
				return _ZPL_FONT_4;
			}
		}

		[Field ("ZPL_FONT_5", "__Internal")]
		public static NSString ZPL_FONT_5 {
			get {
				if (_ZPL_FONT_5 == null)
					_ZPL_FONT_5 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_5");
				return _ZPL_FONT_5;
			}
		}

		[Field ("ZPL_FONT_6", "__Internal")]
		public static NSString ZPL_FONT_6 {
			get {
				if (_ZPL_FONT_6 == null)
					_ZPL_FONT_6 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_6");
				return _ZPL_FONT_6;
			}
		}

		[Field ("ZPL_FONT_7", "__Internal")]
		public static NSString ZPL_FONT_7 {
			get {
				if (_ZPL_FONT_7 == null)
					_ZPL_FONT_7 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_7");
				return _ZPL_FONT_7;
			}
		}

		[Field ("ZPL_FONT_8", "__Internal")]
		public static NSString ZPL_FONT_8 {
			get {
				if (_ZPL_FONT_8 == null)
					_ZPL_FONT_8 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_8");
				return _ZPL_FONT_8;
			}
		}

		[Field ("ZPL_FONT_9", "__Internal")]
		public static NSString ZPL_FONT_9 {
			get {
				if (_ZPL_FONT_9 == null)
					_ZPL_FONT_9 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_9");
				return _ZPL_FONT_9;
			}
		}

		/// <summary>
		/// The letter fonts follow the digit fonts in the same pattern. ZPL_FONT_A and ZPL_FONT_0
		/// are unrelated symbols with no shared cache.
		/// </summary>
		[Field ("ZPL_FONT_A", "__Internal")]
		public static NSString ZPL_FONT_A {
			get {
				if (_ZPL_FONT_A == null)
					_ZPL_FONT_A = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_A");
				return _ZPL_FONT_A;
			}
		}

		[Field ("ZPL_FONT_B", "__Internal")]
		public static NSString ZPL_FONT_B {
			get {
				if (_ZPL_FONT_B == null)
					_ZPL_FONT_B = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_B");
				return _ZPL_FONT_B;
			}
		}

		[Field ("ZPL_FONT_C", "__Internal")]
		public static NSString ZPL_FONT_C {
			get {
				if (_ZPL_FONT_C == null)
					_ZPL_FONT_C = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_C");
				return _ZPL_FONT_C;
			}
		}

		[Field ("ZPL_FONT_D", "__Internal")]
		public static NSString ZPL_FONT_D {
			get {
				if (_ZPL_FONT_D == null)
					_ZPL_FONT_D = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_D");
				return _ZPL_FONT_D;
			}
		}

		[Field ("ZPL_FONT_E", "__Internal")]
		public static NSString ZPL_FONT_E {
			get {
				if (_ZPL_FONT_E == null)
					_ZPL_FONT_E = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_E");
				return _ZPL_FONT_E;
			}
		}

		[Field ("ZPL_FONT_F", "__Internal")]
		public static NSString ZPL_FONT_F {
			get {
				if (_ZPL_FONT_F == null)
					_ZPL_FONT_F = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_F");
				return _ZPL_FONT_F;
			}
		}

		[Field ("ZPL_FONT_G", "__Internal")]
		public static NSString ZPL_FONT_G {
			get {
				if (_ZPL_FONT_G == null)
					_ZPL_FONT_G = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_G");
				return _ZPL_FONT_G;
			}
		}

		[Field ("ZPL_FONT_H", "__Internal")]
		public static NSString ZPL_FONT_H {
			get {
				if (_ZPL_FONT_H == null)
					_ZPL_FONT_H = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_H");
				return _ZPL_FONT_H;
			}
		}

		[Field ("ZPL_FONT_P", "__Internal")]
		public static NSString ZPL_FONT_P {
			get {
				if (_ZPL_FONT_P == null)
					_ZPL_FONT_P = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_P");
				return _ZPL_FONT_P;
			}
		}

		[Field ("ZPL_FONT_Q", "__Internal")]
		public static NSString ZPL_FONT_Q {
			get {
				if (_ZPL_FONT_Q == null)
					_ZPL_FONT_Q = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_Q");
				return _ZPL_FONT_Q;
			}
		}

		[Field ("ZPL_FONT_R", "__Internal")]
		public static NSString ZPL_FONT_R {
			get {
				if (_ZPL_FONT_R == null)
					_ZPL_FONT_R = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_R");
				return _ZPL_FONT_R;
			}
		}

		[Field ("ZPL_FONT_S", "__Internal")]
		public static NSString ZPL_FONT_S {
			get {
				if (_ZPL_FONT_S == null)
					_ZPL_FONT_S = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_S");
				return _ZPL_FONT_S;
			}
		}

		[Field ("ZPL_FONT_T", "__Internal")]
		public static NSString ZPL_FONT_T {
			get {
				if (_ZPL_FONT_T == null)
					_ZPL_FONT_T = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_T");
				return _ZPL_FONT_T;
			}
		}

		[Field ("ZPL_FONT_U", "__Internal")]
		public static NSString ZPL_FONT_U {
			get {
				if (_ZPL_FONT_U == null)
					_ZPL_FONT_U = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_U");
				return _ZPL_FONT_U;
			}
		}

		[Field ("ZPL_FONT_V", "__Internal")]
		public static NSString ZPL_FONT_V {
			get {
				if (_ZPL_FONT_V == null)
					_ZPL_FONT_V = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_FONT_V");
				return _ZPL_FONT_V;
			}
		}

		[Field ("ZPL_LINE_COLOR_B", "__Internal")]
		public static NSString ZPL_LINE_COLOR_B {
			get {
				if (_ZPL_LINE_COLOR_B == null)
					_ZPL_LINE_COLOR_B = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_LINE_COLOR_B");
				return _ZPL_LINE_COLOR_B;
			}
		}

		[Field ("ZPL_LINE_COLOR_W", "__Internal")]
		public static NSString ZPL_LINE_COLOR_W {
			get {
				if (_ZPL_LINE_COLOR_W == null)
					_ZPL_LINE_COLOR_W = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_LINE_COLOR_W");
				return _ZPL_LINE_COLOR_W;
			}
		}

		/// <summary>
		/// The four QR_ECL constants, H, L, M and Q, are declared in name order. Nothing here ranks
		/// or compares them.
		/// </summary>
		[Field ("ZPL_QR_ECL_H", "__Internal")]
		public static NSString ZPL_QR_ECL_H {
			get {
				if (_ZPL_QR_ECL_H == null)
					_ZPL_QR_ECL_H = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_QR_ECL_H");
				return _ZPL_QR_ECL_H;
			}
		}

		[Field ("ZPL_QR_ECL_L", "__Internal")]
		public static NSString ZPL_QR_ECL_L {
			get {
				if (_ZPL_QR_ECL_L == null)
					_ZPL_QR_ECL_L = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_QR_ECL_L");
				return _ZPL_QR_ECL_L;
			}
		}

		[Field ("ZPL_QR_ECL_M", "__Internal")]
		public static NSString ZPL_QR_ECL_M {
			get {
				if (_ZPL_QR_ECL_M == null)
					_ZPL_QR_ECL_M = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_QR_ECL_M");
				return _ZPL_QR_ECL_M;
			}
		}

		[Field ("ZPL_QR_ECL_Q", "__Internal")]
		public static NSString ZPL_QR_ECL_Q {
			get {
				if (_ZPL_QR_ECL_Q == null)
					_ZPL_QR_ECL_Q = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_QR_ECL_Q");
				return _ZPL_QR_ECL_Q;
			}
		}

		/// <summary>
		/// Each rotation value is resolved on its own first read. Reading ZPL_ROTATION_0 does not
		/// fill the caches for 90, 180 or 270.
		/// </summary>
		[Field ("ZPL_ROTATION_0", "__Internal")]
		public static NSString ZPL_ROTATION_0 {
			get {
				if (_ZPL_ROTATION_0 == null)
					_ZPL_ROTATION_0 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_ROTATION_0");
				return _ZPL_ROTATION_0;
			}
		}

		[Field ("ZPL_ROTATION_180", "__Internal")]
		public static NSString ZPL_ROTATION_180 {
			get {
				if (_ZPL_ROTATION_180 == null)
					_ZPL_ROTATION_180 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_ROTATION_180");
				return _ZPL_ROTATION_180;
			}
		}

		[Field ("ZPL_ROTATION_270", "__Internal")]
		public static NSString ZPL_ROTATION_270 {
			get {
				if (_ZPL_ROTATION_270 == null)
					_ZPL_ROTATION_270 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_ROTATION_270");
				return _ZPL_ROTATION_270;
			}
		}

		/// <summary>
		/// ZPL_ROTATION_90 comes last only because of text sorting. Its getter is identical in form
		/// to the other three.
		/// </summary>
		[Field ("ZPL_ROTATION_90", "__Internal")]
		public static NSString ZPL_ROTATION_90 {
			get {
				if (_ZPL_ROTATION_90 == null)
					_ZPL_ROTATION_90 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_ROTATION_90");
				return _ZPL_ROTATION_90;
			}
		}

		/// <summary>
		/// The sense constants are the last group. They follow the same check, lookup, store and
		/// return sequence, with no extra validation of the result.
		/// </summary>
		[Field ("ZPL_SENSE_BLACKMARK", "__Internal")]
		public static NSString ZPL_SENSE_BLACKMARK {
			get {
				if (_ZPL_SENSE_BLACKMARK == null)
					_ZPL_SENSE_BLACKMARK = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_SENSE_BLACKMARK");
				return _ZPL_SENSE_BLACKMARK;
			}
		}

		[Field ("ZPL_SENSE_CONTINUOUS", "__Internal")]
		public static NSString ZPL_SENSE_CONTINUOUS {
			get {
				if (_ZPL_SENSE_CONTINUOUS == null)
					_ZPL_SENSE_CONTINUOUS = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_SENSE_CONTINUOUS");
				return _ZPL_SENSE_CONTINUOUS;
			}
		}

		[Field ("ZPL_SENSE_GAP", "__Internal")]
		public static NSString ZPL_SENSE_GAP {
			get {
				if (_ZPL_SENSE_GAP == null)
					_ZPL_SENSE_GAP = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_SENSE_GAP");
				return _ZPL_SENSE_GAP;
			}
		}

		/// <summary>
		/// The final property. Adding one after it takes a cache field in the block above, a Field
		/// attribute and a getter, whose three name strings must all match.
		/// </summary>
		[Field ("ZPL_SENSE_WEB", "__Internal")]
		public static NSString ZPL_SENSE_WEB {
			get {
				// Like every getter here, this returns whatever the field holds: the cached
				// object, or null if the lookup found nothing. No error is raised in this code for
				// a missing symbol.
				if (_ZPL_SENSE_WEB == null)
					_ZPL_SENSE_WEB = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "ZPL_SENSE_WEB");
				return _ZPL_SENSE_WEB;
			}
		}
	}
}
