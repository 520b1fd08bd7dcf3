// The namespace MobilePrinter.4.cs imports and takes no type from: one internal placeholder so the
// using directive resolves.
namespace Quadetix.Net.ErrorHandling { internal static class NamespacePlaceholder { } }
