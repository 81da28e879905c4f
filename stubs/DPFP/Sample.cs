// Stand-in for the fingerprint SDK's DPFP.Sample: the bytes of one image file taken from the
// reader's sample folder (see Capture).
namespace DPFP
{
    public class Sample
    {
        internal Sample(byte[] bytes)
        {
            Bytes = bytes;
        }

        public byte[] Bytes { get; private set; }
    }
}
