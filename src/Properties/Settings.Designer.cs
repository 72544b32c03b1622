namespace GalroNix.WeHtmlToPDF.Startup.Properties
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default => defaultInstance;

		[global::System.Configuration.UserScopedSetting]
		[global::System.Configuration.DefaultSettingValue("1")]
		public float Zoom
		{
			get => (float)this["Zoom"];
			set => this["Zoom"] = value;
		}

		[global::System.Configuration.UserScopedSetting]
		[global::System.Configuration.DefaultSettingValue("False")]
		public bool LowQuality
		{
			get => (bool)this["LowQuality"];
			set => this["LowQuality"] = value;
		}

		[global::System.Configuration.UserScopedSetting]
		[global::System.Configuration.DefaultSettingValue("False")]
		public bool Grayscale
		{
			get => (bool)this["Grayscale"];
			set => this["Grayscale"] = value;
		}
	}
}
