/*
 * Prints an image file on an ESC/POS printer: it locates the file, decodes it to BGRA pixels,
 * converts them to grey, and thresholds them into a 1-bit image packed eight dots per byte. The
 * image is then sent either as a downloaded bit image (GS * followed by GS / 0) or as a raster
 * image (GS v 0), wrapped in ESC a alignment commands. File lookup failures return 2 and success
 * returns 0. Errors raised after the file is found are not caught and surface through the returned
 * task. The shorter overloads all forward to PrintBitmapFileOptions.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;

namespace Xamarin.Quadetix.UwpSDK {
	public partial class POSPrinter  {
		public partial class ESCPOSPrinter {
			// Asynchronous bitmap file printing
			public async Task<int> PrintBitmapFileOptions(string BitmapFileName,
				int Alignment, int PrintMode, int StorageType) 
			{
				Windows.Storage.StorageFile File = null;

				// Package URIs are resolved directly, so StorageType only matters for plain names.
				if (BitmapFileName.StartsWith("ms-appx:///")) {
					try {
						File =  await Windows.Storage.StorageFile.GetFileFromApplicationUriAsync(new Uri(BitmapFileName));
					}
					catch {
						return 2;
					}
				}
				else 
				{
					try {
						switch (StorageType) {
							case 0:
								MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
								// No separator is added between the install path and the name, so
								// the name needs to begin with one.
								File = await Windows.Storage.StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
								break;
							case 1:
								File = await Windows.Storage.KnownFolders.PicturesLibrary.GetFileAsync(BitmapFileName);
								break;
							// Due to the characteristics of UWP, it is forced to be the same as the installed location
							default:
								MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
								File = await Windows.Storage.StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
								break;
						}
					}
					catch {
						// File open error
						return 2;
					}
				}
				if (File == null) {
					return 2;
				}

				int PixelWidth = 0;
				int PixelHeight = 0;

				// Buffer to store pixel information
				byte[] PixelBuffers = new byte[1];

				// The file is read twice: this stream feeds the decoder, and GetBytesAsync
				// supplies the bytes used to size the target bitmap.
				using (Windows.Storage.Streams.IRandomAccessStream FileStream = await File.OpenAsync(Windows.Storage.FileAccessMode.Read)) {
					int widthSize = 0;

					// bitmap prefix
					Windows.UI.Xaml.Media.Imaging.WriteableBitmap writeableBitmap = null;

					// File contents
					byte[] FileBuffers = await POSPrinter.ESCPOSPrinter.GetBytesAsync(File);

					// Bitmap image acquisition
					var rawImage = await POSPrinter.ESCPOSPrinter.ImageFromBytes(FileBuffers);

					// settings / quad
					switch (widthSize) {
						case 0:
							// widthSize is set to 0 above, so this branch sets the bitmap size
							// that the decode is scaled to.
							writeableBitmap = await PixelBufferToWriteableBitmap(FileBuffers, rawImage.PixelWidth, rawImage.PixelHeight);
							break;
						case 1:
							writeableBitmap = await PixelBufferToWriteableBitmap(FileBuffers, rawImage.PixelWidth * 2, rawImage.PixelHeight);
							break;
						case 2:
							writeableBitmap = await PixelBufferToWriteableBitmap(FileBuffers, rawImage.PixelWidth, rawImage.PixelHeight * 2);
							break;
						case 3:
							writeableBitmap = await PixelBufferToWriteableBitmap(FileBuffers, rawImage.PixelWidth * 2, rawImage.PixelHeight * 2);
							break;
						default:
							break;
					}

					var decoder = await Windows.Graphics.Imaging.BitmapDecoder.CreateAsync(FileStream);
					Windows.Graphics.Imaging.BitmapTransform transform = new Windows.Graphics.Imaging.BitmapTransform();

					// PixelWidth and PixelHeight come from the scaled size, so the row stride used
					// below matches the decoded buffer.
					transform.ScaledWidth = Convert.ToUInt32(writeableBitmap.PixelWidth);
					transform.ScaledHeight = Convert.ToUInt32(writeableBitmap.PixelHeight);
					PixelWidth = (int)transform.ScaledWidth;
					PixelHeight = (int)transform.ScaledHeight;

					Windows.Graphics.Imaging.PixelDataProvider pixelData = await decoder.GetPixelDataAsync(
						Windows.Graphics.Imaging.BitmapPixelFormat.Bgra8,
						Windows.Graphics.Imaging.BitmapAlphaMode.Straight,
						transform,
						Windows.Graphics.Imaging.ExifOrientationMode.IgnoreExifOrientation,
						Windows.Graphics.Imaging.ColorManagementMode.DoNotColorManage);

					// Bgra8 gives 4 bytes per pixel in blue, green, red, alpha order, so row i
					// starts at i * PixelWidth * 4.
					PixelBuffers = pixelData.DetachPixelData();

					using (System.IO.Stream PixelStream = writeableBitmap.PixelBuffer.AsStream()) {
						await PixelStream.WriteAsync(PixelBuffers, 0, PixelBuffers.Length);
					}

					const int PixelSizeBase = 4;
					const int BitmapSizeBase = 8;

					// Both sizes are rounded up to whole bytes of 8 dots; for example, width 100
					// gives 12 with remainder 4, so 13.
					int nWidthByte = (int)(PixelWidth / BitmapSizeBase);
					if (PixelWidth % BitmapSizeBase > 0) {
						nWidthByte++;
					}
					int nHeightByte = (int)(PixelHeight / BitmapSizeBase);
					if (PixelHeight % BitmapSizeBase > 0) {
						nHeightByte++;
					}

					byte[] blackWhite = new byte[PixelWidth * PixelHeight];

					for (int i = 0; i < PixelHeight; i++) {
						int j = 0;

						for (int k = 0; k < PixelWidth * PixelSizeBase; k += PixelSizeBase) {
							byte b = PixelBuffers[i * PixelWidth * PixelSizeBase + k];
							byte g = PixelBuffers[i * PixelWidth * PixelSizeBase + k + 1];
							byte r = PixelBuffers[i * PixelWidth * PixelSizeBase + k + 2];
							// These are the BT.601 luma weights; they sum to 1000, so the result
							// stays within 0–255 and alpha is ignored.
							byte Y = (byte)(((b * 114) + (g * 587) + (r * 299)) / 1000);
							blackWhite[i * PixelWidth + j++] = Y;
						}
					}

					// Allocate the area of the output buffer and initialize it
					int nPtr = 0;
					// The buffer is sized to the height padded to a multiple of 8, so the column
					// pass below can read the padding rows as zero.
					byte[] bmpData = new byte[nWidthByte * nHeightByte * BitmapSizeBase];

					for (int i = 0; i < PixelHeight; i++) {
						for (int j = 0; j < nWidthByte; j++) {
							byte by = 0x00;
							byte bOdr16 = (byte)0x80;
							// Bits are filled from the MSB, so the leftmost dot is 0x80. Pixels
							// darker than 128 become black, and bits past the image width stay 0.
							for (int k = 0; k < BitmapSizeBase; k++) {
								if (((j * BitmapSizeBase) + k) < PixelWidth) {
									if (blackWhite[i * PixelWidth + j * BitmapSizeBase + k] < 128) {
										by |= bOdr16;
									}
								}
								bOdr16 >>= 1;
							}
							bmpData[nPtr++] = by;
						}
					}

					// Only 0, 1 and 2 send ESC a; any other value leaves the current alignment
					// unchanged.
					switch (Alignment) {
						case 0:
							this.Send("\x1b" + "a0");
							break;
						case 1:
							this.Send("\x1b" + "a1");
							break;
						case 2:
							this.Send("\x1b" + "a2");
							break;
					}

					switch (PrintMode) {
						case 0:

							// GS * : define the downloaded bit image column by column, then GS / to print it
							int nLength = 4;
							int nCount = 0;
							byte bColumnBit = 0x80;
							// The buffer holds the 4-byte GS * header followed by nWidthByte *
							// nHeightByte * 8 data bytes, filled column by column.
							byte[] by1 = new byte[nWidthByte * nHeightByte * BitmapSizeBase + nLength];

							// Each column of the padded width yields nHeightByte bytes, with the
							// top dot in the MSB of each byte.
							for (int x = 0; x < nWidthByte * BitmapSizeBase; x++) {
								byte bOdr16 = 0x80;
								for (int y = 0; y < nHeightByte * BitmapSizeBase; y++) {
									// x / 8 selects the row byte, and bColumnBit selects the bit
									// for x % 8 within it.
									byte bTmp = bmpData[y * nWidthByte + x / BitmapSizeBase];
									if (x < PixelWidth && y < PixelHeight) {
										if ((bTmp & bColumnBit) > 0) {

											// It's black
											by1[nCount + nLength] |= bOdr16;
										}
									}
									else if (x >= PixelWidth) {

										// Outside the image width
										by1[nCount + nLength] = 0x00;
									}
									bOdr16 >>= 1;
									// After 8 vertical dots, the next output byte is started.
									if (bOdr16 == 0) {
										bOdr16 = 0x80;
										nCount++;
									}
								}
								// The column mask wraps every 8 columns, following x % 8.
								bColumnBit >>= 1;
								if (bColumnBit == 0) {
									bColumnBit = 0x80;
								}
							}
							// Each header count is a single byte cast from the count, so only its
							// low 8 bits are kept.
							by1[0] = 0x1d;
							by1[1] = (byte)0x2a;
							by1[2] = (byte)nWidthByte;
							by1[3] = (byte)nHeightByte;
							this.Send(by1, by1.Length);

							// Alignment is sent again before the print command, after the image
							// data.
							switch (Alignment) {
								case 0:
									this.Send("\x1b" + "a0");
									break;
								case 1:
									this.Send("\x1b" + "a1");
									break;
								case 2:
									this.Send("\x1b" + "a2");
									break;
							}

							// print the downloaded bit image
							this.Send("\x1d" + "/0");
							break;

						// GS v 0 : raster bit image
						case 1:
							// GS v 0 with m = 48 selects normal size. Width is given in bytes and
							// height in dots, each as a low/high pair; for example, 100×50 gives
							// 13, 0, 50, 0.
							byte[] by3 = new byte[8]; // buffer to send
							by3[0] = 29;      // GS
							by3[1] = (byte)118; // 'v'
							by3[2] = 48; // '0'
							by3[3] = 48;
							by3[4] = (byte)((int)(nWidthByte % 256));
							by3[5] = (byte)((int)(nWidthByte / 256));
							by3[6] = (byte)((int)(PixelHeight % 256));
							by3[7] = (byte)((int)(PixelHeight / 256));
							this.Send(by3, by3.Length);
							// Only the unpadded rows are sent: 13 * 50 = 650 bytes in that
							// example.
							this.Send(bmpData, nWidthByte * PixelHeight);
							break;
						default: break;
					}

					// process termination
					this.Send("\x1b" + "a0"); // initial alignment 
					writeableBitmap = null;
					rawImage = null;
					FileBuffers = null;
				}

				// 0 is returned whenever the code gets this far, even when PrintMode matched no
				// case.
				return 0;
			}

			// Asynchronous bitmap printing with size and brightness options
			public async Task<int> PrintBitmapOptions(string BitmapFileName, int Alignment, int widthSize, int brightness) {
				// Passes PrintMode 0 (GS *) and StorageType 0 (install location); widthSize and
				// brightness are not forwarded.
				int ret = await PrintBitmapFileOptions(BitmapFileName,
					Alignment, 0, 0);

				return ret;
			}

			[Obsolete("PrintBitmap is obsolete. Use PrintBitmapOptions instead.")]
			public async Task<int> PrintBitmap(string BitmapFileName, int Alignment) {
				// Passes 0 for widthSize and brightness.
				int ret = await PrintBitmapOptions(BitmapFileName,
					Alignment, 0, 0);

				return ret;
			}

			[Obsolete("PrintBitmapFile is obsolete. Use PrintBitmapFileOptions instead.")]
			public async Task<int> PrintBitmapFile(string BitmapFileName, int Alignment, int PrintMode) {
				// Uses StorageType 0, so plain names are looked up under the install location.
				int ret = await PrintBitmapFileOptions(BitmapFileName,
					Alignment, PrintMode, 0);

				return ret;
			}
		}
	}
}
