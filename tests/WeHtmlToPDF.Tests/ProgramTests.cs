/*
 * Exercises the HTML-to-PDF tool end to end: the converter directly, the main window through its
 * named controls, and the settings dialog. Given creates temporary folders and HTML pages and
 * reads results back through the external pdftotext and pdftoppm tools, which must be on the path.
 * Tests share the process-wide Settings.Default, so they run one at a time and restore any setting
 * they change.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Application;
using GalroNix.AppFramework;
using GalroNix.WeHtmlToPDF.Startup.Properties;
using PdfSettingsForms;
using Strings;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeHtmlToPDF.Tests
{
	/// <summary>
	/// Gives tests a shown main form, so its controls exist and button clicks run their handlers.
	/// </summary>
	internal class TestApplication : MainApplication
	{
		public Form CreateShownMainForm()
		{
			Form window = this.CreateMainForm();
			window.Show();
			return window;
		}
	}

	internal static class Given
	{
		public static string Folder()
		{
			// A GUID in "N" format is 32 hex digits with no hyphens, giving each test its own
			// folder.
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
		}

		public static string HtmlFile(string folder, string name, string words)
		{
			string fileName = Path.Combine(folder, name + ".html");
			// Red heading text lets the grayscale test tell colour output from gray output.
			File.WriteAllText(fileName, "<html><body><h1 style=\"color:red\">" + words + "</h1></body></html>");
			return fileName;
		}

		public static string PdfText(string fileName)
		{
			// The "-" argument sends the extracted text to standard output, which is read to the
			// end.
			Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "\"" + fileName + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
			return pdftotext.StandardOutput.ReadToEnd();
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			// Single throws unless exactly one control, searched recursively, has that name.
			return (T)parent.Controls.Find(name, true).Single();
		}
	}

	public class ConverterTests
	{
		[Fact]
		public void ConvertsAnHtmlFileIntoAMarkedPdf()
		{
			// The instance is not kept; it is built before StartupInitializer.Builder is read.
			new MainApplication();
			string folder = Given.Folder();
			string target = Path.Combine(folder, "page.pdf");

			StartupInitializer.Builder.Converter.Convert(Given.HtmlFile(folder, "page", "Hello converter"), target);

			string text = Given.PdfText(target);
			Assert.Contains("Hello converter", text);
			// Besides the page text, the PDF must contain the string GetCachedString10 returns.
			Assert.Contains(StringTable.GetCachedString10(), text);
		}

		[Fact]
		public void TheGrayscaleSettingGivesAGrayscalePdf()
		{
			new MainApplication();
			string folder = Given.Folder();
			string target = Path.Combine(folder, "page.pdf");
			Settings.Default.Grayscale = true;
			try
			{
				StartupInitializer.Builder.Converter.Convert(Given.HtmlFile(folder, "page", "Red words"), target);
			}
			finally
			{
				// Restored in finally so a failed conversion cannot leave grayscale on for later
				// tests.
				Settings.Default.Grayscale = false;
			}

			// At 20 dpi with -singlefile, pdftoppm writes one small image at target plus ".png";
			// every pixel must then have equal red and green, which the red heading would break in
			// colour.
			Process.Start("pdftoppm", "-r 20 -png -singlefile \"" + target + "\" \"" + target + "\"").WaitForExit();
			using (Bitmap page = new Bitmap(target + ".png"))
				for (int y = 0; y < page.Height; y++)
					for (int x = 0; x < page.Width; x++)
						Assert.Equal(page.GetPixel(x, y).R, page.GetPixel(x, y).G);
		}

		[Fact]
		public void AnEngineRunWithoutOutputFailsWithTheMessage()
		{
			new MainApplication();
			string target = Path.Combine(Given.Folder(), "missing.pdf");

			// Assert.Throws needs the exact Exception type, not a subclass.
			Exception error = Assert.Throws<Exception>(() => StartupInitializer.Builder.Converter.Convert("/nonexistent/missing.html", target));

			Assert.Equal(Resources.FailedToGeneratePdfFile, error.Message);
			Assert.False(File.Exists(target));
		}
	}

	public class MainWindowTests
	{
		[Fact]
		public void ConvertsEachListedSourceIntoTheOutputFolder()
		{
			using (Form window = new TestApplication().CreateShownMainForm())
			{
				string folder = Given.Folder();
				Given.Find<TextBox>(window, "outputFolderTextBox").Text = folder;
				Given.Find<Button>(window, "convertButton").PerformClick();
				// With no sources listed, converting writes nothing yet still sets a status text.
				Assert.Empty(Directory.GetFiles(folder));
				Assert.NotEmpty(Given.Find<Label>(window, "statusLabel").Text);

				// The missing middle source checks that one failure neither stops the others nor
				// shifts their statuses.
				foreach (string source in new[] { Given.HtmlFile(folder, "first", "First page"), "/nonexistent/missing.html", Given.HtmlFile(folder, "second", "Second page") })
				{
					Given.Find<TextBox>(window, "sourceTextBox").Text = source;
					Given.Find<Button>(window, "addButton").PerformClick();
				}
				Given.Find<Button>(window, "convertButton").PerformClick();

				Assert.Contains("First page", Given.PdfText(Path.Combine(folder, "first.pdf")));
				Assert.Contains("Second page", Given.PdfText(Path.Combine(folder, "second.pdf")));
				// Column 1 of each row holds that source's status.
				string[] statuses = Given.Find<ListView>(window, "sourceListView").Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToArray();
				Assert.Equal(new[] { "Done", Resources.FailedToGeneratePdfFile, "Done" }, statuses);
			}
		}
	}

	public class SettingsDialogTests
	{
		private static void ClickInSettingsDialog(Form window, string buttonName, Action<PdfSettingsForm> edit)
		{
			// Runs when the settings dialog blocks PerformClick: each tick polls for a visible
			// dialog and stops the timer before editing, so the dialog is handled once.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				PdfSettingsForm dialog = System.Windows.Forms.Application.OpenForms.OfType<PdfSettingsForm>().FirstOrDefault(form => form.Visible);
				if (dialog == null)
					return;
				timer.Stop();
				edit(dialog);
				Given.Find<Button>(dialog, buttonName).PerformClick();
			};
			timer.Start();
			Given.Find<Button>(window, "settingsButton").PerformClick();
			// Reached only after the dialog has closed and PerformClick has returned.
			timer.Dispose();
		}

		[Fact]
		public void ShowsTheStoredValuesAndSavesThemOnOkOnly()
		{
			Settings.Default.Zoom = 1.5f;
			Settings.Default.Grayscale = false;
			Settings.Default.LowQuality = true;
			decimal shownZoom = 0;
			bool shownLowQuality = false;
			using (Form window = new TestApplication().CreateShownMainForm())
			{
				ClickInSettingsDialog(window, "cancelButton", dialog =>
				{
					shownZoom = Given.Find<NumericUpDown>(dialog, "numericUpDownLevel").Value;
					shownLowQuality = Given.Find<CheckBox>(dialog, "checkBox2").Checked;
					Given.Find<CheckBox>(dialog, "checkBox1").Checked = true;
				});
				Assert.Equal(1.5m, shownZoom);
				Assert.True(shownLowQuality);
				Assert.False(Settings.Default.Grayscale);

				ClickInSettingsDialog(window, "okButton", dialog =>
				{
					Given.Find<CheckBox>(dialog, "checkBox1").Checked = true;
					Given.Find<CheckBox>(dialog, "checkBox2").Checked = false;
					Given.Find<TrackBar>(dialog, "trackBarLevel").Value = 3;
					shownZoom = Given.Find<NumericUpDown>(dialog, "numericUpDownLevel").Value;
				});
			}
			// Reload reads the stored values, so the checks prove OK saved them rather than only
			// changing memory.
			Settings.Default.Reload();
			// Moving the track bar to 3 must also set the numeric box to 3.
			Assert.Equal(3m, shownZoom);
			Assert.Equal(3f, Settings.Default.Zoom);
			Assert.True(Settings.Default.Grayscale);
			Assert.False(Settings.Default.LowQuality);
			// Resets the saved settings to their defaults for later tests.
			Settings.Default.Reset();
		}
	}
}
