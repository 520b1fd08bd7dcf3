/*
 * Exposes string constants exported by a natively linked library as static NSString properties of
 * one static class. Each getter looks up its symbol by name on its first read and stores the
 * result in its own private static field. Later reads return that stored object without another
 * lookup. The properties share no state, so they can be read in any order.
 */
using ObjCRuntime;
using Foundation;

namespace Xamarin.Quadetix.iOSSDK
{
	public static class eplConstants
	{
		/// <summary>
		/// The Field attribute names the exported symbol, and "__Internal" means it is found in the
		/// app's own executable image, where the static library is linked, rather than in a
		/// separate dynamic library.
		/// </summary>
		[Field ("LK_EPL_BCS_128A", "__Internal")]
		public static NSString LK_EPL_BCS_128A {
			get {
				// Null is the only "not loaded yet" marker. A lookup that yields null is therefore
				// not kept, and it is tried again on the next read.
				if (_LK_EPL_BCS_128A == null) {
					// Lookup is by this string literal alone, which must match the exported symbol
					// exactly. The property name and the backing field name take no part in it.
					_LK_EPL_BCS_128A = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_128A");
				}
				return _LK_EPL_BCS_128A;
			}
		}
		/// <summary>
		/// A static reference field starts out null, which is what makes the first read of the
		/// property perform the lookup.
		/// </summary>
		static NSString  _LK_EPL_BCS_128A;
		
		[Field ("LK_EPL_BCS_128AUTO", "__Internal")]
		public static NSString LK_EPL_BCS_128AUTO {
			get {
				if (_LK_EPL_BCS_128AUTO == null) {
					_LK_EPL_BCS_128AUTO = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_128AUTO");
				}
				return _LK_EPL_BCS_128AUTO;
			}
		}
		static NSString  _LK_EPL_BCS_128AUTO;
		
		/// <summary>
		/// For example, the first read of LK_EPL_BCS_128B finds the field null, looks up the symbol
		/// and stores the NSString. A second read finds the field set and returns that same object.
		/// </summary>
		[Field ("LK_EPL_BCS_128B", "__Internal")]
		public static NSString LK_EPL_BCS_128B {
			get {
				if (_LK_EPL_BCS_128B == null) {
					_LK_EPL_BCS_128B = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_128B");
				}
				return _LK_EPL_BCS_128B;
			}
		}
		static NSString  _LK_EPL_BCS_128B;
		
		[Field ("LK_EPL_BCS_128C", "__Internal")]
		public static NSString LK_EPL_BCS_128C {
			get {
				if (_LK_EPL_BCS_128C == null) {
					_LK_EPL_BCS_128C = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_128C");
				}
				return _LK_EPL_BCS_128C;
			}
		}
		static NSString  _LK_EPL_BCS_128C;
		
		[Field ("LK_EPL_BCS_39C", "__Internal")]
		public static NSString LK_EPL_BCS_39C {
			get {
				if (_LK_EPL_BCS_39C == null) {
					_LK_EPL_BCS_39C = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_39C");
				}
				return _LK_EPL_BCS_39C;
			}
		}
		static NSString  _LK_EPL_BCS_39C;
		
		/// <summary>
		/// The null check and the store take no lock. Two threads doing a first read at the same
		/// moment can each run the lookup, and whichever stores last leaves its result in the
		/// field.
		/// </summary>
		[Field ("LK_EPL_BCS_39F", "__Internal")]
		public static NSString LK_EPL_BCS_39F {
			get {
				if (_LK_EPL_BCS_39F == null) {
					_LK_EPL_BCS_39F = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_39F");
				}
				return _LK_EPL_BCS_39F;
			}
		}
		static NSString  _LK_EPL_BCS_39F;
		
		[Field ("LK_EPL_BCS_93", "__Internal")]
		public static NSString LK_EPL_BCS_93 {
			get {
				if (_LK_EPL_BCS_93 == null) {
					_LK_EPL_BCS_93 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_93");
				}
				return _LK_EPL_BCS_93;
			}
		}
		static NSString  _LK_EPL_BCS_93;
		
		[Field ("LK_EPL_BCS_CODABAR", "__Internal")]
		public static NSString LK_EPL_BCS_CODABAR {
			get {
				if (_LK_EPL_BCS_CODABAR == null) {
					_LK_EPL_BCS_CODABAR = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_CODABAR");
				}
				return _LK_EPL_BCS_CODABAR;
			}
		}
		static NSString  _LK_EPL_BCS_CODABAR;
		
		[Field ("LK_EPL_BCS_EAN13", "__Internal")]
		public static NSString LK_EPL_BCS_EAN13 {
			get {
				if (_LK_EPL_BCS_EAN13 == null) {
					_LK_EPL_BCS_EAN13 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_EAN13");
				}
				return _LK_EPL_BCS_EAN13;
			}
		}
		static NSString  _LK_EPL_BCS_EAN13;
		
