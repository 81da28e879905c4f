/*
 * Lists registration key kinds, each with an explicit fixed integer value.
 */
namespace Valrovio.Registration
{
	public enum KeyType
	{
        Limited = 0,
        Unlimited = -10000,
        Trial = -10001
	}
}
