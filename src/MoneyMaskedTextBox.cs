using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// MaskedTextBox subclass to enter float numbers
/// </summary>
public class MoneyMaskedTextBox : MaskedTextBox
{
    private Color backColor;
    public MoneyMaskedTextBox(MaskedTextBox maskedTextBox)
    {
        Font = maskedTextBox.Font;
        Location = maskedTextBox.Location;
        // Five whole digits and two cents give seven digit slots, which is Mask.Length - 1.
        Mask = "00000.00";
        Name = "maskedTextBox1";
        PromptChar = ' ';
        RightToLeft = RightToLeft.No;
        Size = maskedTextBox.Size;
        BackColor = maskedTextBox.BackColor;
        // Kept so WndProc can put this colour back on every focus change.
        backColor = BackColor;
        TabIndex = maskedTextBox.TabIndex;
        BorderStyle = maskedTextBox.BorderStyle;
        this.TextAlign = HorizontalAlignment.Right;
        KeyDown += new System.Windows.Forms.KeyEventHandler(maskedTextBox1_KeyDown);
        

    }

    [DllImport("kernel32.dll")]
    private static extern bool Beep(uint frequency, uint duration);

    private void maskedTextBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsDigit(e.KeyChar))
        {
            if (e.KeyChar == 8) // if Backspace.
                DeleteLastDigit();
            else
                Beep(750, 300);
        }
        else
            AppendDigit(e.KeyChar);
        // Marked handled so the base types no key into the mask: a digit is already shifted in.
        e.Handled = true;
    }

    private void maskedTextBox1_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            //// delete last digit, shift right, fill first char with the prompt char
            e.SuppressKeyPress = true;
            DeleteLastDigit();
        }
    }

    protected override bool IsInputKey(Keys keyData)
    {
        // Backspace is claimed as an input key so it reaches this control's key handling as a
        // KeyPress with char 8.
        if (keyData == Keys.Back)
            return true;

        return base.IsInputKey(keyData);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        // Delete goes to the KeyDown handler here, as Mono's base raises no KeyDown event for it and
        // removes a char itself; Backspace skips the base so only the KeyPress handler removes a digit.
        if (e.KeyCode == Keys.Delete)
            maskedTextBox1_KeyDown(this, e);
        else if (e.KeyData != Keys.Back)
            base.OnKeyDown(e);
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        // Every char goes to the KeyPress handler here, which marks it handled, and none to the base,
        // which would enter it into the mask a second time and, under Mono, raises no KeyPress event.
        maskedTextBox1_KeyPress(this, e);
    }

    protected override void WndProc(ref Message m)
    {
        const int WM_SETFOCUS = 0x0007;
        const int WM_KILLFOCUS = 0x0008;

        switch (m.Msg)
        {
            case WM_SETFOCUS:
                // A focus gain is passed on to the base control as a focus loss, and the saved
                // colour is put back, so the box never takes a focus colour.
                m.Msg = WM_KILLFOCUS;
                BackColor = backColor;
                break;
            case WM_KILLFOCUS:
                BackColor = backColor;
                break;
        }
        base.WndProc(ref m);
    }

    ///<summary>
    /// Give the 0-padding
    /// for the front part
    /// (before plit)
    /// </summary>
    public string SumNormalization(string maskEdit)
    {
        var mask = Mask;

        //// if str sz lesser than sz of mask, then fill it
        //// from left zeroes (in mask - ' ')
        var sz = mask.Length - maskEdit.Length - 1; //// -1 - without dot
        // Left-pads to the seven digit slots, so "125" becomes four prompt chars then "125", and
        // the last two chars are the cents.
        if (sz >= 0)
            maskEdit = new string(PromptChar, sz) + maskEdit;

        //// сумма
        var rub = maskEdit.Substring(0, maskEdit.Length - 2);
        //+2 in cent
        var cent = maskEdit.Substring(maskEdit.Length - 2, 2);

        ////
        //// if rub==000 then rub==+2 spaces
        if (rub[rub.Length - 1] == '0' && rub[rub.Length - 2] == PromptChar)
            rub = new string(PromptChar, rub.Length);

        //// копейки
        if (Convert.ToInt32(cent) < 10)
            cent = "0" + cent[1];

        //// if cents is 00 and rubs is ' ' -> make cents all ' '
        if (cent == "00" && string.IsNullOrWhiteSpace(rub))
            cent = new string(PromptChar, 2);

        return rub + cent;
    }

    public string NumberFromMask()
    {
        string number = this.Text;
        int lastpos = number.LastIndexOf(',');
        // The displayed text uses ',' as its separator; missing cent slots after it are filled
        // with prompt chars, so the result always has the full digit count.
        if (lastpos == number.Length - 1)
            number += new string(PromptChar, 2);
        else if (lastpos == number.Length - 2)
            number += PromptChar;

        return number.Replace(",", "");
    }

    /// <summary>
    /// Add new digit to textbox
    /// </summary>
    /// <param name="digit">Input digit</param>
    public void AppendDigit(char digit)
    {
        // A digit in the first slot means all five whole-digit places are used, so no digit can be
        // shifted in.
        if (char.IsDigit(Text[0]))
        {
            //// if max sum reached -> don't add
            Beep(1800, 600);
            return;
        }

        Beep(500, 300);

        ////  get raw number that was in a MaskTextBox
        var number = NumberFromMask();

        //// del first symbol, add digit to the right
        number = number.Substring(1, number.Length - 1) + digit;

        Text = SumNormalization(number); // Number as string with separators
    }

    /// <summary>
    /// delete last digit and
    /// draw number correctly
    /// </summary>
    public void DeleteLastDigit()
    {
        //// get raw number that was in a MaskTextBox
        var number = NumberFromMask();

        // All prompt chars means the box is empty, so there is nothing to remove.
        if (number == new string(PromptChar, number.Length))
        {
            Beep(750, 300);
            return;
        }

        //// del last symbol, add digit to the left
        number = PromptChar + number.Substring(0, number.Length - 1);

        Text = SumNormalization(number); // Number as string with separators
    }

    /// <summary>
    /// One prompt char per digit slot, leaving out the separator.
    /// </summary>
    public void Clear() { Text = new string(PromptChar, Mask.Length - 1); }

}
