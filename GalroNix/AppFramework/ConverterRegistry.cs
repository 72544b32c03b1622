/*
 * Connects the main window to a converter: ConverterRegistry.Default holds a list, and
 * InitializeTaskParts copies its first entry into StartupInitializer.Builder.Converter. If the
 * list is still empty at that point, indexing it throws ArgumentOutOfRangeException.
 */
using System.Collections.Generic;
using GalroNix.Framework;

namespace GalroNix.AppFramework
{
	public interface IConverter
	{
		void Convert(string source, string target);
	}

	public abstract class PdfConverterBase : IConverter
	{
		protected string cachedSilentRunCmd;
		protected string cachedSilentRunArguments;

		public abstract void Convert(string source, string target);
	}

	public class ConverterRegistry
	{
		public List<IConverter> Converters { get; } = new List<IConverter>();
	}

	public class StartupInitializer
	{
		public static StartupInitializer Builder { get; } = new StartupInitializer();

		public IConverter Converter { get; private set; }

		public void InitializeTaskParts()
		{
			this.Converter = DefaultObject<ConverterRegistry>.Default.Converters[0];
		}
	}
}
