/*
 * Makes one culture the default formatting and UI culture for threads that have not set their own
 * culture.
 */
using System.Globalization;

namespace MileNix.Globalization
{
	public static class ExtensionOfCultureInfo
	{
		public static void BecomeDefault( this CultureInfo source )
		{
			CultureInfo.DefaultThreadCurrentCulture = source;
			CultureInfo.DefaultThreadCurrentUICulture = source;
		}
	}
}
