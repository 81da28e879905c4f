/*
 * Declares one delegate type per reader event, all sharing the (sender, BiometricEventArgs)
 * signature, so one handler shape fits every event. IEnrollment and IVerification declare their
 * events with these types: the enrollment pair appears only in IEnrollment and the verification
 * pair only in IVerification.
 */
namespace Valrovio.Biometric
{
	public delegate void OnFingerPrintSuccessfullyCapturedEventHandler(object sender, BiometricEventArgs e);
	public delegate void OnFingerPrintFailedCaptureEventHandler(object sender, BiometricEventArgs e);
	public delegate void OnFingerPrintVerificationFailedEventHandler(object sender, BiometricEventArgs e);
	public delegate void OnFingerPrintVerificationSucceededEventHandler(object sender, BiometricEventArgs e);
	public delegate void OnFingerPrintEnrollmentFailedEventHandler(object sender, BiometricEventArgs e);
	public delegate void OnFingerPrintEnrollmentSucceededEventHandler(object sender, BiometricEventArgs e);
	public delegate void OnFingerPrintTouchEventHandler(object sender, BiometricEventArgs e);
	public delegate void OnReaderConnectedEventHandler(object sender, BiometricEventArgs e);
	public delegate void OnReaderDisconnectedEventHandler(object sender, BiometricEventArgs e);
}
