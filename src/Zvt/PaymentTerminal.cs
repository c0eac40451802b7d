using System;
using System.Text;

namespace Zvt {
	/// <summary>
	/// The cash register's side of the ZVT commands that the functions of the form run: each command is
	/// answered with 80 00 00, then the terminal sends intermediate statuses, print lines and status
	/// information until its completion or abort, and each of these is answered with 80 00 00.
	/// </summary>
	public class PaymentTerminal {
		private readonly ZvtLink link;
		private readonly Action<string> show;

		/// <param name="show">gets each line that the terminal's answers give to show</param>
		public PaymentTerminal(ZvtLink link, Action<string> show) {
			this.link = link;
			this.show = show;
		}

		/// <summary>Registration 06 00 with password 000000 and currency EUR.</summary>
		/// <param name="ecrPrints">the terminal sends its receipts as print lines, else it prints them itself</param>
		public bool Register(bool ecrPrints) {
			byte config = (byte)(ecrPrints ? 0x0E : 0x08);
			return this.Run("Anmeldung", 0x06, 0x00, 0x06, 0x00, 0x00, 0x00, config, 0x09, 0x78);
		}

		public bool Diagnosis() {
			return this.Run("Diagnose", 0x06, 0x70, 0x00);
		}

		public bool EndOfDay() {
			return this.Run("Kassenschnitt", 0x06, 0x50, 0x03, 0x00, 0x00, 0x00);
		}

		public bool RepeatReceipt() {
			return this.Run("Bondruckwiederholung", 0x06, 0x20, 0x03, 0x00, 0x00, 0x00);
		}

		/// <returns>true on the terminal's completion, false on its abort or refusal</returns>
		private bool Run(string name, params byte[] command) {
			this.link.Send(command);
			byte[] answer = this.link.Receive();
			if(answer[0] != 0x80) {
				this.show(name + " vom Terminal abgelehnt: " + ZvtLink.Hex(answer));
				return false;
			}
			while(true) {
				byte[] apdu = this.link.Receive();
				this.link.Send(0x80, 0x00, 0x00);
				switch(apdu[0] << 8 | apdu[1]) {
					case 0x04FF:
						this.show("Zwischenstatus " + apdu[3].ToString("X2"));
						break;
					case 0x06D1:
						this.show(Encoding.ASCII.GetString(apdu, 4, apdu.Length - 4));
						break;
					case 0x060F:
						this.show(name + " beendet");
						return true;
					case 0x061E:
						this.show(name + " abgebrochen, Fehlercode " + apdu[3].ToString("X2"));
						return false;
				}
			}
		}
	}
}
