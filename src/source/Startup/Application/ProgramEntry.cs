/*
 * Main hands the process arguments to a new MainApplication. If anything escapes it, Main shows
 * the error in a message box instead of letting the process end on an unhandled exception. The
 * message text comes from localized resources, with a fallback built from table strings when that
 * lookup fails.
 */
using System;
using System.Windows.Forms;
using GalroNix.WeHtmlToPDF.Startup.Properties;
using Application;
using Strings;

namespace Startup2
{
	static class ProgramEntry
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread, so the attribute must
		/// stay on the entry point.
		/// </summary>
		[STAThread]
		static void Main(string[] processArgs)
		{
			try
			{
				Run(processArgs);
			}
			catch (Exception ex)
			{
				string message;
				string title;

				try
				{
					GetFactoryExceptionLocalizedStrings(ex, out message, out title);
				}
				catch (Exception exUnknown)
				{
					// This runs only when the resource lookup throws. The first and second
					// exception messages are joined and passed as the format argument.
					message = StringTable.GetCachedString11();
					message = String.Format(message, ex.Message + StringTable.GetCachedString12() + exUnknown.Message);
					title = StringTable.GetCachedString13();
				}

				MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		static void Run(string[] processArgs)
		{
			var p = new MainApplication();
			p.Run(processArgs);
		}

		static void GetFactoryExceptionLocalizedStrings(Exception ex, out string message, out string title)
		{
			message = string.Format(StartupResources.CriticalErrorMessage, ex.Message);
			title = StartupResources.CriticalError;
		}

	}
}

namespace Options
{
	#region Settings

	public class PdfOptions
	{
		public bool Grayscale = false;
		public bool LowQuality = false;
		public bool Verbose = false;
		public string Header = null;
		public float Zoom = 1;
	}

	#endregion
}
