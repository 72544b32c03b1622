/*
 * Supplies an internal ApplicationSettingsBase in System.Configuration that inherits everything
 * from a shared settings base class.
 */
namespace System.Configuration
{
	internal class ApplicationSettingsBase : GalroNix.Windows.Configuration.ApplicationSettingsBaseCommon
	{
		public ApplicationSettingsBase()
		{
		}
	}
}
