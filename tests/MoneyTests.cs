using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>The MoneyMaskedTextBox in a shown form, in the German culture it is made for.</summary>
public class MoneyTests : IDisposable {
	private readonly Form form = new Form();
	private readonly MoneyMaskedTextBox box;

	public MoneyTests() {
		Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		this.box = new MoneyMaskedTextBox(new MaskedTextBox { Location = new Point(12, 12) });
		this.form.Controls.Add(this.box);
		this.form.Show();
		Application.DoEvents();
	}

	public void Dispose() {
		this.form.Dispose();
	}

	/// <summary>Delivers keys as the message loop does: WM_KEYDOWN, then WM_CHAR for a key that types a char.</summary>
	private void Type(string chars) {
		foreach(char c in chars) {
			Keys key = c == '\b' ? Keys.Back : c == '\x7f' ? Keys.Delete : (Keys)char.ToUpper(c);
			this.Deliver(Message.Create(this.box.Handle, 0x0100, (IntPtr)key, IntPtr.Zero));
			if(c != '\x7f') {
				this.Deliver(Message.Create(this.box.Handle, 0x0102, (IntPtr)c, IntPtr.Zero));
			}
			Application.DoEvents();
		}
	}

	private void Deliver(Message message) {
		if(!this.box.PreProcessMessage(ref message)) {
			typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.box, new object[] { message });
		}
	}

	[Fact]
	public void DigitsShiftInFromTheRightAndALeadingZeroStaysOut() {
		this.Type("0125");
		Assert.Equal("    1,25", this.box.Text);
		Assert.Equal("    125", this.box.NumberFromMask());
		// A digit comes back handled, so the base control does not also type it in at the caret.
		KeyPressEventArgs digit = new KeyPressEventArgs('7');
		typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.box, new object[] { digit });
		Assert.True(digit.Handled);
	}

	[Fact]
	public void BackspaceAndDeleteTakeTheLastDigitOffDownToEmpty() {
		this.Type("125\b");
		Assert.Equal("     ,12", this.box.Text);
		this.Type("\x7f");
		Assert.Equal("     ,01", this.box.Text);
		this.Type("\b\b\x7f");
		Assert.Equal("       ", this.box.NumberFromMask());
	}

	[Fact]
	public void ALetterAndADigitPastTheMaximumAreRefusedAndClearEmpties() {
		this.Type("12a");
		Assert.Equal("     ,12", this.box.Text);
		this.Type("999991");
		Assert.Equal("12999,99", this.box.Text);
		this.box.Clear();
		Assert.Equal("       ", this.box.NumberFromMask());
	}
}
