// Stand-in for the fingerprint SDK's DPFP.Processing.Enrollment: four good feature sets of one
// finger make a template; four that do not agree with the first make the enrollment fail.
using System;
using System.Collections.Generic;

namespace DPFP.Processing
{
    public class Enrollment
    {
        public enum Status
        {
            Unknown,
            Insufficient,
            Failed,
            Ready
        }

        private const int SAMPLES = 4;
        /// <summary>
        /// Most differing digest bits between two samples of one finger.
        /// </summary>
        internal const int SAMEFINGERBITS = 40;

        private readonly List<FeatureSet> m_features = new List<FeatureSet>();

        public Status TemplateStatus { get; private set; }

        public Template Template { get; private set; }

        public uint FeaturesNeeded
        {
            get { return (uint)(SAMPLES - m_features.Count); }
        }

        public void AddFeatures(FeatureSet FeatureSet)
        {
            if (TemplateStatus == Status.Ready || TemplateStatus == Status.Failed)
                throw new InvalidOperationException("The enrollment is complete; clear it first.");
            m_features.Add(FeatureSet);
            TemplateStatus = Status.Insufficient;
            if (FeaturesNeeded > 0)
                return;

            foreach (FeatureSet f in m_features)
                if (FeatureSet.Distance(f.m_digest, 0, m_features[0].m_digest, 0) > SAMEFINGERBITS)
                {
                    TemplateStatus = Status.Failed;
                    return;
                }
            Template = new Template(m_features);
            TemplateStatus = Status.Ready;
        }

        public void Clear()
        {
            m_features.Clear();
            Template = null;
            TemplateStatus = Status.Unknown;
        }
    }
}
