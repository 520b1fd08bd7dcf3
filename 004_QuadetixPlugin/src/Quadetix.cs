/*
 * Exposes one shared ESCPOSPrinter from Quadetix.Net through static methods for Bluetooth search
 * and connection, printing, status checks and magnetic stripe reads. Async work is wrapped as
 * Windows Runtime IAsyncOperation values. All methods use the static fields that the constructor
 * sets, so an instance must be created before any static call. A card read runs in three steps:
 * SetMSRMode arms MSRStatus, ReadMSR polls until it gets a track or sees a cancel, and CancelMSR
 * ends that polling.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Quadetix.Net;
using static Quadetix.Net.MobilePrinter;

namespace QuadetixPlugin
{
    public sealed class Quadetix
    {

        /// <summary>
        /// Shared by every static method, and replaced by a fresh printer each time an instance is
        /// constructed.
        /// </summary>
        private static ESCPOSPrinter ePOS;

        /// <summary>
        /// Used only for the CMP_SUCCESS comparison in CheckMSRData.
        /// </summary>
        private static ESCPOSConst escConst;

        /// <summary>
        /// Holds the device count from the latest Bluetooth search; the devices are indexed from 1
        /// to this value.
        /// </summary>
        private static int SearchedCount;

        /// <summary>
        /// Set to 0 by SetReadytoMSR and to -1 by ReadCancel; CheckMSRData keeps polling only while
        /// it is 0.
        /// </summary>
        private static int MSRStatus; // 0:busy, -1:cancel

        public Quadetix()
        {
            ePOS = new ESCPOSPrinter();
            escConst = new ESCPOSConst();
            SearchedCount = 0;
        }

        /// <summary>
        /// The result is typed object because it is either an address dictionary or a boxed -1.
        /// </summary>
        public static Windows.Foundation.IAsyncOperation<object> GetPairedBluetooth()
        {
            return GetPairedBTList().AsAsyncOperation<object>();
        }

        /// <summary>
        /// Searches for devices, then builds keys numbered from 1; with three devices the keys are
        /// Address1, Address2 and Address3.
        /// </summary>
        private static async Task<object> GetPairedBTList()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            bool IsOK = false;
            SearchedCount = await QuadetixPlugin.Quadetix.ePOS.SearchBluetooth();
            if (QuadetixPlugin.Quadetix.ePOS.IsSearchCompleted() && 0 < SearchedCount)
            {
                for (int i = 1; i <= SearchedCount; i++)
                {
                    result.Add("Address" + i, ePOS.GetMacAddress(i));
                }
                IsOK = true;
            }

            if (IsOK) return result;
            // Reached when the search did not complete or found no device, so callers must check
            // the result's type.
            return -1;
        }

        public static Windows.Foundation.IAsyncOperation<int> ConnectDevice(string address)
        {
            return ConnectBluetooth(address).AsAsyncOperation<int>();
        }

        private static async Task<int> ConnectBluetooth(string address)
        {
            return await QuadetixPlugin.Quadetix.ePOS.ConnectPrinter(address);
        }

        /// <summary>
        /// The value is passed to the library unchanged.
        /// </summary>
        public static void SetCharacterSet(int charset)
        {
            QuadetixPlugin.Quadetix.ePOS.setCharacterSet(charset);
        }

        public static Windows.Foundation.IAsyncOperation<long> GetStatus()
        {
            return PrinterCheck().AsAsyncOperation<long>();
        }

        /// <summary>
        /// The check is awaited first so that status() reads its result only after the check has
        /// finished.
        /// </summary>
        private static async Task<long> PrinterCheck()
        {
            await QuadetixPlugin.Quadetix.ePOS.PrinterCheck();
            return QuadetixPlugin.Quadetix.ePOS.status();
        }

        /// <summary>
        /// This method and the print methods below return the library's result code unchanged.
        /// </summary>
        public static long PrintNormal(string data)
        {
            return QuadetixPlugin.Quadetix.ePOS.PrintNormal(data);
        }

        public static long PrintText(string data, long alignment, long attribute, long textSize)
        {
            return QuadetixPlugin.Quadetix.ePOS.PrintText(data, alignment, attribute, textSize);
        }

        public static long PrintBarCode(string data, long symbology, long height, long width, long alignment, long textPosition)
        {
            return QuadetixPlugin.Quadetix.ePOS.PrintBarCode(data, symbology, height, width, alignment, textPosition);
        }

        public static long PrintQRCode(string data, long size, long moduleSize, long ecLevel, long alignment)
        {
            return QuadetixPlugin.Quadetix.ePOS.PrintQRCode(data, size, moduleSize, ecLevel, alignment);
        }

        public static long PrintPDF417(string data, long length, long columns, long cellWidth, long alignment)
        {
            return QuadetixPlugin.Quadetix.ePOS.PrintPDF417(data, length, columns, cellWidth, alignment);
        }

        /// <summary>
        /// Unlike the other print calls, bitmap printing is asynchronous, so it is wrapped as an
        /// operation.
        /// </summary>
        public static Windows.Foundation.IAsyncOperation<long> PrintImage(string fileName, long alignment, long widthSize)
        {
            return PrintBitmapFile(fileName, alignment, widthSize).AsAsyncOperation<long>();
        }

        private static async Task<long> PrintBitmapFile(string fileName, long alignment, long widthSize)
        {
            return await QuadetixPlugin.Quadetix.ePOS.PrintBitmapFile(fileName, alignment, widthSize);
        }

        public static long LineFeed(long lfCount)
        {
            return QuadetixPlugin.Quadetix.ePOS.LineFeed(lfCount);
        }

        /// <summary>
        /// Returns the library's disconnect result.
        /// </summary>
        public static Windows.Foundation.IAsyncOperation<int> DisConnectDevice()
        {
            return DisConnectBluetooth().AsAsyncOperation<int>();
        }

        private static async Task<int> DisConnectBluetooth()
        {
            return await QuadetixPlugin.Quadetix.ePOS.DisconnectPrinter();
        }

        public static Windows.Foundation.IAsyncOperation<long> SetMSRMode(long sel)
        {
            return SetReadytoMSR(sel).AsAsyncOperation<long>();
        }

        /// <summary>
        /// Resets MSRStatus after the track is selected, which re-arms the read. After a cancel,
        /// ReadMSR returns -1 without reading until this runs again.
        /// </summary>
        private static async Task<long> SetReadytoMSR(long sel)
        {
            long result = await QuadetixPlugin.Quadetix.ePOS.SelectTrack(sel);
            QuadetixPlugin.Quadetix.MSRStatus = 0;
            return result;
        }

        public static Windows.Foundation.IAsyncOperation<object> ReadMSR()
        {
            // Runs the polling loop on the thread pool; Task.Run unwraps the Task<object> from
            // CheckMSRData.
            return Task.Run(() =>
            {
                return CheckMSRData();
            }).AsAsyncOperation<object>();
        }

        /// <summary>
        /// The three 256-byte buffers are reused on every attempt. Any return code other than
        /// success just repeats the read.
        /// </summary>
        private static async Task<object> CheckMSRData()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            byte[] bTrack1 = new byte[256];
            byte[] bTrack2 = new byte[256];
            byte[] bTrack3 = new byte[256];
            while (QuadetixPlugin.Quadetix.MSRStatus == 0)
            {
                long retCode = await QuadetixPlugin.Quadetix.ePOS.ReadTrack(bTrack1, bTrack2, bTrack3);
                // On success the dictionary is built once and the loop exits through break.
                if (retCode == QuadetixPlugin.Quadetix.escConst.CMP_SUCCESS)
                {
                    // Each track buffer is decoded in full, all 256 bytes. Unused trailing zero
                    // bytes are trimmed from the string.
                    result.Add("Track1", Encoding.UTF8.GetString(bTrack1).TrimEnd('\0'));
                    result.Add("Track2", Encoding.UTF8.GetString(bTrack2).TrimEnd('\0'));
                    result.Add("Track3", Encoding.UTF8.GetString(bTrack3).TrimEnd('\0'));
                    break;
                }
            }
            // The status is tested after the loop, so a cancel set even after a successful read
            // still returns -1 instead of the tracks.
            if (QuadetixPlugin.Quadetix.MSRStatus == -1) return -1;
            return result;
        }

        public static Windows.Foundation.IAsyncOperation<object> CancelMSR()
        {
            return ReadCancel().AsAsyncOperation<object>();
        }

        private static async Task<object> ReadCancel()
        {
            // MSRStatus is set before the printer cancel, whose status reply ends the pending read.
            QuadetixPlugin.Quadetix.MSRStatus = -1;
            // The library's cancel result is boxed and returned as object.
            long retCode = await QuadetixPlugin.Quadetix.ePOS.ReadCancel();
            return retCode;
        }

    }
}