		/// <summary>
		/// Each constant needs three matching pieces: the Field attribute, the string passed to
		/// GetStringConstant, and its own backing field. A new entry must repeat this pattern in
		/// full.
		/// </summary>
		[Field ("LK_EPL_BCS_EAN132", "__Internal")]
		public static NSString LK_EPL_BCS_EAN132 {
			get {
				if (_LK_EPL_BCS_EAN132 == null) {
					_LK_EPL_BCS_EAN132 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_EAN132");
				}
				return _LK_EPL_BCS_EAN132;
			}
		}
		static NSString  _LK_EPL_BCS_EAN132;
		
		[Field ("LK_EPL_BCS_EAN135", "__Internal")]
		public static NSString LK_EPL_BCS_EAN135 {
			get {
				if (_LK_EPL_BCS_EAN135 == null) {
					_LK_EPL_BCS_EAN135 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_EAN135");
				}
				return _LK_EPL_BCS_EAN135;
			}
		}
		static NSString  _LK_EPL_BCS_EAN135;
		
		[Field ("LK_EPL_BCS_EAN8", "__Internal")]
		public static NSString LK_EPL_BCS_EAN8 {
			get {
				if (_LK_EPL_BCS_EAN8 == null) {
					_LK_EPL_BCS_EAN8 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_EAN8");
				}
				return _LK_EPL_BCS_EAN8;
			}
		}
		static NSString  _LK_EPL_BCS_EAN8;
		
		[Field ("LK_EPL_BCS_EAN82", "__Internal")]
		public static NSString LK_EPL_BCS_EAN82 {
			get {
				if (_LK_EPL_BCS_EAN82 == null) {
					_LK_EPL_BCS_EAN82 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_EAN82");
				}
				return _LK_EPL_BCS_EAN82;
			}
		}
		static NSString  _LK_EPL_BCS_EAN82;
		
		[Field ("LK_EPL_BCS_EAN85", "__Internal")]
		public static NSString LK_EPL_BCS_EAN85 {
			get {
				if (_LK_EPL_BCS_EAN85 == null) {
					_LK_EPL_BCS_EAN85 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_EAN85");
				}
				return _LK_EPL_BCS_EAN85;
			}
		}
		static NSString  _LK_EPL_BCS_EAN85;
		
		[Field ("LK_EPL_BCS_GER_POST", "__Internal")]
		public static NSString LK_EPL_BCS_GER_POST {
			get {
				if (_LK_EPL_BCS_GER_POST == null) {
					_LK_EPL_BCS_GER_POST = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_GER_POST");
				}
				return _LK_EPL_BCS_GER_POST;
			}
		}
		static NSString  _LK_EPL_BCS_GER_POST;
		
		[Field ("LK_EPL_BCS_I2OF5", "__Internal")]
		public static NSString LK_EPL_BCS_I2OF5 {
			get {
				if (_LK_EPL_BCS_I2OF5 == null) {
					_LK_EPL_BCS_I2OF5 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_I2OF5");
				}
				return _LK_EPL_BCS_I2OF5;
			}
		}
		static NSString  _LK_EPL_BCS_I2OF5;
		
		/// <summary>
		/// Every property shares the same library handle, Libraries.__Internal.Handle. Only the
		/// symbol name differs from one getter to the next.
		/// </summary>
		[Field ("LK_EPL_BCS_I2OF5_C", "__Internal")]
		public static NSString LK_EPL_BCS_I2OF5_C {
			get {
				if (_LK_EPL_BCS_I2OF5_C == null) {
					_LK_EPL_BCS_I2OF5_C = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_I2OF5_C");
				}
				return _LK_EPL_BCS_I2OF5_C;
			}
		}
		static NSString  _LK_EPL_BCS_I2OF5_C;
		
		[Field ("LK_EPL_BCS_I2OF5_H", "__Internal")]
		public static NSString LK_EPL_BCS_I2OF5_H {
			get {
				if (_LK_EPL_BCS_I2OF5_H == null) {
					_LK_EPL_BCS_I2OF5_H = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_I2OF5_H");
				}
				return _LK_EPL_BCS_I2OF5_H;
			}
		}
		static NSString  _LK_EPL_BCS_I2OF5_H;
		
		[Field ("LK_EPL_BCS_JPN_POST", "__Internal")]
		public static NSString LK_EPL_BCS_JPN_POST {
			get {
				if (_LK_EPL_BCS_JPN_POST == null) {
					_LK_EPL_BCS_JPN_POST = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_JPN_POST");
				}
				return _LK_EPL_BCS_JPN_POST;
			}
		}
		static NSString  _LK_EPL_BCS_JPN_POST;
		
		[Field ("LK_EPL_BCS_MSI1C", "__Internal")]
		public static NSString LK_EPL_BCS_MSI1C {
			get {
				if (_LK_EPL_BCS_MSI1C == null) {
					_LK_EPL_BCS_MSI1C = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_MSI1C");
				}
				return _LK_EPL_BCS_MSI1C;
			}
		}
		static NSString  _LK_EPL_BCS_MSI1C;
		
