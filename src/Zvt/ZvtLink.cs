using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Zvt {
	/// <summary>
	/// The ZVT transport on a serial line: each APDU goes in a frame DLE STX, the APDU with every DLE
	/// doubled, DLE ETX, CRC low byte, CRC high byte; the receiver answers it with ACK, or NAK on a bad CRC.
	/// </summary>
	public class ZvtLink {
		public const byte DLE = 0x10, STX = 0x02, ETX = 0x03, ACK = 0x06, NAK = 0x15;

		private readonly Stream stream;
		private readonly Action<string> log;

		/// <summary>Milliseconds to wait for a byte before the other side counts as silent.</summary>
		public int Timeout = 5000;

		/// <param name="log">gets a line with time, direction and bytes for every frame sent and received</param>
		public ZvtLink(Stream stream, Action<string> log) {
			this.stream = stream;
			this.log = log;
		}

		/// <summary>CRC-16 with the reflected polynomial 0x8408 and the start value 0.</summary>
		public static ushort Crc(IEnumerable<byte> data) {
			ushort crc = 0;
			foreach(byte b in data) {
				crc ^= b;
				for(int i = 0; i < 8; i++) {
					crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0x8408) : (ushort)(crc >> 1);
				}
			}
			return crc;
		}

		/// <summary>Sends the APDU in a frame, again on NAK, three times at most.</summary>
		public void Send(params byte[] apdu) {
			List<byte> frame = new List<byte> { DLE, STX };
			foreach(byte b in apdu) {
				frame.Add(b);
				if(b == DLE) {
					frame.Add(DLE);
				}
			}
			ushort crc = Crc(apdu.Concat(new[] { ETX }));
			frame.AddRange(new[] { DLE, ETX, (byte)crc, (byte)(crc >> 8) });
			byte[] bytes = frame.ToArray();
			for(int attempt = 1; ; attempt++) {
				this.Log("gesendet", apdu);
				this.stream.Write(bytes, 0, bytes.Length);
				if(this.ReadByte() == ACK) {
					return;
				}
				if(attempt == 3) {
					throw new IOException("Das Terminal nimmt die Daten nicht an (NAK)");
				}
			}
		}

		/// <summary>Waits for a frame, answers it with ACK, or NAK on a bad CRC, and gives its APDU.</summary>
		public byte[] Receive() {
			while(true) {
				while(this.ReadByte() != DLE || this.ReadByte() != STX) {
				}
				List<byte> apdu = new List<byte>();
				while(true) {
					int b = this.ReadByte();
					if(b == DLE && (b = this.ReadByte()) == ETX) {
						break;
					}
					apdu.Add((byte)b);
				}
				int crc = this.ReadByte() | this.ReadByte() << 8;
				bool good = crc == Crc(apdu.Concat(new[] { ETX }));
				this.Log(good ? "empfangen" : "empfangen mit falscher CRC", apdu.ToArray());
				this.stream.WriteByte(good ? ACK : NAK);
				if(good) {
					return apdu.ToArray();
				}
			}
		}

		private int ReadByte() {
			DateTime deadline = DateTime.Now.AddMilliseconds(this.Timeout);
			while(true) {
				try {
					int b = this.stream.ReadByte();
					if(b >= 0) {
						return b;
					}
				} catch(TimeoutException) {
				}
				if(DateTime.Now > deadline) {
					throw new TimeoutException("Keine Antwort vom Terminal");
				}
			}
		}

		/// <summary>The bytes in hex, separated by spaces: "06 0F 00".</summary>
		public static string Hex(byte[] bytes) {
			return BitConverter.ToString(bytes).Replace('-', ' ');
		}

		private void Log(string direction, byte[] apdu) {
			if(this.log != null) {
				this.log(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff") + " " + direction + ": " + Hex(apdu));
			}
		}
	}
}
