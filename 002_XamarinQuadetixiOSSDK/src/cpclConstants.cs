/*
 * Declares, for the Xamarin.iOS binding generator, read-only NSString properties that are bound to
 * exported string constants of a native library linked into the app. The Static attribute makes
 * the generator emit a static class rather than a protocol, and each Field attribute maps one
 * property to one native symbol. The values are fetched from the native image when a property is
 * read, so this code carries no string contents of its own. Callers pass these objects to native
 * calls that expect the same constants.
 */
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Xamarin.Quadetix.iOSSDK
{
	[StaticAttribute]
	partial interface cpclConstants
	{
		/// <summary>
		/// "__Internal" makes the runtime look the symbol up in the app's own executable, so the
		/// native library must be linked into the app itself. The first argument must match the
		/// exported symbol name exactly, and compiling this file does not check that it does.
		/// </summary>
		[Field("CPCL_BCS_128", "__Internal")]
		NSString CPCL_BCS_128 { get; }

		[Field("CPCL_BCS_39", "__Internal")]
		NSString CPCL_BCS_39 { get; }

		[Field("CPCL_BCS_39C", "__Internal")]
		NSString CPCL_BCS_39C { get; }

		[Field("CPCL_BCS_39F", "__Internal")]
		NSString CPCL_BCS_39F { get; }

		[Field("CPCL_BCS_39FC", "__Internal")]
		NSString CPCL_BCS_39FC { get; }

		[Field("CPCL_BCS_93", "__Internal")]
		NSString CPCL_BCS_93 { get; }

		[Field("CPCL_BCS_CODABAR", "__Internal")]
		NSString CPCL_BCS_CODABAR { get; }

		[Field("CPCL_BCS_CODABARC", "__Internal")]
		NSString CPCL_BCS_CODABARC { get; }

		[Field("CPCL_BCS_DATAMATRIX", "__Internal")]
		NSString CPCL_BCS_DATAMATRIX { get; }

		[Field("CPCL_BCS_EAN128", "__Internal")]
		NSString CPCL_BCS_EAN128 { get; }

		[Field("CPCL_BCS_EAN13", "__Internal")]
		NSString CPCL_BCS_EAN13 { get; }

		[Field("CPCL_BCS_EAN132", "__Internal")]
		NSString CPCL_BCS_EAN132 { get; }

		[Field("CPCL_BCS_EAN135", "__Internal")]
		NSString CPCL_BCS_EAN135 { get; }

		[Field("CPCL_BCS_EAN8", "__Internal")]
		NSString CPCL_BCS_EAN8 { get; }

		[Field("CPCL_BCS_EAN82", "__Internal")]
		NSString CPCL_BCS_EAN82 { get; }

		[Field("CPCL_BCS_EAN85", "__Internal")]
		NSString CPCL_BCS_EAN85 { get; }

		[Field("CPCL_BCS_I2OF5", "__Internal")]
		NSString CPCL_BCS_I2OF5 { get; }

		[Field("CPCL_BCS_MAXICODE", "__Internal")]
		NSString CPCL_BCS_MAXICODE { get; }

		[Field("CPCL_BCS_MSI", "__Internal")]
		NSString CPCL_BCS_MSI { get; }

		[Field("CPCL_BCS_MSI11C", "__Internal")]
		NSString CPCL_BCS_MSI11C { get; }

		[Field("CPCL_BCS_MSI1C", "__Internal")]
		NSString CPCL_BCS_MSI1C { get; }

		[Field("CPCL_BCS_MSI2C", "__Internal")]
		NSString CPCL_BCS_MSI2C { get; }

		[Field("CPCL_BCS_PDF417", "__Internal")]
		NSString CPCL_BCS_PDF417 { get; }

		[Field("CPCL_BCS_POSTNET", "__Internal")]
		NSString CPCL_BCS_POSTNET { get; }

		[Field("CPCL_BCS_QRCODE", "__Internal")]
		NSString CPCL_BCS_QRCODE { get; }

		[Field("CPCL_BCS_RSS14", "__Internal")]
		NSString CPCL_BCS_RSS14 { get; }

		[Field("CPCL_BCS_RSS14STACK", "__Internal")]
		NSString CPCL_BCS_RSS14STACK { get; }

		[Field("CPCL_BCS_RSS14STACK_OMNI", "__Internal")]
		NSString CPCL_BCS_RSS14STACK_OMNI { get; }

		[Field("CPCL_BCS_RSS_EXP", "__Internal")]
		NSString CPCL_BCS_RSS_EXP { get; }

		[Field("CPCL_BCS_RSS_EXPSTACK", "__Internal")]
		NSString CPCL_BCS_RSS_EXPSTACK { get; }

		[Field("CPCL_BCS_RSS_LTD", "__Internal")]
		NSString CPCL_BCS_RSS_LTD { get; }

		[Field("CPCL_BCS_UPCA", "__Internal")]
		NSString CPCL_BCS_UPCA { get; }

		[Field("CPCL_BCS_UPCA2", "__Internal")]
		NSString CPCL_BCS_UPCA2 { get; }

		[Field("CPCL_BCS_UPCA5", "__Internal")]
		NSString CPCL_BCS_UPCA5 { get; }

		[Field("CPCL_BCS_UPCE", "__Internal")]
		NSString CPCL_BCS_UPCE { get; }

		[Field("CPCL_BCS_UPCE2", "__Internal")]
		NSString CPCL_BCS_UPCE2 { get; }

		[Field("CPCL_BCS_UPCE5", "__Internal")]
		NSString CPCL_BCS_UPCE5 { get; }

		/// <summary>
		/// The CPCL_COUNTRY_ group is bound the same way as the CPCL_BCS_ group above. Each
		/// property name repeats its symbol name, so a constant reads the same in C# as in native
		/// code.
		/// </summary>
		[Field("CPCL_COUNTRY_CP850", "__Internal")]
		NSString CPCL_COUNTRY_CP850 { get; }

		[Field("CPCL_COUNTRY_FRANCE", "__Internal")]
		NSString CPCL_COUNTRY_FRANCE { get; }

		[Field("CPCL_COUNTRY_GERMANY", "__Internal")]
		NSString CPCL_COUNTRY_GERMANY { get; }

		[Field("CPCL_COUNTRY_ITALY", "__Internal")]
		NSString CPCL_COUNTRY_ITALY { get; }

		[Field("CPCL_COUNTRY_LATIN9", "__Internal")]
		NSString CPCL_COUNTRY_LATIN9 { get; }

		[Field("CPCL_COUNTRY_NORWAY", "__Internal")]
		NSString CPCL_COUNTRY_NORWAY { get; }

		[Field("CPCL_COUNTRY_SPAIN", "__Internal")]
		NSString CPCL_COUNTRY_SPAIN { get; }

		[Field("CPCL_COUNTRY_SWEDEN", "__Internal")]
		NSString CPCL_COUNTRY_SWEDEN { get; }

		[Field("CPCL_COUNTRY_UK", "__Internal")]
		NSString CPCL_COUNTRY_UK { get; }

		/// <summary>
		/// A new constant is added by repeating the Field and property pair. A getter alone makes
		/// the property read-only from C#.
		/// </summary>
		[Field("CPCL_COUNTRY_USA", "__Internal")]
		NSString CPCL_COUNTRY_USA { get; }
	}
}
