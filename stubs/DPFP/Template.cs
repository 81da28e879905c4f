// Stand-in for the fingerprint SDK's DPFP.Template: the digests of the enrolled samples, serialized
// as "DPFT", a count byte and the digests.
using System;

namespace DPFP
{
    public class Template
    {
        private static readonly byte[] ms_magic = { (byte)'D', (byte)'P', (byte)'F', (byte)'T' };

        private byte[] m_bytes;

        public byte[] Bytes
        {
            get { return (byte[])m_bytes.Clone(); }
        }

        internal int Count
        {
            get { return m_bytes[4]; }
        }

        internal byte[] Raw
        {
            get { return m_bytes; }
        }

        internal static int Offset(int index)
        {
            return 5 + index * FeatureSet.Length;
        }

        internal Template(System.Collections.Generic.List<FeatureSet> features)
        {
            m_bytes = new byte[Offset(features.Count)];
            Array.Copy(ms_magic, m_bytes, 4);
            m_bytes[4] = (byte)features.Count;
            for (int i = 0; i < features.Count; i++)
                Array.Copy(features[i].m_digest, 0, m_bytes, Offset(i), FeatureSet.Length);
        }

        public Template()
        {
            m_bytes = new byte[] { ms_magic[0], ms_magic[1], ms_magic[2], ms_magic[3], 0 };
        }

        /// <summary>
        /// Throws ArgumentException for bytes that are not a serialized template.
        /// </summary>
        public void DeSerialize(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 5 || bytes[0] != ms_magic[0] || bytes[1] != ms_magic[1]
                || bytes[2] != ms_magic[2] || bytes[3] != ms_magic[3] || bytes[4] == 0 || bytes.Length != Offset(bytes[4]))
                throw new ArgumentException("Not a fingerprint template.");
            m_bytes = (byte[])bytes.Clone();
        }
    }
}
