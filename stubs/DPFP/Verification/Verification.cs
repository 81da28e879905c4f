// Stand-in for the fingerprint SDK's DPFP.Verification.Verification: a feature set matches a
// template when its digest is close enough to one of the template's enrolled digests.
using DPFP.Processing;

namespace DPFP.Verification
{
    public class Verification
    {
        public class Result
        {
            public bool Verified { get; set; }
        }

        public int FARRequested { get; set; }

        public void Verify(FeatureSet FeatureSet, Template Template, ref Result Result)
        {
            bool bVerified = false;
            for (int i = 0; i < Template.Count && !bVerified; i++)
                bVerified = DPFP.FeatureSet.Distance(FeatureSet.m_digest, 0, Template.Raw, Template.Offset(i)) <= Enrollment.SAMEFINGERBITS;
            Result.Verified = bVerified;
        }
    }
}
