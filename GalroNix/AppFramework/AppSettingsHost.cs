/*
 * Holds product-wide settings in static properties, plus one shared instance reached through
 * Default for per-instance data such as the application icon. AppContextCommonGeneric<T> creates a
 * single T the first time Default is read. AppSettingsHost fixes T to AppContextMarker, so Default
 * is really an AppContextMarker, and forms cast it back to AppSettingsHost to read AppIcon.
 * InitializeProduct and SetProductKeyCrcSalt must run before anything reads those values, or the
 * values stay null or false.
 */
using System.Drawing;

namespace GalroNix.AppFramework
{
	public class AppContextCommonGeneric<T> where T : AppContextCommonGeneric<T>, new()
	{
		public static AppContextCommonGeneric<T> Default { get; } = new T();
	}

	public class AppSettingsHost : AppContextCommonGeneric<AppContextMarker>
	{
		public static string ProductId { get; private set; }
		public static string ProductName { get; private set; }
		public static bool ProductIsFree { get; private set; }
		public static string ConfigurationProgramFileName { get; set; }
		public static string ConfigurationUserFileName { get; set; }
		public static string ProductKeyCrcSalt { get; private set; }
		public static bool CopyConfigFromOldVersions { get; set; }
		public static bool NoIco7Windows8Problem { get; set; }

		public bool RunProductAssemblerVersion { get; set; }
		public Icon AppIcon { get; private set; }

		public static void InitializeProduct(string productId, string productName, bool productIsFree)
		{
			ProductId = productId;
			ProductName = productName;
			ProductIsFree = productIsFree;
		}

		public static void SetProductKeyCrcSalt(string salt)
		{
			ProductKeyCrcSalt = salt;
		}

		public void SetAppIconImage(Bitmap image)
		{
			// GetHicon makes a native icon handle from the bitmap, and Icon.FromHandle wraps that
			// handle without taking ownership of it.
			this.AppIcon = Icon.FromHandle(image.GetHicon());
		}

		// No product key is entered or registered anywhere in this program.
		public bool IsLicenseValid()
		{
			return false;
		}
	}

	public class AppContextMarker : AppSettingsHost
	{
		public static string OutputExtension { get; set; }
		public static Image ProductLogo { get; set; }
		public static bool MainWindowMode { get; private set; }

		public static void SetMainWindowMode(bool mainWindowMode)
		{
			MainWindowMode = mainWindowMode;
		}
	}
}
