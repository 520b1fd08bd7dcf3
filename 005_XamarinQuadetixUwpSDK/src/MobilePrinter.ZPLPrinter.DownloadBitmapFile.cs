using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Devices.PointOfService;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
        
        public partial class ZPLPrinter {
            /// <summary>
            /// Returns 2 when the bitmap can't be found, otherwise the result of downloadGraphic
            /// unchanged.
            /// </summary>
            public async Task<int> PrintBitmapAync(string BitmapFileName, int StorageType, string imageSavedName) {
                // Cleared first so a file left from an earlier call is never sent if this lookup
                // fails.
                MyBitmapFile = null;
               
                // Bitmap file is a picture of the app's package folder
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
                    {
                       return 2;
                    }
                }
                else
                {
                    //Setting the storage type for the image
                    switch (StorageType)
                    {
                        //In case of photo storage location was selected
                        case 1:
                            // StorageType 1 matches CMP_PICTURE_LOCATION; 0 and any other value
                            // fall to the install folder.
                            try
                            {   
                                //Load the image from the pictures library
                                MyBitmapFile = await Windows.Storage.KnownFolders.PicturesLibrary.GetFileAsync(BitmapFileName);
                            }
                            catch
                            {
                                return 2;
                            }
                            break;
                            //In case of any other location the image is taken from the installed location
                        default:

                            try
                            {   //get the bitmap image as a file
                                MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                                // No separator is added, so BitmapFileName must begin with one,
                                // for example "\\Assets\\logo.bmp".
                                MyBitmapFile = await Windows.Storage.StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
                            }
                            catch
                            {
                                return 2;

                            }

                            break;
                    }    
                }

                string filename = string.Empty;
                // The stored name is capped at eight characters, e.g. "receipt_logo" becomes
                // "receipt_"; a null name throws here.
                if (imageSavedName.Length > 8)
                    filename = imageSavedName.Substring(0, 8);
                else
                    filename = imageSavedName;

                int downloadWithError = await downloadGraphic(MyBitmapFile,filename);
               return downloadWithError;
            }

        }
    }
}
