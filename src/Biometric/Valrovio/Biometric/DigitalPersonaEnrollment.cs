/*
 * Builds a fingerprint enrollment template from repeated reader samples. The constructor opens a
 * Capture with the requested priority and registers this object as its event handler, and
 * StartCapture creates a fresh Enrollment and starts the reader. The reader then calls back
 * OnFingerTouch, OnComplete and OnFingerGone. OnComplete extracts enrollment features from each
 * sample, adds them to the Enrollment and checks its template status to raise the succeeded or
 * failed event. The touch and capture flags shared by these callbacks decide whether lifting the
 * finger reports a failed capture.
 */
using System;
using System.Drawing;
using DPFP.Capture;
using DPFP.Processing;

namespace Valrovio.Biometric
{
    public class DigitalPersonaEnrollment : IEnrollment, DPFP.Capture.EventHandler
    {
        private bool disposed = false;
        /// <summary>
        /// Created only in StartCapture, so NumberOfSamplesNeeded and OnComplete need StartCapture
        /// to have run first.
        /// </summary>
        private Enrollment _enrollment;
        private Capture _capture;
        private byte[] _lastSample;
        private byte[] _lastSuccessfulTemplate;
        uint _numberOfSamplesNeeded;
        /// <summary>
        /// Set by a good, accepted sample and cleared on each touch and on any rejected sample;
        /// OnFingerGone reads it.
        /// </summary>
        private bool _isLastFingerCapturedSuccessfully = false;
        /// <summary>
        /// True between a touch and the finger leaving, and reset when a reader connects.
        /// </summary>
        private bool _fingertouched = false;

        public Bitmap LastSampleBitmap
        {
            // Converts the most recent raw sample, including one whose features were rejected,
            // since _lastSample is stored before the quality check.
            get { return SampleConvertor.ConvertToBitmap(this._lastSample); }
        }

        public byte[] LastSample
        {
            get { return this._lastSample; }
        }

        public byte[] LastSuccessfulTemplate
        {
            get { return this._lastSuccessfulTemplate; }
        }

        public uint NumberOfSamplesNeeded
        {
            // Read live from the enrollment, so the count drops as each accepted feature set is
            // added.
            get { return _enrollment.FeaturesNeeded; }
        }

        public event OnFingerPrintSuccessfullyCapturedEventHandler OnFingerPrintSuccessfullyCaptured;

        public event OnFingerPrintFailedCaptureEventHandler OnFingerPrintFailedCapture;

        public event OnFingerPrintEnrollmentFailedEventHandler OnFingerPrintEnrollmentFailed;

        public event OnFingerPrintEnrollmentSucceededEventHandler OnFingerPrintEnrollmentSucceeded;

        public event OnFingerPrintTouchEventHandler OnFingerPrintTouch;

        public event OnReaderConnectedEventHandler OnReaderConnected;

        public event OnReaderDisconnectedEventHandler OnReaderDisconnected;


        public DigitalPersonaEnrollment(Priority priority) : this(priority, null)
        {

        }

        /// <summary>
        /// A priority other than Exclusive or Normal leaves _capture null, so the constructor
        /// throws below.
        /// </summary>
        public DigitalPersonaEnrollment(Priority priority, string device)
        {
            if (priority == Priority.Exclusive)
            {
                this._capture = this.InitializeCapture(device, DPFP.Capture.Priority.Exclusive);
            }
            else if (priority == Priority.Normal)
            {
                this._capture = this.InitializeCapture(device, DPFP.Capture.Priority.Normal);
            }

            if (this._capture == null)
            {
                throw new Exception("Can not initiate capture.");
            }

            // Without this registration none of the capture callbacks below would be called.
            this._capture.EventHandler = this;

        }

        /// <summary>
        /// A null device uses the constructor without a reader serial.
        /// </summary>
        private Capture InitializeCapture(string device, DPFP.Capture.Priority priority)
        {
            if (device == null)
            {
                return new Capture(priority);
            }
            else
            {
                return new Capture(device, priority);
            }
        }

#region Capture Events

