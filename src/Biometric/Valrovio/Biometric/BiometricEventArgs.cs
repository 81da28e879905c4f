/*
 * Event arguments that carry one raw sample as a public byte array.
 */
using System;

namespace Valrovio.Biometric
{
	public class BiometricEventArgs : EventArgs
	{
		public byte[] Sample;
	}
}
