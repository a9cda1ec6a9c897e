using System;
using System.Drawing;
using System.Windows.Forms;

namespace ETControls
{
    public delegate void ButtonPressedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// A push button that paints itself: a raised face (with DrawBorder) and its text centred in
    /// the whole face, so the small buttons of the dialogs keep their captions. ButtonPressed is
    /// raised before the click is handled, so a handler may still change DialogResult for this click.
    /// </summary>
    public class ETButton : Button
    {
        public event ButtonPressedEventHandler ButtonPressed;

        private bool pressed;

        public bool DrawBorder { get; set; } = true;
        public bool UseStaticViewStyle { get; set; }

        protected override void OnClick(EventArgs e)
        {
            ButtonPressed?.Invoke(this, e);
            base.OnClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            pressed = mevent.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(mevent);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Rectangle face = ClientRectangle;
            pevent.Graphics.Clear(BackColor);
            if (DrawBorder)
            {
                ControlPaint.DrawButton(pevent.Graphics, face, !Enabled ? ButtonState.Inactive : pressed ? ButtonState.Pushed : ButtonState.Normal);
            }
            TextRenderer.DrawText(pevent.Graphics, Text, Font, face, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            if (Focused && ShowFocusCues)
            {
                ControlPaint.DrawFocusRectangle(pevent.Graphics, Rectangle.Inflate(face, -3, -3));
            }
        }
    }
}
