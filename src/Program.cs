/*
 * Starts the Windows Forms app and runs frmDownloadInstall as its main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Neutron.Desktop.Instalar
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			// This must run before any window is created, so it stays ahead of Application.Run.
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frmDownloadInstall());
		}
	}
}
