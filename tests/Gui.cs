using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives shown forms the way a user does, and starts the serial cable and the terminal stand-in.</summary>
static class Gui {
	public static T Find<T>(Form form, string name) where T : Control {
		return (T)form.Controls.Find(name, true)[0];
	}

	/// <summary>Shows the tab that holds the control, then clicks it.</summary>
	public static void Click(Form form, string name) {
		Control control = Find<Control>(form, name);
		for(Control parent = control.Parent; parent != null; parent = parent.Parent) {
			if(parent is TabPage) {
				((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
			}
		}
		Pump(() => true);
		if(control is RadioButton) {
			((RadioButton)control).PerformClick();
		} else {
			((Button)control).PerformClick();
		}
		Pump(() => true);
	}

	/// <summary>Handles the form's messages until the condition holds.</summary>
	public static void Pump(Func<bool> until, int seconds = 20) {
		DateTime deadline = DateTime.Now.AddSeconds(seconds);
		do {
			Application.DoEvents();
			Thread.Sleep(10);
		} while(!until() && DateTime.Now < deadline);
		Assert.True(until(), "timed out");
	}

	/// <summary>A linked pair of pseudo-terminals in dir, "kasse" for the program and "terminal" for the stand-in.</summary>
	public class Cable : IDisposable {
		private readonly Process socat, terminal;

		public Cable(string dir, bool withTerminal = true) {
			this.socat = Process.Start("socat", "pty,raw,echo=0,link=" + dir + "/terminal pty,raw,echo=0,link=" + dir + "/kasse");
			Pump(() => File.Exists(dir + "/kasse"));
			if(withTerminal) {
				ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZvtTerminal.exe") + " " + dir + "/terminal");
				start.UseShellExecute = false;
				start.RedirectStandardOutput = true;
				this.terminal = Process.Start(start);
				Assert.StartsWith("Terminal bereit", this.terminal.StandardOutput.ReadLine());
			}
		}

		public void Dispose() {
			if(this.terminal != null) {
				this.terminal.Kill();
			}
			this.socat.Kill();
		}
	}
}
