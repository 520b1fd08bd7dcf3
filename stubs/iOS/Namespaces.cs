// Stands in for Xamarin.iOS namespaces that 002 and 006 only import (using) and call nothing of:
// each holds one internal marker type, so the namespace exists.
namespace CoreGraphics { internal static class Namespace { } }
namespace CoreText { internal static class Namespace { } }
namespace CoreAnimation { internal static class Namespace { } }
namespace CoreImage { internal static class Namespace { } }
namespace CoreLocation { internal static class Namespace { } }
namespace AssetsLibrary { internal static class Namespace { } }
namespace MapKit { internal static class Namespace { } }
namespace AddressBook { internal static class Namespace { } }
namespace CoreData { internal static class Namespace { } }
