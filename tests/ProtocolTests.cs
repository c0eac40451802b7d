using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZVTMachine;

/// <summary>The Protokolle tab: the three log files, search and print.</summary>
public class ProtocolTests : IDisposable {
	/// <summary>
	/// The form is created here and shown in the constructor, before its settings are filled in.
	/// </summary>
	private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
	private readonly ErweiterungsForm form = new ErweiterungsForm();
	private readonly TextBox protocol;

	public ProtocolTests() {
		Directory.CreateDirectory(this.dir);
		this.form.Show();
		Gui.Pump(() => true);
		// Each name serves as the file name and as part of the text box name. The file's first
		// line carries the name, so a test can tell which file is shown.
		foreach(string name in new[] { "DataTraffic", "EndOfDay", "Bons" }) {
			File.WriteAllText(Path.Combine(this.dir, name), name + " Zeile 1\nZeile 2\nZeile 3\n");
			Gui.Find<TextBox>(this.form, "textBox" + name + "LogFile").Text = Path.Combine(this.dir, name);
		}
		this.protocol = Gui.Find<TextBox>(this.form, "textBoxProtocol");
	}

	public void Dispose() {
		this.form.Dispose();
	}

	[Fact]
	public void TheProtocolButtonsShowTheirLogFilesAndSearchFindsHitAfterHit() {
		Gui.Click(this.form, "buttonEndOfDayProtocol");
		Assert.StartsWith("EndOfDay Zeile 1", this.protocol.Text);
		Gui.Click(this.form, "buttonBonsProtocol");
		Assert.StartsWith("Bons Zeile 1", this.protocol.Text);
		Gui.Click(this.form, "buttonDataTrafficProtocol");
		Assert.StartsWith("DataTraffic Zeile 1", this.protocol.Text);
		Gui.Find<TextBox>(this.form, "textBoxSearchText").Text = "Zeile";
		Gui.Click(this.form, "buttonSearch");
		// Search starts at the beginning, so it finds the "Zeile" in "DataTraffic Zeile 1".
		Assert.Equal(this.protocol.Text.IndexOf("Zeile 1"), this.protocol.SelectionStart);
		Gui.Click(this.form, "buttonSearchFurther");
		Assert.Equal(this.protocol.Text.IndexOf("Zeile 2"), this.protocol.SelectionStart);
		// The selection covers only the search text, "Zeile", which is 5 characters long.
		Assert.Equal(5, this.protocol.SelectionLength);
		// Search starts over from the top, unlike buttonSearchFurther.
		Gui.Click(this.form, "buttonSearch");
		Assert.Equal(this.protocol.Text.IndexOf("Zeile 1"), this.protocol.SelectionStart);
	}

	private static string PdfText(string pdf) {
		// The " -" argument makes pdftotext write the text to standard output.
		Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", pdf + " -") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
		return pdftotext.StandardOutput.ReadToEnd();
	}

	[Fact]
	public void DruckenPrintsTheSelectedTextOnly() {
		string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
		Directory.CreateDirectory(pdfs);
		// The printout is found as the one new file in ~/PDF after the click.
		string[] before = Directory.GetFiles(pdfs);
		Gui.Click(this.form, "buttonBonsProtocol");
		// These 7 characters are exactly "Zeile 2".
		this.protocol.Select(this.protocol.Text.IndexOf("Zeile 2"), 7);
		Gui.Click(this.form, "buttonPrint");
		Gui.Pump(() => Directory.GetFiles(pdfs).Except(before).Any(), 60);
		string pdf = Directory.GetFiles(pdfs).Except(before).Single();
		string text = "";
		// A new PDF may not yet give its text, so extraction is retried for up to 30 seconds.
		Gui.Pump(() => (text = PdfText(pdf)).Contains("Zeile"), 30);
		Assert.Contains("Zeile 2", text);
		Assert.DoesNotContain("Zeile 1", text);
		Assert.DoesNotContain("Zeile 3", text);
	}
}
