/*
 * Sends card reader track reads, read cancels and bitmap prints to the bluetoothport or wifiport
 * object, picked by Connectinterface being 0 or 1. It also turns file bytes or raw BGRA pixels
 * into XAML image sources. LoadBitmapFile decodes an image file into a pixel array, copies it into
 * a WriteableBitmap through create_image_source and PixelBufferToWriteableBitmap, then hands that
 * bitmap and its x, y position to the chosen port's WriteData. Exceptions from these port calls
 * become a -1 result instead of being thrown to the caller.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.UI.Xaml.Media.Imaging;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
        public partial class CPCLPrinter
        {
	    /// <summary>
	    /// The four track arrays are passed to the port's ReadTrack, so the caller supplies their
	    /// buffers. The result is the port's code, 0 when Connectinterface is neither 0 nor 1, or
	    /// -1 if the call throws.
	    /// </summary>
	    public async Task<int> CardReaderTrackRead(byte[] Track1, byte[] Track2, byte[] Track3, byte[] Track4)
	    {
	        int result;
	        try
	        {
	            switch (Connectinterface) {
		    case 0:
	                result = await bluetoothport.ReadTrack(Track1, Track2, Track3, Track4);
		        break;
		    case 1:
	                result = await wifiport.ReadTrack(Track1, Track2, Track3, Track4);
		        break;
		    default:
			result = 0;
			break;
		    }
	        }
	        catch (Exception)
	        {
	            result = -1;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// Uses the same routing as CardReaderTrackRead: 0 for an unknown interface and -1 on an
	    /// exception.
	    /// </summary>
	    public async Task<int> CardReaderTrackCancel()
	    {
	        int result;
	        try
	        {
	            switch (Connectinterface)  {
		    case 0:
	                result = await bluetoothport.ReadCancel();
		        break;
	            case 1:
	                result = await wifiport.ReadCancel();
		        break;
		    default:
		        result = 0;
			break;
		    }
	        }
	        catch (Exception)
	        {
	            result = -1;
	        }
	        return result;
	    }
	
	    public async Task<byte[]> LoadFile(Windows.Storage.StorageFile file)
	    {
	        byte[] bytes = null;
	        // A null file gives a null result, not an empty array.
	        if (file != null)
	        {
	            using (var stream = await file.OpenReadAsync())
	            {
	                bytes = new byte[stream.Size];
	                using (var reader = new Windows.Storage.Streams.DataReader(stream))
	                {
	                    await reader.LoadAsync((uint)stream.Size);
	                    reader.ReadBytes(bytes);
	                }
	            }
	        }
	        return bytes;
	    }
	
	    public async Task<BitmapImage> Create_Image_Source(byte[] bytes)
	    {
	        BitmapImage bitmapImage = new BitmapImage();
	        using (Windows.Storage.Streams.InMemoryRandomAccessStream stream = new Windows.Storage.Streams.InMemoryRandomAccessStream())
	        {
	            await stream.WriteAsync(bytes.AsBuffer());
	            // Writing leaves the stream position at its end, so it is rewound to let
	            // SetSourceAsync read from the first byte.
	            stream.Seek(0);
	            await bitmapImage.SetSourceAsync(stream);
	        }
	        return bitmapImage;
	    }
	
	    protected async Task PixelBufferToWriteableBitmap(Windows.UI.Xaml.Media.Imaging.WriteableBitmap wb, byte[] bgra)
	    {
	        using (Stream stream = wb.PixelBuffer.AsStream())
	        {
	            // Copies no more than the pixel buffer holds. For example, a 100x50 bitmap has
	            // 20000 bytes, so a longer bgra array is cut off and a shorter one fills only the
	            // leading pixels.
	            await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
	        }
	    }

	    public async Task<Windows.UI.Xaml.Media.Imaging.WriteableBitmap> create_image_source(int width, int height, byte[] bgra)
	    {
	        Windows.UI.Xaml.Media.Imaging.WriteableBitmap wb = new Windows.UI.Xaml.Media.Imaging.WriteableBitmap(width, height);
	        await PixelBufferToWriteableBitmap(wb, bgra);
	        return wb;
	    }
	
	    public async Task<int> LoadBitmapFile(Windows.Storage.StorageFile MyBitmapFile, int x, int y)
	    {
	        int result;
	        try {
	            using (Windows.Storage.Streams.IRandomAccessStream stream = await MyBitmapFile.OpenAsync(Windows.Storage.FileAccessMode.Read)) {
		        Windows.Graphics.Imaging.BitmapDecoder decoder = await Windows.Graphics.Imaging.BitmapDecoder.CreateAsync(stream);
		        Windows.Graphics.Imaging.PixelDataProvider pixelDataProvider = await decoder.GetPixelDataAsync();
		        byte[] bgra = pixelDataProvider.DetachPixelData();

		        int resultCode;
		        // The decoder reports its sizes as uint, and the WriteableBitmap constructor needs
		        // int.
		        Windows.UI.Xaml.Media.Imaging.WriteableBitmap wb = await create_image_source((int)decoder.PixelWidth, (int)decoder.PixelHeight, bgra);
		        await this.PixelBufferToWriteableBitmap(wb, bgra);
		        switch (Connectinterface) {
		        case 0:
		            resultCode = await bluetoothport.WriteData(wb, x, y);
			    break;
		        case 1:
			    resultCode = await wifiport.WriteData(wb, x, y);
			    break;
		        default:
			    // Unlike the track methods, an unknown interface gives -1 here.
			    resultCode = -1;
			    break;
		        }
		        result = resultCode;
		    }
	        } catch (Exception) {
		    result = -1;
		}
	        return result;
	    }
	}
    }
}
