using System;
using System.Drawing;

namespace Valrovio.Biometric
{
	/// <summary>
	/// Makes a fingerprint template from samples of one finger placed on the reader. The events
	/// are raised on the reader's thread.
	/// </summary>
	public interface IEnrollment : IDisposable
	{
		byte[] LastSample { get; }
		Bitmap LastSampleBitmap { get; }
		byte[] LastSuccessfulTemplate { get; }
		uint NumberOfSamplesNeeded { get; }

		event OnFingerPrintSuccessfullyCapturedEventHandler OnFingerPrintSuccessfullyCaptured;
		event OnFingerPrintFailedCaptureEventHandler OnFingerPrintFailedCapture;
		event OnFingerPrintEnrollmentFailedEventHandler OnFingerPrintEnrollmentFailed;
		event OnFingerPrintEnrollmentSucceededEventHandler OnFingerPrintEnrollmentSucceeded;
		event OnFingerPrintTouchEventHandler OnFingerPrintTouch;
		event OnReaderConnectedEventHandler OnReaderConnected;
		event OnReaderDisconnectedEventHandler OnReaderDisconnected;

		void StartCapture();
		void StopCapture();
	}
}
