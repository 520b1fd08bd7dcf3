/*
 * Declares private structs named after the BMP file header, info header and palette entry, plus
 * two public PrintBitmap overloads. Both overloads simply await PrintBitmapOptions and return its
 * integer result, differing only in whether the caller chooses StorageType.
 */
using System;
using System.Threading.Tasks;
using Windows.Devices.PointOfService;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;

namespace Xamarin.Quadetix.UwpSDK {
    public partial class POSPrinter {
        public partial class ESCPOSPrinter {
            /// <summary>
            /// Fields follow the BMP file header: a type signature, a size, two reserved shorts and
            /// the offset of the pixel data.
            /// </summary>
            private struct BITMAPFILEHEADER
            {
                public byte[] Type;
            
                public int dataSize;
            
                public short reserved1;
            
                public short reserved2;
            
                public int OffBits;
            }
    
            /// <summary>
            /// Fields follow the BMP info header, which gives the image dimensions, bit depth and
            /// compression.
            /// </summary>
            private struct BITMAPINFOHEADER
            {
                public uint biSize;
    
                public int biWidth;
    
                public int biHeight;
    
                public short biPlanes;
    
                public short biBitCount;
    
                public uint biCompression;
    
                public uint biSizeImage;
    
                public int biXPelsPerMeter;
    
                public int biYPelsPerMeter;
    
                public uint biClrUsed;
    
                public uint biClrImportant;
            }
    
            /// <summary>
            /// One palette entry, ordered blue, green, red, then a reserved byte, matching the BMP
            /// colour table.
            /// </summary>
            private struct RGBQUAD
            {
                public byte rgbBlue;
    
                public byte rgbGreen;
    
                public byte rgbRed;
    
                public byte rgbReserved;
            }

            /// <summary>
            /// Passes StorageType as 0, so this call behaves like the four-argument overload given
            /// 0.
            /// </summary>
            public async Task<int> PrintBitmap(string BitmapFileName, int Alignment, int PrintMode)
            {
                return await PrintBitmapOptions(BitmapFileName, Alignment, PrintMode, 0);
            }
    
            /// <summary>
            /// Forwards StorageType unchanged.
            /// </summary>
            public async Task<int> PrintBitmap(string BitmapFileName, int Alignment, int PrintMode, int StorageType)
            {
                return await PrintBitmapOptions(BitmapFileName, Alignment, PrintMode, StorageType);
            }
        }
    }
}
