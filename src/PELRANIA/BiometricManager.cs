/*
 * Wraps one fingerprint reader in process-wide static state. Initialize opens the first device
 * found and sizes a capture buffer from the image dimensions the device reports. VerifyMatch
 * compares two templates on that device, and Dispose closes it. Initialize must succeed before
 * VerifyMatch is called, because matching goes through Scanner.
 */
using System;
using System.Windows.Forms;
using SecuGen.FDxSDKPro.Windows;

namespace PELRANIA
{
    public static class BiometricManager
    {
        public static SGFingerPrintManager Scanner { get; private set; }
        public static byte[] ImageBuffer { get; private set; }
        public static int ImageWidth { get; private set; }
        public static int ImageHeight { get; private set; }
        public static bool IsReady { get; private set; }

        public static bool Initialize()
        {
            try
            {
                Scanner = new SGFingerPrintManager();
                int err = Scanner.Init(SGFPMDeviceName.DEV_AUTO);
                if (err != (int)SGFPMError.ERROR_NONE)
                    return false;

                err = Scanner.OpenDevice(0);
                if (err != (int)SGFPMError.ERROR_NONE)
                    return false;

                SGFPMDeviceInfoParam info = new SGFPMDeviceInfoParam();
                Scanner.GetDeviceInfo(info);
                ImageWidth = info.ImageWidth;
                ImageHeight = info.ImageHeight;
                // One byte for each pixel position, so a 300 by 400 image gives a 120000-byte
                // buffer.
                ImageBuffer = new byte[ImageWidth * ImageHeight];

                // Set only after the device is open and its dimensions are read; the two early
                // failure returns leave it unchanged.
                IsReady = true;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Initialization Exception: " + ex.Message);
                IsReady = false;
                return false;
            }
        }

        public static void Dispose()
        {
            if (Scanner != null)
            {
                Scanner.CloseDevice();
                Scanner.Dispose();
            }
            IsReady = false;
        }

        public static bool VerifyMatch(byte[] capturedTemplate, byte[] storedTemplate)
        {
            bool matched = false;
            int err = Scanner.MatchTemplate(capturedTemplate, storedTemplate,
                                            SGFPMSecurityLevel.HIGHER, ref matched);
            // An error from the call counts as no match, even if the flag was set.
            return (err == (int)SGFPMError.ERROR_NONE) && matched;
        }
    }
}
