using System;
using System.IO;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Storage;

namespace Quadetix.Net;

	public partial class MobilePrinter
	{
		public partial class ZPLPrinter
		{
			
			/// <summary>
			/// Returns 2 when the bitmap cannot be found; otherwise returns whatever
			/// downloadGraphic returns. BitmapWidth and BitmapHeight are not read here.
			/// </summary>
			public async Task<int> downloadGraphicstoPrinter(String BitmapFileName, int BitmapWidth, int BitmapHeight, long StorageType, String imageSavedName)
			{
                // Cleared first so a file from an earlier call is never passed on when this lookup
                // fails.
                MyBitmapFile = null;
       			if (BitmapFileName.StartsWith("ms-appx:///"))
                {
                    try
                    {
                        MyBitmapFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri(BitmapFileName));
                    }
                    catch
                    {
                        return 2;
                    }

					if(MyBitmapFile == null)
						return 2;
                }
                else
                {
                    // If StorageType is stStorageInstalled then the method tries to retrieve 
                    // bitmap file from the installed location (which is next to this dll).
                    // And if while StorageType is stStoragePicture then the method tries to get the file from the Picture with the FileName 
                    // if out of success it will return 2. For the rest of conditions the method tries to get the file from Installed Location.
                    try
                    {
                        // StorageType 0 matches CMP_INSTALLED_LOCATION and 1 matches
                        // CMP_PICTURE_LOCATION; any other value falls back to the install folder.
                        switch (StorageType)
                        {
                            case 0:
                            MyinstalledLocation = Package.Current.InstalledLocation;
                            // Plain concatenation with no separator added, so BitmapFileName
                            // should begin with a backslash, e.g. "\Assets\logo.bmp".
                            MyBitmapFile = await StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
                            break;

                            case 1:
                                // Needs the Pictures Library capability in the app manifest, or
                                // the call throws and 2 is returned.
                                MyBitmapFile = await KnownFolders.PicturesLibrary.GetFileAsync(BitmapFileName);
                                break;

                            default:
                                MyinstalledLocation = Package.Current.InstalledLocation;
                                MyBitmapFile = await StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
								break;
                        }
                    }
                    catch
                    {
                        // Any lookup exception, such as a missing file, bad path or denied access,
                        // becomes 2, the value of CMP_FILE_IS_NOT_EXIST.
                        return 2;
                    }
                }

				String strFileName = String.Empty;

				// The printer-side name is capped at eight characters, so "RECEIPTLOGO" is stored
				// as "RECEIPTL"; names that share their first eight characters land on the same
				// stored image.
				if (imageSavedName.Length > 8)
					strFileName = imageSavedName.Substring(0, 8);
				else
					strFileName = imageSavedName;

                return await downloadGraphic(MyBitmapFile, strFileName);
			}

			public async Task<int> downloadGraphicstoPrinter(String BitmapFileName, string imageSavedName)
			{
                MyBitmapFile = null;
				if (BitmapFileName.StartsWith("ms-appx:///"))
				{
					try
					{
						MyBitmapFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri(BitmapFileName));
					}
					catch
					{
						return 2;
					}

					if (MyBitmapFile == null)
						return 2;
				}
				else
				{
					try
					{
						MyinstalledLocation = Package.Current.InstalledLocation;
						// The path is concatenated as in the overload above, so the name needs a
						// leading separator.
						MyBitmapFile = await StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
					}
					catch
					{
						return 2;
					}
				}

				String strFileName = String.Empty;

				if (imageSavedName.Length > 8)
					strFileName = imageSavedName.Substring(0, 8);
				else
					strFileName = imageSavedName;

                return await downloadGraphic(MyBitmapFile, strFileName);
			}
		}
	}
