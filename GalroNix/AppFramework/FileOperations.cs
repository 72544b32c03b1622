/*
 * Helpers used around conversion. TemporaryFile reserves an empty, uniquely named file in the temp
 * folder and deletes it on Dispose. ProcessLauncher starts a windowless child process.
 * ShellExecutor.FileProtect uses iTextSharp to stamp text lines onto every page of a PDF,
 * overwriting the file in place.
 */
using System;
using System.Diagnostics;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace GalroNix.AppFramework
{
	public sealed class TemporaryFile : IDisposable
	{
		private TemporaryFile(string fileName)
		{
			this.FileName = fileName;
		}

		public string FileName { get; }

		public static TemporaryFile CreateExclusively(string extension)
		{
			string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
			// FileMode.CreateNew throws if the name already exists, so the file is reserved on
			// disk before its name is handed out. The stream closes at once, leaving an empty
			// file.
			new FileStream(fileName, FileMode.CreateNew).Dispose();
			return new TemporaryFile(fileName);
		}

		public void Dispose()
		{
			FileOperations.SureDeleteFileTry(this.FileName);
		}
	}

	public static class FileOperations
	{
		/// <summary>
		/// I/O and permission errors are swallowed so that Dispose does not throw on them. Other
		/// exceptions, such as one for a null path, still propagate.
		/// </summary>
		public static void SureDeleteFileTry(string fileName)
		{
			try
			{
				File.Delete(fileName);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}
	}

	public static class ProcessLauncher
	{
		public static string GetCurrentAssemblyDirectory()
		{
			return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
		}

		public static Process SilentRun(string cmd, string arguments, bool wait)
		{
			// UseShellExecute set to false together with CreateNoWindow hides any console window.
			// When wait is false, the caller receives a process that is still running.
			ProcessStartInfo info = new ProcessStartInfo(cmd.Replace('\\', Path.DirectorySeparatorChar), arguments);
			info.UseShellExecute = false;
			info.CreateNoWindow = true;
			Process process = Process.Start(info);
			if (wait)
				process.WaitForExit();
			return process;
		}
	}

	public static class ShellExecutor
	{
		public static void FileProtect(string fileName, string[] lines)
		{
			// The whole file is read into memory first, because the same path is then truncated
			// and rewritten with FileMode.Create.
			PdfReader reader = new PdfReader(File.ReadAllBytes(fileName));
			BaseFont font = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.WINANSI, BaseFont.NOT_EMBEDDED);
			using (FileStream output = new FileStream(fileName, FileMode.Create))
			{
				PdfStamper stamper = new PdfStamper(reader, output);
				for (int page = 1; page <= reader.NumberOfPages; page++)
				{
					PdfContentByte content = stamper.GetOverContent(page);
					float middle = reader.GetPageSize(page).Width / 2;
					content.BeginText();
					content.SetFontAndSize(font, 12);
					for (int i = 0; i < lines.Length; i++)
						content.ShowTextAligned(Element.ALIGN_CENTER, lines[i], middle, 20 + 14 * (lines.Length - 1 - i), 0);
					content.EndText();
				}
				stamper.Close();
			}
			reader.Close();
		}
	}
}
