namespace Valrovio.Biometric
{
	/// <summary>
	/// Pairs a serialized fingerprint template with the object of type T it belongs to.
	/// </summary>
	public class TemplateMapping<T>
	{
		public T RepresentedObject
		{
			get;
			set;
		}

		public byte[] TemplateBytes
		{
			get;
			set;
		}
	}
}
