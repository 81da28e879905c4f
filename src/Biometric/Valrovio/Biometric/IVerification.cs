using System;
using System.Collections.Generic;
using System.Drawing;

namespace Valrovio.Biometric
{
	/// <summary>
	/// Matches each finger placed on the reader against a set of templates, each belonging to an
	/// object of type T. The events are raised on the reader's thread.
	/// </summary>
	public interface IVerification<T> : IDisposable
	{
		byte[] LastSample { get; }
		Bitmap LastSampleBitmap { get; }
		TemplateMapping<T> LastVerified { get; }
		T LastVerifiedRepresentedObject { get; }
		bool IsVerificationDeviceConnected { get; }

		event OnFingerPrintSuccessfullyCapturedEventHandler OnFingerPrintSuccessfullyCaptured;
		event OnFingerPrintFailedCaptureEventHandler OnFingerPrintFailedCapture;
		event OnFingerPrintVerificationFailedEventHandler OnFingerPrintVerificationFailed;
		event OnFingerPrintVerificationSucceededEventHandler OnFingerPrintVerificationSucceeded;
		event OnFingerPrintTouchEventHandler OnFingerPrintTouch;
		event OnReaderConnectedEventHandler OnReaderConnected;
		event OnReaderDisconnectedEventHandler OnReaderDisconnected;

		void SetTemplates(List<TemplateMapping<T>> rawTemplates);
		void StartCapture();
		void StopCapture();
	}
}
