// Stand-in for the fingerprint SDK's DPFP.Processing.FeatureExtraction: the features of a sample
// are a 16x16 average-brightness digest of its image; an image that does not decode gives
// feedback None, one with too little contrast LowContrast, and neither gives features.
using System;
using System.Drawing;
using System.IO;
using DPFP.Capture;

namespace DPFP.Processing
{
    public enum DataPurpose
    {
        Enrollment,
        Verification
    }

    public class FeatureExtraction
    {
        private const int GRID = 16;
        private const int MINCONTRAST = 32;

        public void CreateFeatureSet(Sample Sample, DataPurpose Purpose, ref CaptureFeedback CompletionStatus, ref FeatureSet FeatureSet)
        {
            FeatureSet features = new FeatureSet();
            CompletionStatus = Extract(Sample.Bytes, features.m_digest);
            FeatureSet = CompletionStatus == CaptureFeedback.Good ? features : null;
        }

        /// <summary>
        /// Fills digest (when given) and returns the sample's quality.
        /// </summary>
        internal static CaptureFeedback Extract(byte[] image, byte[] digest)
        {
            double[] cells = new double[GRID * GRID];
            try
            {
                using (Bitmap bmp = new Bitmap(new MemoryStream(image)))
                {
                    int[] counts = new int[cells.Length];
                    for (int y = 0; y < bmp.Height; y++)
                        for (int x = 0; x < bmp.Width; x++)
                        {
                            int cell = y * GRID / bmp.Height * GRID + x * GRID / bmp.Width;
                            cells[cell] += bmp.GetPixel(x, y).GetBrightness() * 255;
                            counts[cell]++;
                        }
                    for (int i = 0; i < cells.Length; i++)
                        cells[i] /= Math.Max(1, counts[i]);
                }
            }
            catch (ArgumentException)
            {
                return CaptureFeedback.None;
            }

            double min = 255, max = 0, mean = 0;
            foreach (double c in cells)
            {
                min = Math.Min(min, c);
                max = Math.Max(max, c);
                mean += c / cells.Length;
            }
            if (max - min < MINCONTRAST)
                return CaptureFeedback.LowContrast;

            if (digest != null)
                for (int i = 0; i < cells.Length; i++)
                    if (cells[i] > mean)
                        digest[i / 8] |= (byte)(1 << (i % 8));
            return CaptureFeedback.Good;
        }
    }
}
