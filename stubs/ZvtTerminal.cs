// Stand-in for the payment terminal (a device): speaks the terminal's side of ZVT on a serial port,
// for trying the program and for its tests. Start: mono ZvtTerminal.exe PORT
// Receipts go to the program as Print Line 06 D1 when the registration asked for that, else here to
// standard output. Its abort error code FF is this stand-in's own: no receipt to repeat yet.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using Zvt;

static class ZvtTerminal {
	private static ZvtLink link;
	private static bool ecrPrints = true;
	private static int reportNumber;
	private static List<string> lastReceipt;

	static void Main(string[] args) {
		using(SerialPort port = new SerialPort(args[0], 9600, Parity.None, 8, StopBits.Two)) {
			port.Open();
			link = new ZvtLink(port.BaseStream, Console.WriteLine) { Timeout = int.MaxValue };
			Console.WriteLine("Terminal bereit an " + args[0]);
			while(true) {
				byte[] command = link.Receive();
				link.Send(0x80, 0x00, 0x00);
				switch(command[0] << 8 | command[1]) {
					case 0x0600:
						ecrPrints = (command[6] & 0x06) != 0;
						SendCommand(0x06, 0x0F, 0x00);
						break;
					case 0x0670:
						Receipt("DIAGNOSE", "Verbindung zum Rechenzentrum: OK");
						break;
					case 0x0650:
						Receipt("KASSENSCHNITT", "Bericht Nr. " + ++reportNumber, "Umsaetze: 0", "Summe: 0,00 EUR");
						break;
					case 0x0620 when lastReceipt != null:
						Print(lastReceipt);
						break;
					default:
						SendCommand(0x06, 0x1E, 0x01, 0xFF);
						break;
				}
			}
		}
	}

	private static void Receipt(string title, params string[] lines) {
		lastReceipt = new List<string> { title, "Datum: " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), "Terminal-ID: 52500001" };
		lastReceipt.AddRange(lines);
		Print(lastReceipt);
	}

	/// <summary>Intermediate status, the receipt's lines and completion.</summary>
	private static void Print(List<string> lines) {
		SendCommand(0x04, 0xFF, 0x01, 0x17);
		foreach(string line in lines) {
			if(ecrPrints) {
				List<byte> apdu = new List<byte> { 0x06, 0xD1, (byte)(line.Length + 1), 0x00 };
				apdu.AddRange(Encoding.ASCII.GetBytes(line));
				SendCommand(apdu.ToArray());
			} else {
				Console.WriteLine(line);
			}
		}
		SendCommand(0x06, 0x0F, 0x00);
	}

	/// <summary>Sends a command and waits for the program's 80 00 00.</summary>
	private static void SendCommand(params byte[] apdu) {
		link.Send(apdu);
		link.Receive();
	}
}
