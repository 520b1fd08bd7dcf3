// Namespaces the printer files import and take no type from (MobilePrinter.2.2.cs and MobilePrinter.4.cs:
// Quadetix.Net.ErrorHandling; MobilePrinter.6.cs: Quadetix.Net.IO): declared here so the using directives resolve.
namespace Quadetix.Net.ErrorHandling { }
namespace Quadetix.Net.IO { }
