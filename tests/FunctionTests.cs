/*
 * Drives ErweiterungsForm the way a user does, through the Gui helpers. Open fills in the settings
 * with log files in a fresh temporary folder and saves them with OK. Run picks a function, clears
 * the output and clicks OK, then waits for the expected text. Cable links the form's port "kasse"
 * to ZvtTerminal on "terminal", so the form's commands get the answers coded in ZvtTerminal.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zvt;
using ZVTMachine;

/// <summary>The Funktionen and Einstellungen tabs, against the terminal stand-in on a pseudo-terminal pair.</summary>
public class FunctionTests : IDisposable {
	/// <summary>
	/// A fresh GUID per test instance keeps each test's log files apart from every other test's.
	/// </summary>
	private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
	private ErweiterungsForm form;

	public FunctionTests() {
		Directory.CreateDirectory(this.dir);
	}

	public void Dispose() {
		// The field holds whichever form was created last, because the settings test replaces it.
		if(this.form != null) {
			this.form.Dispose();
		}
	}

	private string Log(string name) {
		return File.ReadAllText(Path.Combine(this.dir, name));
	}

	/// <summary>Shows the dialog and saves its settings with OK.</summary>
	private void Open(string port, bool ecrPrints = true) {
		this.form = new ErweiterungsForm();
		this.form.Show();
		// The condition holds at once, so this handles the pending messages in a single pass.
		Gui.Pump(() => true);
		Gui.Find<ComboBox>(this.form, "comboBoxPort").Text = port;
		Gui.Find<TextBox>(this.form, "textBoxDataTrafficLogFile").Text = Path.Combine(this.dir, "daten.log");
		Gui.Find<TextBox>(this.form, "textBoxEndOfDayLogFile").Text = Path.Combine(this.dir, "kassenschnitt.log");
		Gui.Find<TextBox>(this.form, "textBoxBonsLogFile").Text = Path.Combine(this.dir, "bons.log");
		// Checked means the terminal sends its receipt lines to the form, as the Diagnostik test
		// expects.
		Gui.Find<CheckBox>(this.form, "checkBox1").Checked = ecrPrints;
		Gui.Click(this.form, "buttonEinstellungenOK");
	}

	/// <summary>Starts the function with OK and waits until it has shown the expected text and OK is enabled again.</summary>
	private string Run(string radioButton, string expected) {
		TextBox text = Gui.Find<TextBox>(this.form, "textBoxFunctions");
		Button ok = Gui.Find<Button>(this.form, "buttonFunktionenOK");
		Gui.Click(this.form, radioButton);
		// Clearing first lets the wait below see only this run's output. Without it, the text from
		// an earlier Kassenschnitt would still be there.
		text.Text = "";
		Gui.Click(this.form, "buttonFunktionenOK");
		// Both conditions must hold: the text alone can show up before OK is enabled again. Pump
		// fails after 20 seconds.
		Gui.Pump(() => ok.Enabled && text.Text.Contains(expected));
		return text.Text;
	}

	[Fact]
	public void SettingsSavedWithOkComeBackIntoANewForm() {
		this.Open("/dev/ttyZVT", false);
		Gui.Find<TextBox>(this.form, "textBoxSumFile").Text = "/tmp/summe";
		// The sum file was changed after Open's click, so it needs another OK to be saved.
		Gui.Click(this.form, "buttonEinstellungenOK");
		// The new form can only get these values from the saved settings, not from the old form's
		// controls.
		this.form.Dispose();
		this.form = new ErweiterungsForm();
		this.form.Show();
		Gui.Pump(() => true);
		Assert.Equal("/dev/ttyZVT", Gui.Find<ComboBox>(this.form, "comboBoxPort").Text);
		Assert.Equal("/tmp/summe", Gui.Find<TextBox>(this.form, "textBoxSumFile").Text);
		Assert.Equal(Path.Combine(this.dir, "daten.log"), Gui.Find<TextBox>(this.form, "textBoxDataTrafficLogFile").Text);
		Assert.Equal(Path.Combine(this.dir, "kassenschnitt.log"), Gui.Find<TextBox>(this.form, "textBoxEndOfDayLogFile").Text);
		Assert.Equal(Path.Combine(this.dir, "bons.log"), Gui.Find<TextBox>(this.form, "textBoxBonsLogFile").Text);
		Assert.False(Gui.Find<CheckBox>(this.form, "checkBox1").Checked);
	}

	[Fact]
	public void KassenschnittTwiceGivesTwoReportsWithRisingNumbers() {
		using(new Gui.Cable(this.dir)) {
			this.Open(Path.Combine(this.dir, "kasse"));
			// ZvtTerminal counts its reports up from 1 for each Kassenschnitt it receives while it
			// runs.
			Assert.Contains("Bericht Nr. 1", this.Run("radioButton2", "Kassenschnitt beendet"));
			string second = this.Run("radioButton2", "Kassenschnitt beendet");
			Assert.Contains("Bericht Nr. 2", second);
			Assert.DoesNotContain("Bericht Nr. 1", second);
			string log = this.Log("kassenschnitt.log");
			// The range check needs report 1 to be present and placed before report 2, so the
			// second run adds to the log instead of replacing it.
			Assert.InRange(log.IndexOf("Bericht Nr. 1"), 0, log.IndexOf("Bericht Nr. 2"));
			// ZvtLink logs every frame as "time direction: hex". 06 50 03 00 00 00 is EndOfDay's
			// command, and 06 0F 00 is the completion.
			Assert.Contains("gesendet: 06 50 03 00 00 00", this.Log("daten.log"));
			Assert.Contains("empfangen: 06 0F 00", this.Log("daten.log"));
		}
	}

	[Fact]
	public void DiagnostikShowsTheTerminalsLinesOnlyWhenTheCashRegisterPrints() {
		using(new Gui.Cable(this.dir)) {
			this.Open(Path.Combine(this.dir, "kasse"));
			Assert.Contains("DIAGNOSE", this.Run("radioButton1", "Diagnose beendet"));
			// After saving this, ZvtTerminal writes the receipt to its own output. The form then
			// sees only the intermediate status.
			Gui.Find<CheckBox>(this.form, "checkBox1").Checked = false;
			Gui.Click(this.form, "buttonEinstellungenOK");
			string shown = this.Run("radioButton1", "Diagnose beendet");
			Assert.Contains("Zwischenstatus", shown);
			Assert.DoesNotContain("DIAGNOSE", shown);
		}
	}

	[Fact]
	public void BondruckwiederholungAbortsBeforeAnyReceiptThenRepeatsTheLast() {
		using(new Gui.Cable(this.dir)) {
			this.Open(Path.Combine(this.dir, "kasse"));
			// Before any receipt, ZvtTerminal has no lastReceipt, so 06 20 falls to its default
			// and aborts with error code FF.
			this.Run("radioButton3", "Bondruckwiederholung abgebrochen, Fehlercode");
			this.Run("radioButton2", "Kassenschnitt beendet");
			// The repeat sends the Kassenschnitt's saved lines once more.
			Assert.Contains("Bericht Nr. 1", this.Run("radioButton3", "Bondruckwiederholung beendet"));
			Assert.Contains("Bericht Nr. 1", this.Log("bons.log"));
		}
	}

	[Fact]
	public void AbbrechenAbortsAFunctionAndEnablesOkAgain() {
		// No terminal answers on this cable, so the function waits until Abbrechen.
		using(new Gui.Cable(this.dir, false)) {
			this.Open(Path.Combine(this.dir, "kasse"));
			Button ok = Gui.Find<Button>(this.form, "buttonFunktionenOK");
			Gui.Click(this.form, "radioButton1");
			Gui.Click(this.form, "buttonFunktionenOK");
			Gui.Pump(() => !ok.Enabled);
			Gui.Click(this.form, "buttonFunktionenCancel");
			// Three seconds is less than ZvtLink's default Timeout of 5000 ms.
			Gui.Pump(() => ok.Enabled, 3);
			Assert.DoesNotContain("Fehler", Gui.Find<TextBox>(this.form, "textBoxFunctions").Text);
		}
	}

	[Fact]
	public void APortThatCannotBeOpenedShowsAnError() {
		// No file exists at this path, so the port cannot be opened.
		this.Open(Path.Combine(this.dir, "fehlt"));
		this.Run("radioButton2", "Fehler:");
		Assert.Contains("Fehler:", this.Log("kassenschnitt.log"));
	}

	[Fact]
	public void TheFrameCrcHasTheCheckValueAndAFrameHoldingDleGoesThrough() {
		// 0x2189 is the known check value of this CRC for "123456789".
		Assert.Equal(0x2189, ZvtLink.Crc(Encoding.ASCII.GetBytes("123456789")));
		using(new Gui.Cable(this.dir, false))
		using(SerialPort kasse = new SerialPort(Path.Combine(this.dir, "kasse")))
		using(SerialPort terminal = new SerialPort(Path.Combine(this.dir, "terminal"))) {
			kasse.Open();
			terminal.Open();
			// The two DLE bytes make Send double each one and Receive undo that.
			byte[] apdu = { 0x06, 0xD1, 0x03, 0x00, 0x10, 0x10 };
			// Send blocks until the ACK that Receive sends from the other end, so it runs on its
			// own thread.
			Thread sender = new Thread(() => new ZvtLink(kasse.BaseStream, null).Send(apdu));
			sender.Start();
			Assert.Equal(apdu, new ZvtLink(terminal.BaseStream, null).Receive());
			sender.Join();
		}
	}
}
