/*
 * Pairs a DPFP.Template with the object of any type it represents.
 */
namespace Valrovio.Biometric
{
	public class DigitalPersonaTemplateMapping<T>
	{
		public T RepresentedObject
		{
			get;
			set;
		}

		public DPFP.Template Template
		{
			get;
			set;
		}
	}
}
