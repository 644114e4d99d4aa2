// Stand-in for the fingerprint reader's SDK: no reader can be attached here. The sensor is a file:
// SGFPM_SENSOR_IMAGE names a raw 8-bit grayscale image of ImageWidth x ImageHeight bytes, and
// whatever it holds when GetImageEx runs is the finger on the sensor. Only what the program calls.
using System;
using System.IO;

namespace SecuGen.FDxSDKPro.Windows
{
    public enum SGFPMDeviceName { DEV_AUTO }

    public enum SGFPMError { ERROR_NONE = 0, ERROR_DEVICE_NOT_FOUND = 1, ERROR_TIME_OUT = 2, ERROR_INVALID_PARAM = 3 }

    public enum SGFPMSecurityLevel { HIGHER }

    public class SGFPMDeviceInfoParam
    {
        public int ImageWidth;
        public int ImageHeight;
    }

    public class SGFingerPrintManager : IDisposable
    {
        const int Width = 260, Height = 300, Grid = 20;
        // Largest mean difference of two templates' cells that still counts as the same finger.
        const int HigherBound = 8;
        string sensor;

        public int Init(SGFPMDeviceName name)
        {
            sensor = Environment.GetEnvironmentVariable("SGFPM_SENSOR_IMAGE");
            return (int)(string.IsNullOrEmpty(sensor) ? SGFPMError.ERROR_DEVICE_NOT_FOUND : SGFPMError.ERROR_NONE);
        }

        public int OpenDevice(int port) => Status(sensor != null);

        public int GetDeviceInfo(SGFPMDeviceInfoParam info)
        {
            info.ImageWidth = Width;
            info.ImageHeight = Height;
            return Status(sensor != null);
        }

        /// <summary>Copies the sensor file into the buffer; a missing file or one of another size
        /// is no finger within the timeout.</summary>
        public int GetImageEx(byte[] buffer, int timeout, int window, int quality)
        {
            if (sensor == null) return (int)SGFPMError.ERROR_DEVICE_NOT_FOUND;
            if (buffer == null || buffer.Length < Width * Height) return (int)SGFPMError.ERROR_INVALID_PARAM;
            if (!File.Exists(sensor)) return (int)SGFPMError.ERROR_TIME_OUT;
            byte[] image = File.ReadAllBytes(sensor);
            if (image.Length != Width * Height) return (int)SGFPMError.ERROR_TIME_OUT;
            Buffer.BlockCopy(image, 0, buffer, 0, image.Length);
            return (int)SGFPMError.ERROR_NONE;
        }

        public int GetMaxTemplateSize(ref int size)
        {
            size = Grid * Grid;
            return (int)SGFPMError.ERROR_NONE;
        }

        /// <summary>The template is the mean gray of each cell of a 20 x 20 grid over the image.</summary>
        public int CreateTemplate(byte[] image, byte[] template)
        {
            if (image == null || image.Length < Width * Height || template == null || template.Length < Grid * Grid)
                return (int)SGFPMError.ERROR_INVALID_PARAM;
            int cellW = Width / Grid, cellH = Height / Grid;
            for (int cy = 0; cy < Grid; cy++)
                for (int cx = 0; cx < Grid; cx++)
                {
                    int sum = 0;
                    for (int y = cy * cellH; y < (cy + 1) * cellH; y++)
                        for (int x = cx * cellW; x < (cx + 1) * cellW; x++)
                            sum += image[y * Width + x];
                    template[cy * Grid + cx] = (byte)(sum / (cellW * cellH));
                }
            return (int)SGFPMError.ERROR_NONE;
        }

        public int MatchTemplate(byte[] template1, byte[] template2, SGFPMSecurityLevel level, ref bool matched)
        {
            matched = false;
            if (template1 == null || template2 == null || template1.Length < Grid * Grid || template2.Length < Grid * Grid)
                return (int)SGFPMError.ERROR_INVALID_PARAM;
            int difference = 0;
            for (int i = 0; i < Grid * Grid; i++) difference += Math.Abs(template1[i] - template2[i]);
            matched = difference / (Grid * Grid) < HigherBound;
            return (int)SGFPMError.ERROR_NONE;
        }

        public int CloseDevice() => (int)SGFPMError.ERROR_NONE;

        public void Dispose() => sensor = null;

        static int Status(bool ok) => (int)(ok ? SGFPMError.ERROR_NONE : SGFPMError.ERROR_DEVICE_NOT_FOUND);
    }
}
