// Stand-in for the fingerprint SDK's DPFP.FeatureSet: a 16x16 average-brightness digest of the
// sample image, one bit per cell (FeatureExtraction fills it).
namespace DPFP
{
    public class FeatureSet
    {
        internal const int Length = 32;

        internal byte[] m_digest = new byte[Length];

        /// <summary>
        /// Number of differing bits between two digests.
        /// </summary>
        internal static int Distance(byte[] a, int aOffset, byte[] b, int bOffset)
        {
            int n = 0;
            for (int i = 0; i < Length; i++)
            {
                int x = a[aOffset + i] ^ b[bOffset + i];
                for (; x != 0; x &= x - 1)
                    n++;
            }
            return n;
        }
    }
}
