namespace Valrovio.Biometric
{
	/// <summary>
	/// Reader priority asked by an enrollment or verification; each constructor accepts only the
	/// values it can map to the reader's.
	/// </summary>
	public enum Priority
	{
		Normal,
		High,
		Exclusive,
		LowLatency
	}
}
