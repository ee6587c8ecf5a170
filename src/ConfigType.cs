/*
 * Names two configuration kinds with fixed integer values zero and one.
 */
namespace MileNix
{
	public enum ConfigType
	{
		Pattern = 0,
		Control = 1
	}
}
