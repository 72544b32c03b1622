namespace GalroNix.WeHtmlToPDF.Startup.Properties
{
	using Strings;

	[global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	internal class StartupResources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new global::System.Resources.ResourceManager(StringTable.GetCachedString0(), typeof(StartupResources).Assembly);
				return resourceMan;
			}
		}

		internal static string CriticalError => ResourceManager.GetString(StringTable.GetCachedString1());

		internal static string CriticalErrorMessage => ResourceManager.GetString(StringTable.GetCachedString2());
	}
}