        public void OnComplete(object Capture, string ReaderSerialNumber, DPFP.Sample Sample)
        {
            this._isLastFingerCapturedSuccessfully = true;

            this._lastSample = Sample.Bytes;

            DPFP.Processing.FeatureExtraction Extractor = new DPFP.Processing.FeatureExtraction();
            DPFP.Capture.CaptureFeedback feedback = DPFP.Capture.CaptureFeedback.None;
            DPFP.FeatureSet Features = new DPFP.FeatureSet();

            // Features are extracted for enrollment, and only a non-null set with Good feedback is
            // added; any other sample falls through to the end and leaves the capture flag false.
            Extractor.CreateFeatureSet(Sample, DPFP.Processing.DataPurpose.Enrollment, ref feedback, ref Features);
            if (Features != null && feedback == DPFP.Capture.CaptureFeedback.Good)
            {
                try
                {
                    this._enrollment.AddFeatures(Features);
                    if (OnFingerPrintSuccessfullyCaptured != null)
                    {
                        this.OnFingerPrintSuccessfullyCaptured(this, new BiometricEventArgs { Sample = Sample.Bytes });
                    }
                    // Returning here skips the reset at the end, so the flag stays true; the
                    // finally block still runs.
                    return;
                }
                catch(Exception)
                {
                    // If AddFeatures throws, the sample counts as a failed capture, and the
                    // finally block still checks the template status.
                    this._isLastFingerCapturedSuccessfully = false;
                    return;
                }
                finally
                {
                    // Ready stores the finished template bytes; Failed clears the enrollment so
                    // later samples start a new template; any other status waits for more samples.
                    switch (this._enrollment.TemplateStatus)
                    {
                        case Enrollment.Status.Ready:
                            this._lastSuccessfulTemplate = this._enrollment.Template.Bytes;
                            if (OnFingerPrintEnrollmentSucceeded != null)
                            {
                                this.OnFingerPrintEnrollmentSucceeded(this, new BiometricEventArgs());
                            }
                            break;

                        case Enrollment.Status.Failed:
                            this._enrollment.Clear();
                            if (OnFingerPrintEnrollmentFailed != null)
                            {
                                this.OnFingerPrintEnrollmentFailed(this, new BiometricEventArgs());
                            }
                            break;

                        default:
                            break;
                    }
                }
            }

            this._isLastFingerCapturedSuccessfully = false;
        }

        public void OnFingerGone(object Capture, string ReaderSerialNumber)
        {

            // Example: a touch clears the flag, a sample with poor feedback leaves it false, so
            // lifting the finger raises the failed-capture event; a lift without a prior touch
            // raises nothing.
            if (this._fingertouched && !this._isLastFingerCapturedSuccessfully)
            {
                if (this.OnFingerPrintFailedCapture != null)
                {
                    this.OnFingerPrintFailedCapture(this, new BiometricEventArgs());
                }
            }

            this._fingertouched = false;
        }

        public void OnFingerTouch(object Capture, string ReaderSerialNumber)
        {
            this._fingertouched = true;
            // Resetting per touch makes each touch judged only by its own sample.
            this._isLastFingerCapturedSuccessfully = false;
            if (this.OnFingerPrintTouch != null)
            {
                this.OnFingerPrintTouch(this, new BiometricEventArgs());
            }
        }

        public void OnReaderConnect(object Capture, string ReaderSerialNumber)
        {
            // Clears a touch left over from before the reconnect so the next lift raises no
            // failure event.
            this._fingertouched = false;
            if (this.OnReaderConnected != null)
            {
                this.OnReaderConnected(this, new BiometricEventArgs());
            }
        }

        public void OnReaderDisconnect(object Capture, string ReaderSerialNumber)
        {
            if (this.OnReaderDisconnected != null)
            {
                this.OnReaderDisconnected(this, new BiometricEventArgs());
            }
        }

        public void OnSampleQuality(object Capture, string ReaderSerialNumber, DPFP.Capture.CaptureFeedback CaptureFeedback)
        {
            
        }

#endregion

        public void StartCapture()
        {
            if (this._capture != null)
            {
                // A new Enrollment discards features gathered by any earlier capture run.
                this._enrollment = new Enrollment();
                this._numberOfSamplesNeeded = this._enrollment.FeaturesNeeded;
                this._capture.StartCapture();
            }
        }

        public void StopCapture()
        {
            if (this._capture != null)
            {
                this._capture.StopCapture();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// From the finalizer, disposing is false and only the disposed flag is set; the capture is
        /// stopped only on an explicit Dispose.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            // check if you have already called dispose
            if (!this.disposed)
            {
                // if this is being called because of dispose
                if (disposing == true)
                {
                    this.StopCapture();
                    this._capture = null;
                }

                this.disposed = true;
            }
        }

        ~DigitalPersonaEnrollment()
        {
            Dispose(false);
        }
    }
}
