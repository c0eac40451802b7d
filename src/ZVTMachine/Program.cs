/*
 * Runs ErweiterungsForm as a modal dialog and disposes it once it closes.
 */
using System;
using System.Windows.Forms;

namespace ZVTMachine {
	static class Program {
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			using(ErweiterungsForm form = new ErweiterungsForm()) {
				form.ShowDialog();
			}
		}
	}
}
