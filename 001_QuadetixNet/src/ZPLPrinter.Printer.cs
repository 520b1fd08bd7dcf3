using System;
#if NETFX_CORE
using Windows.Storage.Streams;
using Windows.ApplicationModel;
using Windows.Storage;
#else
#endif
using static System.Char;
namespace Quadetix.Net;

	public partial class MobilePrinter
	{
		public partial class ZPLPrinter
		{
		}
	}
