/*
 * Dialog base that lays out a header, a content area and an OK/Cancel strip, and binds its
 * controls to a view model through one BindingSource. Setting ViewModel feeds that source,
 * subscribes to change notifications, and then calls OnSetViewModel. If no model is set by load
 * time, a Type left in DataSource is instantiated instead. Each change notification re-reads every
 * binding so the controls follow the model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalroNix.AppFramework;

namespace GalroNix.Windows.Forms.Views
{
	public class FormBase : Form
	{
		protected HeaderPanel headerPanel = new HeaderPanel();
		protected ContentPanel contentPanel = new ContentPanel();
		protected ButtonPanel buttonPanel = new ButtonPanel();
		protected CommandManager commandManager = new CommandManager();
		protected BindingSource viewModelBindingSource = new BindingSource();
		private object viewModel;

		public FormBase()
		{
			this.headerPanel.Dock = DockStyle.Top;
			this.contentPanel.Dock = DockStyle.Fill;
			this.buttonPanel.Dock = DockStyle.Bottom;
			// The Fill panel is added first and the header last, so the header and button strips
			// claim their edges before the content takes the remaining space.
			this.Controls.Add(this.contentPanel);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.headerPanel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((AppSettingsHost)AppContextCommonGeneric<AppContextMarker>.Default).AppIcon;
		}

		public object ViewModel
		{
			get => this.viewModel;
			set
			{
				this.viewModel = value;
				this.viewModelBindingSource.DataSource = value;
				if (value is INotifyPropertyChanged observable)
					observable.PropertyChanged += this.OnViewModelPropertyChanged;
				this.OnSetViewModel();
			}
		}

		// Mono's bindings do not carry a model change to the controls, and a value they push to a control flows back to the model.
		private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// For each binding, writes to the model are switched off while ReadValue copies the
			// model value into the control, and then the old mode is restored. The refresh
			// therefore cannot push a value back into the model.
			foreach (Binding binding in this.viewModelBindingSource.CurrencyManager.Bindings)
			{
				DataSourceUpdateMode updateMode = binding.DataSourceUpdateMode;
				binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
				binding.ReadValue();
				binding.DataSourceUpdateMode = updateMode;
			}
		}

		protected virtual void OnSetViewModel()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			// When DataSource holds a Type and no instance was assigned, one is created with its
			// parameterless constructor. It goes through the ViewModel setter so the subscription
			// and OnSetViewModel still run.
			if (this.viewModel == null && this.viewModelBindingSource.DataSource is Type viewModelType)
				this.ViewModel = Activator.CreateInstance(viewModelType);
			base.OnLoad(e);
		}
	}

	public class HeaderPanel : Panel
	{
		public string Title { get; set; }
		public string Description { get; set; }
		public Image Image { get; set; }

		public HeaderPanel()
		{
			this.BackColor = Color.White;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Title is drawn bold at (12,12) and Description indented at (24,36), and the bold
			// font is disposed after use.
			using (Font titleFont = new Font(this.Font, FontStyle.Bold))
				e.Graphics.DrawString(this.Title, titleFont, Brushes.Black, 12, 12);
			e.Graphics.DrawString(this.Description, this.Font, Brushes.Black, 24, 36);
			if (this.Image != null)
				e.Graphics.DrawImage(this.Image, this.Width - this.Height, 3, this.Height - 6, this.Height - 6);
		}
	}

	public class ContentPanel : Panel
	{
		public void SetAutoScrollEnabled(bool enabled)
		{
			this.AutoScroll = enabled;
		}

		public void SetSmoothScrolling(bool enabled)
		{
			// Smooth scrolling here means double-buffered painting, which reduces flicker while
			// the panel scrolls.
			this.DoubleBuffered = enabled;
		}
	}

	public class ButtonPanel : Panel
	{
		private readonly FlowLayoutPanel buttonsPanel = new FlowLayoutPanel();
		private readonly Label infoLabel = new Label();

		public ButtonPanel()
		{
			// Right-to-left flow puts Cancel, added first, at the far right with OK to its left.
			// The top-right anchor keeps the strip at the right edge when the panel widens.
			this.buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
			this.buttonsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonsPanel.Size = new Size(250, 50);
			this.buttonsPanel.Padding = new Padding(0, 10, 0, 0);
			// Because each button carries a DialogResult, clicking it closes a modally shown form
			// with that result without any click handler.
			this.buttonsPanel.Controls.Add(new Button { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel });
			this.buttonsPanel.Controls.Add(new Button { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK });
			this.infoLabel.AutoSize = true;
			this.Controls.Add(this.buttonsPanel);
			this.Controls.Add(this.infoLabel);
		}

		public Control GetButtonsPanel()
		{
			return this.buttonsPanel;
		}

		public Label GetInfoLabel()
		{
			return this.infoLabel;
		}
	}

	/// <summary>
	/// Marks an ISupportInitialize bracket: Initializing is true between BeginInit and EndInit,
	/// which designer-generated code calls around property setup.
	/// </summary>
	public class CommandManager : Component, ISupportInitialize
	{
		public bool Initializing { get; private set; }

		public void BeginInit()
		{
			this.Initializing = true;
		}

		public void EndInit()
		{
			this.Initializing = false;
		}
	}
}
