// Example: a form whose MaskedTextBox is replaced by a MoneyMaskedTextBox. Type digits: they shift in
// from the right as cents; Backspace and Delete take the last digit off.
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

static class MoneyExample {
	[STAThread]
	static void Main() {
		// The control reads ',' as its decimal separator: it is made for a German culture.
		Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		Form form = new Form { Text = "Betrag", ClientSize = new Size(200, 50) };
		MaskedTextBox maskedTextBox = new MaskedTextBox { Location = new Point(12, 12), Size = new Size(100, 20) };
		form.Controls.Add(maskedTextBox);
		form.Controls.Remove(maskedTextBox);
		form.Controls.Add(new MoneyMaskedTextBox(maskedTextBox));
		Application.Run(form);
	}
}
