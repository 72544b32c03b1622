/*
 * The constructor registers the product identity, configuration file names, output extension and
 * key salt with the shared settings host. It then adds the one WkHtmlConverter to the default
 * converter registry and initializes task parts. Later, CreateMainForm applies the icon and logo,
 * switches to main-window mode, builds the BrowserWindow and wires its settings command to a modal
 * PdfSettingsForm.
 */
using System;
using System.Windows.Forms;
using GalroNix.AppFramework;
using GalroNix.Framework;
using GalroNix.WeHtmlToPDF.Startup.Properties;
using Converters;
using PdfSettingsForms;
using Strings;

namespace Application
{
	public class MainApplication : ApplicationBase
	{
		public MainApplication()
		{
			base.SetDesignTest(false);
			AppSettingsHost.InitializeProduct(StringTable.GetCachedString19(), StringTable.GetCachedString20(), false);
			AppSettingsHost.ConfigurationProgramFileName = StringTable.GetCachedString21();
			AppSettingsHost.ConfigurationUserFileName = StringTable.GetCachedString22();
			AppContextMarker.OutputExtension = StringTable.GetCachedString5();
			AppSettingsHost.SetProductKeyCrcSalt(StringTable.GetCachedString23());

			// Cформировать коллекцию подпрограмм преобразования.
			DefaultObject<ConverterRegistry>.Default.Converters.AddRange(new IConverter[] { new WkHtmlConverter() });

			StartupInitializer.Builder.InitializeTaskParts();

			AppSettingsHost.CopyConfigFromOldVersions = false;
			AppSettingsHost.NoIco7Windows8Problem = true;
			((AppSettingsHost)AppContextCommonGeneric<AppContextMarker>.Default).RunProductAssemblerVersion = false;
		}

		protected override Form CreateMainForm()
		{
			((AppSettingsHost)AppContextCommonGeneric<AppContextMarker>.Default).SetAppIconImage(Resources.app);
			AppContextMarker.ProductLogo = Resources.logo;

			// Настроить вид главного окна.
			AppContextMarker.SetMainWindowMode(true);

			mainWindow = new BrowserWindow();
			mainWindow.IsMainWindow = true;
			mainWindow.SetStartPage(null, null, null);
			((IWindowHost)mainWindow.GetHost()).AddSettingsHandler(OnSettingsClick);
			return mainWindow;
		}

		private void OnSettingsClick(object sender, EventArgs e)
		{
			// The using block disposes the dialog once ShowDialog returns, because forms shown
			// modally are not disposed when they close.
			using (PdfSettingsForm settingsForm = new PdfSettingsForm())
				settingsForm.ShowDialog();
		}
	}
}
