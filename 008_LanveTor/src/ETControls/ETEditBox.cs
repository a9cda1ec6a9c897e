using System;
using System.Windows.Forms;

namespace ETControls
{
    /// <summary>
    /// A text box that refuses the characters in InvalidChars as they are typed and raises
    /// TextChange whenever its text changes.
    /// </summary>
    public class ETEditBox : TextBox
    {
        public event EventHandler TextChange;

        public char[] InvalidChars { get; set; } = new char[0];
        public decimal DecMaxValue { get; set; }
        public decimal DecMinValue { get; set; }
        public int DecimalPlaces { get; set; }
        public bool DrawBorder { get; set; } = true;
        public bool UseStaticViewStyle { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (InvalidChars != null && Array.IndexOf(InvalidChars, e.KeyChar) >= 0)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            TextChange?.Invoke(this, e);
        }
    }
}
