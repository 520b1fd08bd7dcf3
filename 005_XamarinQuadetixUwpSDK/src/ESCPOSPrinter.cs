/*
 * Turns an image file into bitmap bytes appended to sendBuilder, and sets the dithering mode.
 * LoadBitmap reads the file and scales it to a requested width while keeping the aspect ratio. It
 * picks between an inline resize and GetBitmap by comparing the scaled height with the width. It
 * then re-encodes the result through in-memory BMP streams, applies brightness, and appends the
 * raw pixels between reset and alignment commands. SetDitheringAsync changes the shared ditherType
 * field while holding mobileSemaphore.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.Graphics.Imaging;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Media;

namespace Xamarin.Quadetix.UwpSDK
{
	public partial class MobilePrinter
	{
		public partial class ESCPOSPrinter
		{
			/// <summary>
			/// Resizes by a PNG round trip: the source pixels are encoded at full size, decoded
			/// through a scaling BitmapTransform, then encoded again at the target size and loaded
			/// into a new WriteableBitmap. It uses Rgba8, ignores EXIF orientation and skips color
			/// management, unlike the inline path in LoadBitmap.
			/// </summary>
			async Task<WriteableBitmap> GetBitmap (WriteableBitmap baseWriteBitmap, uint width, uint height)
			{
				Stream chatStream = baseWriteBitmap.PixelBuffer.AsStream ();
				// The array is sized from the pixel buffer length, which for a WriteableBitmap is
				// four bytes per pixel.
				byte [] pixels = new byte[ (uint) chatStream.Length ];
				await chatStream.ReadAsync (pixels , 0, pixels.Length);

				var stream = new InMemoryRandomAccessStream (); 
				var encoder = await BitmapEncoder.CreateAsync (BitmapEncoder.PngEncoderId, stream); //Save to png in
																								  //stream
				encoder.SetPixelData (
					BitmapPixelFormat.Rgba8, 
					BitmapAlphaMode.Ignore, 
					(uint)baseWriteBitmap.PixelWidth, 
					(uint)baseWriteBitmap.PixelHeight, 
					96, 
					96, 
					pixels
				);
				await encoder.FlushAsync ();

				//crop the writebitmap  to bitmap
				var transform = new BitmapTransform 
				{ 
					ScaledWidth = width,
					ScaledHeight = height
				};
				//reset position to starting position read
				stream.Seek (0);
				// The scaling to width by height happens in this decode with the transform; the
				// encoder above only wrapped the original pixels.
				var decoder = await BitmapDecoder.CreateAsync (stream);
				var pixelData = await decoder.GetPixelDataAsync(BitmapPixelFormat.Rgba8,
				BitmapAlphaMode.Straight, transform, ExifOrientationMode.IgnoreExifOrientation, ColorManagementMode.DoNotColorManage);

				//convert the bitmap to pixel array
				byte [] pixelsCrop = pixelData.DetachPixelData();
			
				//new stream set the image source to this stream
				var streamCrop = new InMemoryRandomAccessStream ();
				var encoderPng = await BitmapEncoder.CreateAsync (
									BitmapEncoder.PngEncoderId, 
									streamCrop);

				// The detached pixels already have the scaled dimensions, so width and height are
				// passed here instead of the source size.
				encoderPng.SetPixelData (
					BitmapPixelFormat.Rgba8, 
					BitmapAlphaMode.Ignore, 
					width, 
					height, 
					96, 
					96, 
					pixelsCrop
				);
				await encoderPng.FlushAsync ();

				// Rewinding lets SetSourceAsync read the PNG from its first byte.
				streamCrop.Seek (0);
				var writeableBitmapCropped = new WriteableBitmap ((int)(width), (int)(height));
				await writeableBitmapCropped.SetSourceAsync (streamCrop);

				return writeableBitmapCropped;
			}

			/// <summary>
			/// Returns 1 when it finishes; there is no try/catch, so failures in file access or
			/// imaging propagate as exceptions. BitmapFileName must be a path that
			/// StorageFile.GetFileFromPathAsync accepts.
			/// </summary>
			public async Task<int> LoadBitmap (string BitmapFileName, int widthSize, int Alignment, int brightness)
			{
				StorageFile file = await StorageFile.GetFileFromPathAsync(BitmapFileName);
				Byte[] bits;
				WriteableBitmap writeableBitmap;
				using(IRandomAccessStream fileStream =await file.OpenAsync(FileAccessMode.Read))
				{
					// This decoder is used here only to size baseWriteBitmap, and the inline
					// branch reassigns it.
					var decoder = await BitmapDecoder.CreateAsync(fileStream);

					var TransformSetting = new  BitmapTransform();

					double n;
					var baseWriteBitmap = new WriteableBitmap((int)decoder.PixelWidth, (int)decoder.PixelHeight);
					// The stream is rewound so that SetSource reads from the start, wherever the
					// decoder left the position.
					fileStream.Seek(0);

					baseWriteBitmap.SetSource(fileStream);

					double WidthNew = Convert.ToDouble(widthSize) ;
					WriteableBitmap writeableBitmapCropped;

					//Resize the image to width param and calculate new height to maintain aspect ratio
					n = baseWriteBitmap.PixelWidth / WidthNew;
					// Example: a 400 by 600 image with widthSize 200 gives n = 2 and height 300.
					// Convert.ToUInt32 rounds to the nearest integer instead of truncating.
					// Because WidthNew is a double, the heightBlank subtraction is done in double,
					// so 200 - 300 gives -100 rather than wrapping as unsigned.
					var height = Convert.ToUInt32(baseWriteBitmap.PixelHeight / n);
					var width = Convert.ToUInt32(WidthNew); 
					// Width minus scaled height, for example 200 - 150 = 50. The value is
					// negative when the scaled height exceeds the width.
					var heightBlank = Convert.ToInt32(WidthNew - height);

					// Near-square results, where width exceeds height by 0 to 6 pixels, and
					// taller-than-wide results take this inline path. All others go through GetBitmap.
					if ( 7 > heightBlank)
					{	
						//Top
						var resizeStream = new InMemoryRandomAccessStream();
						// Same round trip as GetBitmap, but in Bgra8, respecting EXIF orientation
						// and converting to sRGB. The 400 by 600 example, with heightBlank -100,
						// takes this branch.
						var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, resizeStream);

						byte[] pixels;
						using (Stream stre = baseWriteBitmap.PixelBuffer.AsStream())
						{
							pixels = new byte[(uint)stre.Length];
							await stre.ReadAsync(pixels, 0, pixels.Length);
						}

						encoder.SetPixelData(
							BitmapPixelFormat.Bgra8,
							BitmapAlphaMode.Ignore,
							(uint)baseWriteBitmap.PixelWidth,
							(uint)baseWriteBitmap.PixelHeight,
							96.0,
							96.0,
							pixels
						);

						await encoder.FlushAsync();

						// transform to resize image 
						//reset position to starting position read
						resizeStream.Seek(0);

						// The transform takes effect when decoding, so the decoded pixels come out
						// at width by height.
						TransformSetting.ScaledWidth = width;
						TransformSetting.ScaledHeight = height;

						decoder = await BitmapDecoder.CreateAsync(resizeStream);
						var pixelData = await decoder.GetPixelDataAsync(
							BitmapPixelFormat.Bgra8,
							BitmapAlphaMode.Straight,
							TransformSetting,
							ExifOrientationMode.RespectExifOrientation,
							ColorManagementMode.ColorManageToSRgb
						);

						//convert the bitmap to pixel array
						byte [] pixelsCrop = pixelData.DetachPixelData();

						//new stream set the image source to this stream
						var CropStream = new InMemoryRandomAccessStream ();
						var encoderPng = await BitmapEncoder.CreateAsync (
											BitmapEncoder.PngEncoderId, 
											CropStream);

						// Alpha is written as Straight to match how the pixels were decoded, while
						// GetBitmap writes with Ignore.
						encoderPng.SetPixelData (
							BitmapPixelFormat.Bgra8, 
							BitmapAlphaMode.Straight, 
							width, 
							height, 
							96, 
							96, 
							pixelsCrop
						);
						await encoderPng.FlushAsync ();

						CropStream.Seek (0);
						writeableBitmapCropped = new WriteableBitmap ((int)(width), (int)(height));
						await writeableBitmapCropped.SetSourceAsync (CropStream);

						
					}
					else
					{
						writeableBitmapCropped = await GetBitmap(baseWriteBitmap, width, height);
					}	
					
					//Convert to BMP  and cropped size to param value width and height iso height
						
						bits = null;
						
						// The scaled pixels are encoded to BMP twice: once into mem with the
						// encoder transform set to the target size, and once into ms, whose
						// contents become writeableBitmap.
						var mem = new InMemoryRandomAccessStream();
						var bmpEncoder = await BitmapEncoder.CreateAsync(BitmapEncoder.BmpEncoderId, mem);

						byte[] croppedPixels;

						//cropped
						//convert the bitmap to pixel array
						using (Stream stre = writeableBitmapCropped.PixelBuffer.AsStream())
						{
							croppedPixels = new byte[(uint)stre.Length];
							await stre.ReadAsync(croppedPixels, 0, croppedPixels.Length);
						}
						
						if(!bmpEncoder.IsThumbnailGenerated || bmpEncoder.GetType().Equals("IScalableNativeEncoder"))
						{
							TransformSetting.ScaledWidth = width;
							TransformSetting.ScaledHeight = height;

							bmpEncoder.BitmapTransform.ScaledWidth = width;
							bmpEncoder.BitmapTransform.ScaledHeight = height;
						}
						
						bmpEncoder.SetPixelData(
							BitmapPixelFormat.Bgra8,
							BitmapAlphaMode.Ignore,
							width,
							height,
							96.0,
							96.0,
							croppedPixels
						);
						
						await bmpEncoder.FlushAsync ();
						mem.Seek (0);

						//new stream set the image source to this stream
						var ms = new InMemoryRandomAccessStream ();
						var encoderBmp = await BitmapEncoder.CreateAsync (BitmapEncoder.BmpEncoderId, 
								ms);

						// The same pixels are encoded again without changing this encoder's
						// transform, and this stream feeds the final bitmap.
						encoderBmp.SetPixelData (
							BitmapPixelFormat.Bgra8, 
							BitmapAlphaMode.Ignore, 
							width, 
							height, 
							96, 
							96, 
							croppedPixels
						);
						await encoderBmp.FlushAsync ();

						ms.Seek (0);
						
						writeableBitmap = new WriteableBitmap((int)(width), (int)(height));

						await writeableBitmap.SetSourceAsync(ms);

						//brightness correction
						writeableBitmap.Brightness(brightness);

						// bits receives the raw pixel buffer after the brightness correction, four
						// bytes per pixel, not a BMP file.
						bits = null;
						using (MemoryStream mems=new MemoryStream()){
							using (Stream pixelStream = writeableBitmap.PixelBuffer.AsStream()){
							await pixelStream.CopyToAsync(mems);
							bits = mems.ToArray();
							}
						}
				}
				// textTool is built from EncodingType and the final bitmap's pixel width, and it
				// supplies the command bytes placed around the image.
				var textTool = TextTools.GetTestTools(EncodingType , writeableBitmap.PixelWidth);
					// The first ten bytes are dropped, so a 200 by 300 bitmap gives 240000 buffer
					// bytes and 239990 appended bytes.
					bits = bits.Skip(10).ToArray();
					// Order matters: the reset comes first so that the caller's alignment applies
					// from a clean state, and only then are the image bytes appended.
					sendBuilder.AppendBytes(textTool.setCharacterReset()); // set clean character
					sendBuilder.AppendBytes(textTool.setCharacterAlignment(Alignment));  // set Image alignment param
					sendBuilder.AppendBytes(bits);
						
					// Restoring left alignment and resetting afterwards stops the image's
					// alignment from carrying over to whatever is appended next.
					sendBuilder.AppendBytes(textTool.setCharacterAlignment(AlignmentType.Left));

					//set to default
					sendBuilder.AppendBytes(textTool.setCharacterReset()); // set default
				return 1;

			}

			/// <summary>
			/// Stores iDither in ditherType without a range check, while holding mobileSemaphore,
			/// so the change is serialized with other code that waits on the same semaphore.
			/// Returns 0, or -1 if the try block throws.
			/// </summary>
			public async Task<int> SetDitheringAsync(int iDither)
			{
				await mobileSemaphore.WaitAsync();

				try
				{
					ditherType = iDither;
					return 0;
				}
				catch (Exception)
				{
					return -1;
				}
				finally
				{
					// Release in finally runs on both the 0 and the -1 paths, so this method never
					// leaves the semaphore held.
					mobileSemaphore.Release();
				}
			}
		}
	}
}
