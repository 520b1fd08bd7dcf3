// Stands in for Xamarin.iOS's UIKit.UIImage, the one UIKit type the binding (002) passes to the
// native library (by its Handle).
using Foundation;

namespace UIKit
{
	public class UIImage : NSObject
	{
	}
}
