/*
 * Converts a source to PDF by running an external process. The constructor fetches a command
 * template and an argument template. Convert fills them with the program directory, the encoded
 * source, a temporary output file and option switches taken from saved settings. It copies the
 * result to the target and, when the license check fails, passes the target to a file-protect
 * step.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using GalroNix.AppFramework;
using GalroNix.WeHtmlToPDF.Startup.Properties;
using Strings;

namespace Converters
{
	public class WkHtmlConverter : PdfConverterBase
	{
		public WkHtmlConverter()
		{
			cachedSilentRunCmd = StringTable.GetCachedString3();
			cachedSilentRunArguments = StringTable.GetCachedString4();
		}

		public override void Convert(string source, string target)
		{
			using (TemporaryFile temp = TemporaryFile.CreateExclusively(StringTable.GetCachedString5()))
			{
				string file = temp.FileName;
				string arguments = StringTable.GetCachedString6();

				if (Settings.Default.Zoom != 1)
					arguments += StringTable.GetCachedString7() + Settings.Default.Zoom.ToString(CultureInfo.InvariantCulture);
				if (Settings.Default.Grayscale)
					arguments += StringTable.GetCachedString8();
				if (Settings.Default.LowQuality)
					arguments += StringTable.GetCachedString9();

				// Double quotes in the source are percent-encoded as %22 before it is formatted
				// into the argument string. A null source stays null.
				string safeSource = source != null ? source.Replace("\"", "%22") : null;

				string process_args = string.Format
					(cachedSilentRunArguments, safeSource, file, arguments);

				String process_cmd = string.Format
					(cachedSilentRunCmd, ProcessLauncher.GetCurrentAssemblyDirectory());

				// Removing any leftover temporary file means the existence check after the run
				// reflects only this run's output.
				FileOperations.SureDeleteFileTry(file);
				Process p = ProcessLauncher.SilentRun(process_cmd, process_args, true);

				// This fails only when the exit code is non-zero and no file was produced. A
				// non-zero exit that still left an output file continues to the copy.
				if (p.ExitCode != 0 && !File.Exists(file))
					throw new Exception(Resources.FailedToGeneratePdfFile);

				File.Copy(file, target, true);

				if (!File.Exists(target))
					throw new Exception(Resources.FailedToGeneratePdfFile);
			}

			if (!((AppSettingsHost)AppContextCommonGeneric<AppContextMarker>.Default).IsLicenseValid() && File.Exists(target))
				ShellExecutor.FileProtect(target, new string[] { StringTable.GetCachedString10() });
		}
	}
}
