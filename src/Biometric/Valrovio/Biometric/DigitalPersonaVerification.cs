/*
 * Wraps a DigitalPersona fingerprint reader: the constructor opens a capture object and registers
 * this instance as its event handler, so the reader's callbacks arrive at the On* methods below.
 * SetTemplates loads the enrolled templates and StartCapture builds the verifier. StartCapture
 * must run before samples are verified, because _verification is created only there. Each
 * completed sample is turned into a feature set and checked against the templates in list order,
 * and the first match is stored. The touch and capture flags link OnFingerTouch, OnComplete and
 * OnFingerGone so that a touch that yields no usable sample is reported as a failed capture.
 */
using Valrovio.Framework;
using DPFP;
using DPFP.Capture;
using DPFP.Processing;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Valrovio.Biometric
{
    public class DigitalPersonaVerification<T> : IVerification<T>, DPFP.Capture.EventHandler
    {
        /// <summary>
        /// Used as the numerator that stands for a probability of one, so dividing it by N asks the
        /// verifier for a false accept rate of 1 in N.
        /// </summary>
        private const int PROBABILITY_ONE = int.MaxValue;

        private FeatureExtraction _featureextractor;
        private DPFP.Verification.Verification _verification;
        private DPFP.Capture.Capture _capture;

        private byte[] _lastSample;
        private TemplateMapping<T> _lastVerified;
        private bool _fingertouched;

        public byte[] LastSample => _lastSample;

        /// <summary>
        /// Converts the stored sample again on every read.
        /// </summary>
        public Bitmap LastSampleBitmap => SampleConvertor.ConvertToBitmap(_lastSample);

        public TemplateMapping<T> LastVerified => _lastVerified;

        public T LastVerifiedRepresentedObject => _lastVerified.RepresentedObject;

        /// <summary>
        /// Volatile so that a read sees the latest value written from any thread.
        /// </summary>
        private volatile bool _isverificationdeviceconnected;
        public bool IsVerificationDeviceConnected { get => _isverificationdeviceconnected; set => _isverificationdeviceconnected = value; }

        public event OnFingerPrintSuccessfullyCapturedEventHandler OnFingerPrintSuccessfullyCaptured;
        public event OnFingerPrintFailedCaptureEventHandler OnFingerPrintFailedCapture;
        public event OnFingerPrintVerificationFailedEventHandler OnFingerPrintVerificationFailed;
        public event OnFingerPrintVerificationSucceededEventHandler OnFingerPrintVerificationSucceeded;
        public event OnFingerPrintTouchEventHandler OnFingerPrintTouch;
        public event OnReaderConnectedEventHandler OnReaderConnected;
        public event OnReaderDisconnectedEventHandler OnReaderDisconnected;

        public DigitalPersonaVerification(Priority priority)
            : this(priority, null, 0)
        {
        }

        public DigitalPersonaVerification(Priority priority, int farDenominator)
            : this(priority, null, farDenominator)
        {
        }

        private List<DigitalPersonaTemplateMapping<T>> _compiledtemplates = new List<DigitalPersonaTemplateMapping<T>>(0);
        /// <summary>
        /// With the default of 10000, StartCapture sets FARRequested to int.MaxValue / 10000 =
        /// 214748, about one false accept in ten thousand.
        /// </summary>
        private int _farDenominator = 10000;

        /// <summary>
        /// Cleared on each touch and set by OnComplete only when the sample yields good features,
        /// so OnFingerGone can tell a touch that produced nothing usable.
        /// </summary>
        private bool _isLastFingerCapturedSuccessfully = false;
        public DigitalPersonaVerification(Priority priority, string device, int farDenominator)
        {
            _featureextractor = new FeatureExtraction();
            // A denominator of zero keeps the default of 10000 rather than dividing by zero later
            // in StartCapture.
            if (farDenominator != 0)
                _farDenominator = farDenominator;


            // Any priority other than High or Normal leaves _capture null, and the constructor
            // then throws.
            if (priority == Priority.High)
                _capture = InitializeCapture(device, DPFP.Capture.Priority.High);
            else if (priority == Priority.Normal)
                _capture = InitializeCapture(device, DPFP.Capture.Priority.Normal);

            if (_capture == null)
                throw new Exception("Can not initiate capture.");

            _capture.EventHandler = this;
        }

        private bool disposed = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Only the explicit Dispose path stops the reader; the finalizer just marks the
                // instance as disposed.
                if (disposing)
                {
                    // Dispose managed resources.
                    StopCapture();
                    _capture = null;
                }

                disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DigitalPersonaVerification()
        {
            Dispose(false);
        }

        private DPFP.Capture.Capture InitializeCapture(string device, DPFP.Capture.Priority priority)
        {
            if (device == null)
                return new DPFP.Capture.Capture(priority);
            else return new DPFP.Capture.Capture(device, priority);
        }

        /// <summary>
        /// Replaces the whole template list, keeping the input order, which decides which match
        /// wins in OnComplete. An entry whose bytes fail to deserialize is skipped without notice,
        /// so the compiled list can be shorter than the input.
        /// </summary>
        public void SetTemplates(List<TemplateMapping<T>> rawTemplates)
        {
            _compiledtemplates = new List<DigitalPersonaTemplateMapping<T>>(rawTemplates.Count);
            for (int i = 0; i < rawTemplates.Count; i++)
            {
                try
                {
                    var rt = rawTemplates[i];
                    DPFP.Template template = new DPFP.Template();
                    template.DeSerialize(rt.TemplateBytes);
                    _compiledtemplates.Add(new DigitalPersonaTemplateMapping<T>() { RepresentedObject = rt.RepresentedObject, Template = template });
                }
                catch
                {
                }
            }
        }

        // The event handler for the completed sample result event

        public void OnComplete(object Capture, string ReaderSerialNumber, DPFP.Sample Sample)
        {
            // Set before feature extraction and cleared again below if the features are unusable.
            _isLastFingerCapturedSuccessfully = true;

            _lastSample = Sample.Bytes;
            if (OnFingerPrintSuccessfullyCaptured != null)
                OnFingerPrintSuccessfullyCaptured(this, new BiometricEventArgs { Sample = Sample.Bytes });

            DPFP.Capture.CaptureFeedback feedback = DPFP.Capture.CaptureFeedback.None;
            DPFP.FeatureSet features = new DPFP.FeatureSet();
            DPFP.Verification.Verification.Result result = new DPFP.Verification.Verification.Result();
            _featureextractor.CreateFeatureSet(Sample, DPFP.Processing.DataPurpose.Verification, ref feedback, ref features);

            bool verified = false;
            // Only a feature set with Good feedback is compared; otherwise the flag is reset and
            // the verification-failed event is still raised.
            if (features != null && feedback == CaptureFeedback.Good)
            {
                for (int index = 0; index < _compiledtemplates.Count; index++)
                {
                    // The same result object is reused across templates, and the loop stops at the
                    // first template it reports as verified.
                    _verification.Verify(features, _compiledtemplates[index].Template, ref result);
                    if (result.Verified)
                    {
                        // A new mapping is built on each match; on failure _lastVerified keeps the
                        // previous match.
                        _lastVerified = new TemplateMapping<T>();
                        _lastVerified.TemplateBytes = _compiledtemplates[index].Template.Bytes;
                        _lastVerified.RepresentedObject = _compiledtemplates[index].RepresentedObject;

                        verified = true;
                        break;
                    }
                }
            }
            else
            {
                _isLastFingerCapturedSuccessfully = false;
            }

            if (verified)
            {
                if (OnFingerPrintVerificationSucceeded != null)
                    OnFingerPrintVerificationSucceeded(this, new BiometricEventArgs { Sample = Sample.Bytes });
            }
            else
            {
                if (OnFingerPrintVerificationFailed != null)
                    OnFingerPrintVerificationFailed(this, new BiometricEventArgs { Sample = Sample.Bytes });
            }
        }

        public void OnFingerGone(object Capture, string ReaderSerialNumber)
        {
            // A failed capture is reported only when a touch was seen and no good sample followed
            // it before the finger lifted.
            if (_fingertouched && !_isLastFingerCapturedSuccessfully && OnFingerPrintFailedCapture != null)
                OnFingerPrintFailedCapture(this, new BiometricEventArgs { });

            _fingertouched = false;
        }

        public void OnFingerTouch(object Capture, string ReaderSerialNumber)
        {
            _fingertouched = true;
            _isLastFingerCapturedSuccessfully = false;

            if (OnFingerPrintTouch != null)
                OnFingerPrintTouch(this, new BiometricEventArgs { });
        }

        public void OnReaderConnect(object Capture, string ReaderSerialNumber)
        {
            // Clears a touch left over from before the reconnect so that the next lift does not
            // report a stale failed capture.
            _fingertouched = false;

            IsVerificationDeviceConnected = true;
            if (OnReaderConnected != null)
                OnReaderConnected(this, new BiometricEventArgs { });
        }

        public void OnReaderDisconnect(object Capture, string ReaderSerialNumber)
        {
            IsVerificationDeviceConnected = false;
            if (OnReaderDisconnected != null)
                OnReaderDisconnected(this, new BiometricEventArgs { });
        }

        public void OnSampleQuality(object Capture, string ReaderSerialNumber, CaptureFeedback CaptureFeedback)
        {
        }

        public void StartCapture()
        {
            if (_capture != null)
            {
                // A fresh verifier is built on every start, so a changed denominator is applied on
                // the next start.
                _verification = new DPFP.Verification.Verification();
                _verification.FARRequested = PROBABILITY_ONE / _farDenominator;
                // Stops any running capture first so that a repeated call restarts the capture.
                _capture.StopCapture();
                _capture.StartCapture();
            }
        }

        public void StopCapture()
        {
            if (_capture != null)
                _capture.StopCapture();
        }
    }
}
