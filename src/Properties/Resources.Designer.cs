namespace GalroNix.WeHtmlToPDF.Startup.Properties
{
	using Strings;

	[global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new global::System.Resources.ResourceManager(StringTable.GetCachedString14(), typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static global::System.Drawing.Bitmap app => (global::System.Drawing.Bitmap)ResourceManager.GetObject(StringTable.GetCachedString15());

		internal static string FailedToGeneratePdfFile => ResourceManager.GetString(StringTable.GetCachedString16());

		internal static global::System.Drawing.Bitmap logo => (global::System.Drawing.Bitmap)ResourceManager.GetObject(StringTable.GetCachedString17());

		internal static global::System.Drawing.Bitmap Settings_64 => (global::System.Drawing.Bitmap)ResourceManager.GetObject(StringTable.GetCachedString18());
	}
}
