/*
 * Lets the user edit the PDF zoom, grayscale and low-quality options in a dialog. When the view
 * model is attached, it is filled from the stored application settings. The controls then edit it
 * through a binding source. When the dialog closes with OK, the values are copied back and saved;
 * any other close discards the edits.
 */
namespace PdfSettingsForms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using PdfSettingsModels;
    using Strings;
    using GalroNix.WeHtmlToPDF.Startup;
    using GalroNix.WeHtmlToPDF.Startup.Properties;
    using GalroNix.Windows.Forms.Views;

    public class PdfSettingsForm : FormBase
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox settingsGroupBox;
        private NumericUpDown zoomNumericUpDown;
        private TrackBar zoomTrackBar;
        private Label zoomLabel;
        private CheckBox lowQualityCheckBox;
        private CheckBox grayscaleCheckBox;
        private Label lowQualityHintLabel;
        private Label grayscaleHintLabel;

        public PdfSettingsForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns null if the base form holds a view model of another type.
        /// </summary>
        public new PdfSettingsViewModel ViewModel
        {
            get => 
                base.ViewModel as PdfSettingsViewModel;
            set => 
                base.ViewModel = value;
        }

        protected override void OnSetViewModel()
        {
            base.OnSetViewModel();
            // Runs after the base call, so the view model is already attached when the stored
            // values are copied in.
            this.ViewModel.Zoom = Settings.Default.Zoom;
            this.ViewModel.LowQuality = Settings.Default.LowQuality;
            this.ViewModel.Grayscale = Settings.Default.Grayscale;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (base.DialogResult == DialogResult.OK)
            {
                Settings.Default.Zoom = this.ViewModel.Zoom;
                Settings.Default.LowQuality = this.ViewModel.LowQuality;
                Settings.Default.Grayscale = this.ViewModel.Grayscale;
                Settings.Default.Save();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The spinner and the track bar bind to the same view model property, so both edit one
        /// zoom value; the spinner steps by 0.5 with two decimals, up to 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.settingsGroupBox = new GroupBox();
            this.lowQualityCheckBox = new CheckBox();
            this.grayscaleCheckBox = new CheckBox();
            this.zoomNumericUpDown = new NumericUpDown();
            this.zoomTrackBar = new TrackBar();
            this.zoomLabel = new Label();
            this.grayscaleHintLabel = new Label();
            this.lowQualityHintLabel = new Label();
            this.contentPanel.SuspendLayout();
            this.buttonPanel.GetButtonsPanel().SuspendLayout();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.commandManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.viewModelBindingSource).BeginInit();
            this.settingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.zoomNumericUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.zoomTrackBar).BeginInit();
            this.SuspendLayout();
            this.headerPanel.Description = StringTable.GetCachedString24();
            this.headerPanel.Image = Resources.Settings_64;
            this.headerPanel.Size = new Size(504, 70);
            this.headerPanel.Title = StringTable.GetCachedString25();
            this.contentPanel.Controls.Add(this.settingsGroupBox);
            this.contentPanel.SetAutoScrollEnabled(true);
            this.contentPanel.SetSmoothScrolling(true);
            this.contentPanel.Padding = new Padding(10);
            this.contentPanel.Size = new Size(504, 210);
            this.buttonPanel.GetInfoLabel().Location = new Point(3, 14);
            this.buttonPanel.Location = new Point(0, 280);
            this.buttonPanel.GetButtonsPanel().Location = new Point(251, 0);
            this.buttonPanel.Size = new Size(504, 53);
            this.viewModelBindingSource.DataSource = typeof(PdfSettingsViewModel);
            this.settingsGroupBox.BackColor = Color.Transparent;
            this.settingsGroupBox.Controls.Add(this.lowQualityHintLabel);
            this.settingsGroupBox.Controls.Add(this.grayscaleHintLabel);
            this.settingsGroupBox.Controls.Add(this.lowQualityCheckBox);
            this.settingsGroupBox.Controls.Add(this.grayscaleCheckBox);
            this.settingsGroupBox.Controls.Add(this.zoomNumericUpDown);
            this.settingsGroupBox.Controls.Add(this.zoomTrackBar);
            this.settingsGroupBox.Controls.Add(this.zoomLabel);
            this.settingsGroupBox.Dock = DockStyle.Top;
            this.settingsGroupBox.Location = new Point(10, 10);
            this.settingsGroupBox.Name = StringTable.GetCachedString26();
            this.settingsGroupBox.Padding = new Padding(10);
            this.settingsGroupBox.Size = new Size(484, 165);
            this.settingsGroupBox.TabIndex = 51;
            this.settingsGroupBox.TabStop = false;
            this.settingsGroupBox.Text = StringTable.GetCachedString27();
            this.lowQualityCheckBox.AutoSize = true;
            this.lowQualityCheckBox.DataBindings.Add(new Binding(StringTable.GetCachedString28(), this.viewModelBindingSource, StringTable.GetCachedString29(), true, DataSourceUpdateMode.OnPropertyChanged));
            this.lowQualityCheckBox.Font = new Font(StringTable.GetCachedString30(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lowQualityCheckBox.Location = new Point(51, 132);
            this.lowQualityCheckBox.Name = StringTable.GetCachedString31();
            this.lowQualityCheckBox.Size = new Size(95, 20);
            this.lowQualityCheckBox.TabIndex = 4;
            this.lowQualityCheckBox.Text = StringTable.GetCachedString32();
            this.lowQualityCheckBox.UseVisualStyleBackColor = true;
            this.grayscaleCheckBox.AutoSize = true;
            this.grayscaleCheckBox.DataBindings.Add(new Binding(StringTable.GetCachedString28(), this.viewModelBindingSource, StringTable.GetCachedString33(), true, DataSourceUpdateMode.OnPropertyChanged));
            this.grayscaleCheckBox.Font = new Font(StringTable.GetCachedString30(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.grayscaleCheckBox.Location = new Point(51, 93);
            this.grayscaleCheckBox.Name = StringTable.GetCachedString34();
            this.grayscaleCheckBox.Size = new Size(89, 20);
            this.grayscaleCheckBox.TabIndex = 3;
            this.grayscaleCheckBox.Text = StringTable.GetCachedString33();
            this.grayscaleCheckBox.UseVisualStyleBackColor = true;
            this.zoomNumericUpDown.DataBindings.Add(new Binding(StringTable.GetCachedString35(), this.viewModelBindingSource, StringTable.GetCachedString36(), true, DataSourceUpdateMode.OnPropertyChanged));
            this.zoomNumericUpDown.DecimalPlaces = 2;
            this.zoomNumericUpDown.Font = new Font(StringTable.GetCachedString30(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zoomNumericUpDown.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.zoomNumericUpDown.Location = new Point(115, 42);
            this.zoomNumericUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.zoomNumericUpDown.Name = StringTable.GetCachedString37();
            this.zoomNumericUpDown.Size = new Size(79, 26);
            this.zoomNumericUpDown.TabIndex = 2;
            this.zoomNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.zoomTrackBar.BackColor = Color.White;
            this.zoomTrackBar.DataBindings.Add(new Binding(StringTable.GetCachedString35(), this.viewModelBindingSource, StringTable.GetCachedString36(), true, DataSourceUpdateMode.OnPropertyChanged));
            this.zoomTrackBar.Location = new Point(209, 42);
            this.zoomTrackBar.Name = StringTable.GetCachedString38();
            this.zoomTrackBar.Size = new Size(250, 45);
            this.zoomTrackBar.TabIndex = 1;
            this.zoomTrackBar.Value = 1;
            this.zoomLabel.AutoSize = true;
            this.zoomLabel.Font = new Font(StringTable.GetCachedString30(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zoomLabel.Location = new Point(48, 49);
            this.zoomLabel.Name = StringTable.GetCachedString39();
            this.zoomLabel.Size = new Size(46, 16);
            this.zoomLabel.TabIndex = 0;
            this.zoomLabel.Text = StringTable.GetCachedString40();
            this.grayscaleHintLabel.AutoSize = true;
            this.grayscaleHintLabel.ForeColor = Color.Gray;
            this.grayscaleHintLabel.Location = new Point(182, 96);
            this.grayscaleHintLabel.Name = StringTable.GetCachedString41();
            this.grayscaleHintLabel.Size = new Size(170, 13);
            this.grayscaleHintLabel.TabIndex = 5;
            this.grayscaleHintLabel.Text = StringTable.GetCachedString42();
            this.lowQualityHintLabel.AutoSize = true;
            this.lowQualityHintLabel.ForeColor = Color.Gray;
            this.lowQualityHintLabel.Location = new Point(182, 135);
            this.lowQualityHintLabel.Name = StringTable.GetCachedString43();
            this.lowQualityHintLabel.Size = new Size(227, 13);
            this.lowQualityHintLabel.TabIndex = 6;
            this.lowQualityHintLabel.Text = StringTable.GetCachedString44();
            this.AcceptButton = null;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(504, 333);
            this.MaximizeBox = false;
            this.Name = StringTable.GetCachedString45();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringTable.GetCachedString46();
            this.contentPanel.ResumeLayout(false);
            this.buttonPanel.GetButtonsPanel().ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.commandManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.viewModelBindingSource).EndInit();
            this.settingsGroupBox.ResumeLayout(false);
            this.settingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.zoomNumericUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.zoomTrackBar).EndInit();
            this.ResumeLayout(false);
        }
    }
}
