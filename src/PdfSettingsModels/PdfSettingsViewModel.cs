/*
 * Holds the three PDF options as properties. Each setter hands its name and backing field to the
 * base SetPropertyValue. The names match the ones the form's bindings use, which ties each
 * property to its controls.
 */
namespace PdfSettingsModels
{
    using Strings;
    using GalroNix;
    using GalroNix.Framework.ComponentModel;

    public class PdfSettingsViewModel : ObservableModelBase
    {
        private bool grayscale;
        private bool lowQuality;
        /// <summary>
        /// Stays 0 until the form loads the stored zoom into it.
        /// </summary>
        private float zoom;

        public float Zoom
        {
            get => 
                this.zoom;
            set => 
                base.SetPropertyValue<float>(StringTable.GetCachedString36(), ref this.zoom, value);
        }

        public bool Grayscale
        {
            get => 
                this.grayscale;
            set => 
                base.SetPropertyValue<bool>(StringTable.GetCachedString33(), ref this.grayscale, value);
        }

        public bool LowQuality
        {
            get => 
                this.lowQuality;
            set => 
                base.SetPropertyValue<bool>(StringTable.GetCachedString29(), ref this.lowQuality, value);
        }
    }
}
