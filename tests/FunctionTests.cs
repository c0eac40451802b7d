using System.IO;
using System.Windows.Forms;
using Xunit;
using ZVTMachine;

public class FunctionTests {
	[Fact]
	public void KassenschnittTwice() {
		using(Gui.Cable cable = new Gui.Cable())
		using(ErweiterungsForm form = new ErweiterungsForm()) {
			form.Show();
			Gui.Pump(() => true);
			Gui.Find<ComboBox>(form, "comboBoxPort").Text = cable.Port;
			Gui.Click(form, "buttonEinstellungenOK");
			Gui.Click(form, "radioButton2");
			Gui.Click(form, "buttonFunktionenOK");
			TextBox text = Gui.Find<TextBox>(form, "textBoxFunctions");
			Gui.Pump(() => text.Text.Contains("Kassenschnitt beendet"));
			System.Console.WriteLine(text.Text);
		}
	}
}
