/*
 * Stand-in for the marking graphics library (namespace IpgMarkingGraphicsLibrary), outside code
 * that no registry serves here: only the members that the program calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using ScanPackHelper;

namespace IpgMarkingGraphicsLibrary
{
    public class HersheyFonts
    {
    }

    public class SPKPointsFromBitmap
    {
        public string ImageFileName { get; set; }

        /// <summary>
        /// The image that SetBitmap loaded; null when the file is no image.
        /// </summary>
        public Bitmap Bmp { get; private set; }

        public void SetBitmap()
        {
            try
            {
                Bmp = new Bitmap(ImageFileName);
            }
            catch (Exception)
            {
                Bmp = null;
            }
        }
    }

    /// <summary>
    /// An image as rows of one-bit pixels, each row packed into 32-bit words, pixel 0 in bit 0.
    /// </summary>
    public class RasterList
    {
        internal List<uint[]> Rows { get; private set; }
        internal float Pitch { get; private set; }

        /// <summary>
        /// Scales the image to xSize by ySize pixels and rotates it about its centre; a pixel is
        /// set where the image is dark, or where it is light when inverted.
        /// </summary>
        public RasterList(string imageFile, int xSize, int ySize, bool invert, float rotation, float pitch)
        {
            Rows = new List<uint[]>();
            Pitch = pitch;
            using (var source = new Bitmap(imageFile))
            using (var scaled = new Bitmap(xSize, ySize, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(scaled))
                {
                    g.Clear(Color.White);
                    g.TranslateTransform(xSize / 2f, ySize / 2f);
                    g.RotateTransform((float)(rotation * 180 / Math.PI));
                    g.TranslateTransform(-xSize / 2f, -ySize / 2f);
                    g.DrawImage(source, 0, 0, xSize, ySize);
                }
                BitmapData data = scaled.LockBits(new Rectangle(0, 0, xSize, ySize), ImageLockMode.ReadOnly,
                                                  PixelFormat.Format32bppArgb);
                var pixels = new int[data.Stride / 4 * ySize];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                scaled.UnlockBits(data);
                for (int y = 0; y < ySize; y++)
                {
                    var row = new uint[(xSize + 31) / 32];
                    for (int x = 0; x < xSize; x++)
                    {
                        bool dark = Color.FromArgb(pixels[y * data.Stride / 4 + x]).GetBrightness() < 0.5f;
                        if (dark != invert)
                        {
                            row[x / 32] |= 1u << (x % 32);
                        }
                    }
                    Rows.Add(row);
                }
            }
        }
    }

    public enum WaitEvent : uint
    {
        PLL_UpToSpeed = EventStatusFlags.PLL_UP_TO_SPEED
    }

    /// <summary>
    /// Outputs to the scanner with the given sync domain handle; a failing call throws.
    /// </summary>
    public class Scanner
    {
        private readonly uint sdh;

        public Scanner(uint sdh)
        {
            this.sdh = sdh;
        }

        /// <summary>
        /// Sends the rows a pitch apart, the first at the top, centred on the field; with
        /// waitUntilDone it returns once the scanner has drawn them all.
        /// </summary>
        public void Output(RasterList raster, bool waitUntilDone)
        {
            var field = new Linesegment_type();
            Check(ScanPackLib.spk_get_field_size(sdh, ref field));
            var at = new Point_3d_type();
            at.x = (field.Start.x + field.End.x) / 2;
            for (int j = 0; j < raster.Rows.Count; j++)
            {
                at.y = (field.Start.y + field.End.y) / 2 + ((raster.Rows.Count - 1) / 2f - j) * raster.Pitch;
                Check(ScanPackLib.spk_output_raster(sdh, ref at, (uint)raster.Rows[j].Length, raster.Rows[j]));
            }
            if (waitUntilDone)
            {
                WaitFor(status => status.OutObjectCount == 0);
            }
        }

        /// <summary>
        /// Returns once the scanner's status shows the event.
        /// </summary>
        public void Wait(WaitEvent waitEvent)
        {
            WaitFor(status => (status.EventStatus & (uint)waitEvent) != 0);
        }

        private void WaitFor(Predicate<ScanPackLib.Bridge_status_t> reached)
        {
            var status = new ScanPackLib.Bridge_status_t();
            Check(ScanPackLib.spk_get_sync_domain_status(sdh, ref status));
            while (!reached(status))
            {
                Thread.Sleep(5);
                Check(ScanPackLib.spk_get_sync_domain_status(sdh, ref status));
            }
        }

        private static void Check(uint rc)
        {
            if (rc != (uint)SPK_RC.SPK_OPERATION_OK)
            {
                throw new InvalidOperationException("ScanPack failed with error code: " + (SPK_RC)rc);
            }
        }
    }
}
