/*
 * Base for a WinForms program: a subclass supplies the main form through CreateMainForm, and Run
 * blocks on that form's message loop until it closes.
 */
using System.Windows.Forms;

namespace GalroNix.AppFramework
{
	public abstract class ApplicationBase
	{
		protected BrowserWindow mainWindow;

		public bool DesignTest { get; private set; }

		protected void SetDesignTest(bool designTest)
		{
			this.DesignTest = designTest;
		}

		protected abstract Form CreateMainForm();

		public void Run(string[] args)
		{
			System.Windows.Forms.Application.Run(this.CreateMainForm());
		}
	}
}
