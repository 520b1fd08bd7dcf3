// Namespaces the printer files import and take no type from (MobilePrinter.CPCLPrinter.Fields.cs and MobilePrinter.ESCPOSPrinter.PrintBitmap.cs:
// Quadetix.Net.ErrorHandling; MobilePrinter.CPCLPrinter.Connection.cs: Quadetix.Net.IO): declared here so the using directives resolve.
namespace Quadetix.Net.ErrorHandling { }
namespace Quadetix.Net.IO { }