		[Field ("LK_EPL_BCS_MSI3C", "__Internal")]
		public static NSString LK_EPL_BCS_MSI3C {
			get {
				if (_LK_EPL_BCS_MSI3C == null) {
					_LK_EPL_BCS_MSI3C = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_MSI3C");
				}
				return _LK_EPL_BCS_MSI3C;
			}
		}
		static NSString  _LK_EPL_BCS_MSI3C;
		
		[Field ("LK_EPL_BCS_POSTNET", "__Internal")]
		public static NSString LK_EPL_BCS_POSTNET {
			get {
				if (_LK_EPL_BCS_POSTNET == null) {
					_LK_EPL_BCS_POSTNET = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_POSTNET");
				}
				return _LK_EPL_BCS_POSTNET;
			}
		}
		static NSString  _LK_EPL_BCS_POSTNET;
		
		/// <summary>
		/// No getter here refers to another constant or changes the stored value after the first
		/// successful lookup. A cached value stays for the life of the process.
		/// </summary>
		[Field ("LK_EPL_BCS_UCC", "__Internal")]
		public static NSString LK_EPL_BCS_UCC {
			get {
				if (_LK_EPL_BCS_UCC == null) {
					_LK_EPL_BCS_UCC = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_UCC");
				}
				return _LK_EPL_BCS_UCC;
			}
		}
		static NSString  _LK_EPL_BCS_UCC;
		
		[Field ("LK_EPL_BCS_UCCEAN_128", "__Internal")]
		public static NSString LK_EPL_BCS_UCCEAN_128 {
			get {
				if (_LK_EPL_BCS_UCCEAN_128 == null) {
					_LK_EPL_BCS_UCCEAN_128 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_UCCEAN_128");
				}
				return _LK_EPL_BCS_UCCEAN_128;
			}
		}
		static NSString  _LK_EPL_BCS_UCCEAN_128;
		
		[Field ("LK_EPL_BCS_UPCA", "__Internal")]
		public static NSString LK_EPL_BCS_UPCA {
			get {
				if (_LK_EPL_BCS_UPCA == null) {
					_LK_EPL_BCS_UPCA = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_UPCA");
				}
				return _LK_EPL_BCS_UPCA;
			}
		}
		static NSString  _LK_EPL_BCS_UPCA;
		
		[Field ("LK_EPL_BCS_UPCA2", "__Internal")]
		public static NSString LK_EPL_BCS_UPCA2 {
			get {
				if (_LK_EPL_BCS_UPCA2 == null) {
					_LK_EPL_BCS_UPCA2 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_UPCA2");
				}
				return _LK_EPL_BCS_UPCA2;
			}
		}
		static NSString  _LK_EPL_BCS_UPCA2;
		
		[Field ("LK_EPL_BCS_UPCA5", "__Internal")]
		public static NSString LK_EPL_BCS_UPCA5 {
			get {
				if (_LK_EPL_BCS_UPCA5 == null) {
					_LK_EPL_BCS_UPCA5 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_UPCA5");
				}
				return _LK_EPL_BCS_UPCA5;
			}
		}
		static NSString  _LK_EPL_BCS_UPCA5;
		
		[Field ("LK_EPL_BCS_UPCE", "__Internal")]
		public static NSString LK_EPL_BCS_UPCE {
			get {
				if (_LK_EPL_BCS_UPCE == null) {
					_LK_EPL_BCS_UPCE = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_UPCE");
				}
				return _LK_EPL_BCS_UPCE;
			}
		}
		static NSString  _LK_EPL_BCS_UPCE;
		
		[Field ("LK_EPL_BCS_UPCE2", "__Internal")]
		public static NSString LK_EPL_BCS_UPCE2 {
			get {
				if (_LK_EPL_BCS_UPCE2 == null) {
					_LK_EPL_BCS_UPCE2 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_UPCE2");
				}
				return _LK_EPL_BCS_UPCE2;
			}
		}
		static NSString  _LK_EPL_BCS_UPCE2;
		
		[Field ("LK_EPL_BCS_UPCE5", "__Internal")]
		public static NSString LK_EPL_BCS_UPCE5 {
			get {
				if (_LK_EPL_BCS_UPCE5 == null) {
					_LK_EPL_BCS_UPCE5 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_UPCE5");
				}
				return _LK_EPL_BCS_UPCE5;
			}
		}
		static NSString  _LK_EPL_BCS_UPCE5;
		
		/// <summary>
		/// The symbol string is copied exactly into the attribute, the lookup call and the field
		/// name, so a spelling change in one of them breaks only that constant.
		/// </summary>
		[Field ("LK_EPL_BCS_UPC_I2OF5", "__Internal")]
		public static NSString LK_EPL_BCS_UPC_I2OF5 {
			get {
				if (_LK_EPL_BCS_UPC_I2OF5 == null) {
					_LK_EPL_BCS_UPC_I2OF5 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "LK_EPL_BCS_UPC_I2OF5");
				}
				return _LK_EPL_BCS_UPC_I2OF5;
			}
		}
		/// <summary>
		/// Last backing field of the class; like the others it is reachable only through its
		/// property getter.
		/// </summary>
		static NSString  _LK_EPL_BCS_UPC_I2OF5;
	}
}
