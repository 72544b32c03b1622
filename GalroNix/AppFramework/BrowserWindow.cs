/*
 * Main window that collects HTML files or web addresses in a list, picks an output folder, and
 * converts each entry in turn with the converter held by StartupInitializer.Builder. Sources come
 * from the text box, the file dialog or SetStartPage. Each source becomes a two-column row whose
 * second column later shows "Done" or the error message. The constructor reads ProductLogo and
 * AppIcon only once, so they must be set before the window is built. InitializeTaskParts and
 * OutputExtension must be set before Convert is clicked.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GalroNix.AppFramework
{
	public interface IWindowHost
	{
		void AddSettingsHandler(EventHandler handler);
	}

	public class BrowserWindow : Form, IWindowHost
	{
		private readonly ListView sourceListView = new ListView();
		private readonly TextBox sourceTextBox = new TextBox();
		private readonly TextBox outputFolderTextBox = new TextBox();
		private readonly Label statusLabel = new Label();
		private readonly Button settingsButton = new Button();

		public BrowserWindow()
		{
			this.sourceListView.Name = "sourceListView";
			this.sourceListView.View = View.Details;
			this.sourceListView.FullRowSelect = true;
			this.sourceListView.Dock = DockStyle.Fill;
			this.sourceListView.Columns.Add("Source", 380);
			this.sourceListView.Columns.Add("Status", 200);
			this.sourceTextBox.Name = "sourceTextBox";
			this.sourceTextBox.Width = 380;
			this.outputFolderTextBox.Name = "outputFolderTextBox";
			this.outputFolderTextBox.Width = 380;
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.AutoSize = true;
			this.statusLabel.Padding = new Padding(0, 6, 0, 0);
			this.settingsButton.Name = "settingsButton";
			this.settingsButton.Text = "Settings…";
			this.settingsButton.AutoSize = true;

			PictureBox logo = new PictureBox();
			logo.Image = AppContextMarker.ProductLogo;
			logo.SizeMode = PictureBoxSizeMode.Zoom;
			logo.Height = 64;
			logo.Dock = DockStyle.Top;

			// WinForms docks the last-added control first, so the logo takes the top edge and the
			// rows stack at the bottom with the Convert row lowest. The list, added first, fills
			// the space that is left.
			this.Controls.Add(this.sourceListView);
			this.Controls.Add(CreateRow(this.sourceTextBox, CreateButton("addButton", "Add", this.OnAddClick), CreateButton("addFilesButton", "Add Files…", this.OnAddFilesClick)));
			this.Controls.Add(CreateRow(new Label { Text = "Output folder:", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, this.outputFolderTextBox, CreateButton("browseButton", "Browse…", this.OnBrowseClick)));
			this.Controls.Add(CreateRow(CreateButton("convertButton", "Convert", this.OnConvertClick), this.settingsButton, this.statusLabel));
			this.Controls.Add(logo);
			this.ClientSize = new System.Drawing.Size(640, 420);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Icon = ((AppSettingsHost)AppContextCommonGeneric<AppContextMarker>.Default).AppIcon;
		}

		public bool IsMainWindow { get; set; }

		public Form GetHost()
		{
			return this;
		}

		public void AddSettingsHandler(EventHandler handler)
		{
			this.settingsButton.Click += handler;
		}

		public void SetStartPage(string[] sources, string outputFolder, string title)
		{
			this.sourceListView.Items.Clear();
			// A null array counts as empty, and the list is cleared first, so repeated calls
			// replace the entries rather than add to them.
			foreach (string source in sources ?? new string[0])
				this.AddSource(source);
			// A null folder falls back to My Documents, and a null title falls back to the
			// application's product name.
			this.outputFolderTextBox.Text = outputFolder ?? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
			this.Text = title ?? System.Windows.Forms.Application.ProductName;
		}

		private static FlowLayoutPanel CreateRow(params Control[] controls)
		{
			FlowLayoutPanel row = new FlowLayoutPanel();
			row.AutoSize = true;
			row.Dock = DockStyle.Bottom;
			row.Controls.AddRange(controls);
			return row;
		}

		private static Button CreateButton(string name, string text, EventHandler click)
		{
			Button button = new Button();
			button.Name = name;
			button.Text = text;
			button.AutoSize = true;
			button.Click += click;
			return button;
		}

		private void AddSource(string source)
		{
			this.sourceListView.Items.Add(new ListViewItem(new[] { source, string.Empty }));
		}

		private void OnAddClick(object sender, EventArgs e)
		{
			// Input that is empty or only whitespace is ignored; otherwise the trimmed text is
			// added and the box is emptied for the next entry.
			string source = this.sourceTextBox.Text.Trim();
			if (source.Length == 0)
				return;
			this.AddSource(source);
			this.sourceTextBox.Clear();
		}

		private void OnAddFilesClick(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Multiselect = true;
				dialog.Filter = "HTML files (*.htm;*.html)|*.htm;*.html";
				if (dialog.ShowDialog(this) == DialogResult.OK)
					foreach (string fileName in dialog.FileNames)
						this.AddSource(fileName);
			}
		}

		private void OnBrowseClick(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.SelectedPath = this.outputFolderTextBox.Text;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					this.outputFolderTextBox.Text = dialog.SelectedPath;
			}
		}

		private void OnConvertClick(object sender, EventArgs e)
		{
			// With nothing queued, only the status message changes and no conversion starts.
			if (this.sourceListView.Items.Count == 0)
			{
				this.statusLabel.Text = "Add an HTML file or a web address first.";
				return;
			}
			this.UseWaitCursor = true;
			foreach (ListViewItem item in this.sourceListView.Items)
			{
				try
				{
					string name = Path.GetFileNameWithoutExtension(item.Text.TrimEnd('/'));
					// Conversion runs on the UI thread and blocks the window until every entry is
					// done. The target is the output folder joined with the name plus
					// OutputExtension.
					StartupInitializer.Builder.Converter.Convert(item.Text, Path.Combine(this.outputFolderTextBox.Text, name + AppContextMarker.OutputExtension));
					item.SubItems[1].Text = "Done";
				}
				catch (Exception ex)
				{
					// A failing entry shows its exception message in its status cell, and the loop
					// moves on to the next entry.
					item.SubItems[1].Text = ex.Message;
				}
				// Repaints the list at once, because the busy UI thread would otherwise show the
				// statuses only after the loop ends.
				this.sourceListView.Update();
			}
			this.UseWaitCursor = false;
			this.statusLabel.Text = "Finished.";
		}
	}
}
