using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Zvt;
using Generic;

namespace ZVTMachine {
    public partial class ErweiterungsForm : Form {
		private const string Section = "Einstellungen";

		/// <summary>The settings file, next to the program.</summary>
		private static readonly string IniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZVTMachine.ini");

		private void OnShown() {
			this.comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
			IniFile ini = new IniFile(IniPath);
			this.comboBoxPort.Text = ini.Read(Section, "Port", this.comboBoxPort.Text);
			this.textBoxSumFile.Text = ini.Read(Section, "SumFile", this.textBoxSumFile.Text);
			this.textBoxDataTrafficLogFile.Text = ini.Read(Section, "DataTrafficLogFile", this.textBoxDataTrafficLogFile.Text);
			this.textBoxEndOfDayLogFile.Text = ini.Read(Section, "EndOfDayLogFile", this.textBoxEndOfDayLogFile.Text);
			this.textBoxBonsLogFile.Text = ini.Read(Section, "BonsLogFile", this.textBoxBonsLogFile.Text);
			this.checkBox1.Checked = ini.Read(Section, "PrintOnCashRegister", this.checkBox1.Checked.ToString()) == bool.TrueString;
		}

		private void SaveIniFile() {
			IniFile ini = new IniFile(IniPath);
			ini.Write(Section, "Port", this.comboBoxPort.Text);
			ini.Write(Section, "SumFile", this.textBoxSumFile.Text);
			ini.Write(Section, "DataTrafficLogFile", this.textBoxDataTrafficLogFile.Text);
			ini.Write(Section, "EndOfDayLogFile", this.textBoxEndOfDayLogFile.Text);
			ini.Write(Section, "BonsLogFile", this.textBoxBonsLogFile.Text);
			ini.Write(Section, "PrintOnCashRegister", this.checkBox1.Checked.ToString());
		}

		private void LoadProtocol(string filePath) {
			this.textBoxProtocol.Text = File.ReadAllText(filePath);
			this.searchPos = 0;
		}

		private void DiagnosticsProcess() {
			this.RunFunction(terminal => terminal.Diagnosis(), null);
		}

		private void EndOfDayProcess() {
			this.RunFunction(terminal => terminal.EndOfDay(), "EndOfDayLogFile");
		}

		private void RepeatReceiptProcess() {
			this.RunFunction(terminal => terminal.RepeatReceipt(), "BonsLogFile");
		}

		/// <summary>
		/// Registers at the terminal on the saved port, then runs the function; what happens shows in
		/// textBoxFunctions and, where logKey names a log file, is appended to it.
		/// </summary>
		private void RunFunction(Func<PaymentTerminal, bool> function, string logKey) {
			this.SetButtonEnabled(this.buttonFunktionenOK, false);
			try {
				this.SetTextBoxText(null);
				IniFile ini = new IniFile(IniPath);
				string dataTrafficLog = ini.Read(Section, "DataTrafficLogFile", "");
				StringBuilder shown = new StringBuilder();
				Action<string> show = line => {
					shown.AppendLine(line);
					this.SetTextBoxText(line + Environment.NewLine);
				};
				try {
					string port = ini.Read(Section, "Port", "");
					if(port == "") {
						throw new IOException("Kein Port eingestellt");
					}
					using(SerialPort serialPort = new SerialPort(port, 9600, Parity.None, 8, StopBits.Two)) {
						serialPort.ReadTimeout = 100;
						serialPort.Open();
						ZvtLink link = new ZvtLink(serialPort.BaseStream, line => AppendLog(dataTrafficLog, line + Environment.NewLine));
						PaymentTerminal terminal = new PaymentTerminal(link, show);
						if(terminal.Register(ini.Read(Section, "PrintOnCashRegister", bool.TrueString) == bool.TrueString)) {
							function(terminal);
						}
					}
				} catch(Exception e) when (!(e is ThreadAbortException)) {
					show("Fehler: " + e.Message);
				}
				if(logKey != null) {
					AppendLog(ini.Read(Section, logKey, ""), shown.ToString());
				}
			} catch(Exception e) when (!(e is ThreadAbortException)) {
				this.SetTextBoxText("Fehler: " + e.Message + Environment.NewLine);
			} finally {
				this.SetButtonEnabled(this.buttonFunktionenOK, true);
			}
		}

		/// <summary>Appends to the log file; a log whose field is empty is not written.</summary>
		private static void AppendLog(string filePath, string text) {
			if(!string.IsNullOrEmpty(filePath)) {
				File.AppendAllText(filePath, text);
			}
		}
	}
}
