	namespace Quadetix.Net;

	public partial class MobilePrinter
	{
		
		public partial class ZPLPrinter
		{
		}
		
	}
