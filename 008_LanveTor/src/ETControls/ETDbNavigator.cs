/*
 * Draws a bar of six small buttons and turns each button's click into its own event, raised with
 * the navigator as sender. The buttons are made once in the constructor, and their array order is
 * also their order on the bar. LayoutButtons splits the client area evenly among them, along the
 * width or the height as BarOrientation says, and runs again on every resize or orientation
 * change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ETControls
{
    /// <summary>
    /// Because it is declared in ETControls, this is the Orientation the code here sees, ahead of
    /// System.Windows.Forms.Orientation brought in by the using directive.
    /// </summary>
    public enum Orientation
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// A bar of six record-navigation buttons (first, previous page, previous, next, next page,
    /// last), each raising its own Click event.
    /// </summary>
    public class ETDbNavigator : UserControl
    {
        public event EventHandler ClickFirst;
        public event EventHandler ClickPrevPage;
        public event EventHandler ClickPrevious;
        public event EventHandler ClickNext;
        public event EventHandler ClickNextPage;
        public event EventHandler ClickLast;

        private readonly Button[] buttons;
        private Orientation barOrientation = Orientation.Horizontal;

        public ETDbNavigator()
        {
            // Each handler re-raises with this navigator as sender, not the inner button, and does
            // nothing when no one subscribes.
            buttons = new[]
            {
                NewButton("|<", (s, e) => ClickFirst?.Invoke(this, e)),
                NewButton("<<", (s, e) => ClickPrevPage?.Invoke(this, e)),
                NewButton("<", (s, e) => ClickPrevious?.Invoke(this, e)),
                NewButton(">", (s, e) => ClickNext?.Invoke(this, e)),
                NewButton(">>", (s, e) => ClickNextPage?.Invoke(this, e)),
                NewButton(">|", (s, e) => ClickLast?.Invoke(this, e))
            };
            Controls.AddRange(buttons);
        }

        public Orientation BarOrientation
        {
            get { return barOrientation; }
            set { barOrientation = value; LayoutButtons(); }
        }

        public bool DrawBorder
        {
            // Any BorderStyle other than None reads as true; setting true always picks
            // FixedSingle.
            get { return BorderStyle != BorderStyle.None; }
            set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
        }

        public bool UseStaticViewStyle { get; set; }

        private Button NewButton(string text, EventHandler onClick)
        {
            Button button = new Button();
            button.Text = text;
            button.TabStop = false;
            button.Font = new Font(FontFamily.GenericSansSerif, 6.5F);
            button.Click += onClick;
            return button;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutButtons();
        }

        private void LayoutButtons()
        {
            Size area = ClientSize;
            for (int i = 0; i < buttons.Length; i++)
            {
                if (barOrientation == Orientation.Vertical)
                {
                    // Integer division: a 100-pixel-high bar gives each button 16 pixels (6 × 16 =
                    // 96), leaving 4 pixels bare at the bottom.
                    int height = area.Height / buttons.Length;
                    buttons[i].Bounds = new Rectangle(0, i * height, area.Width, height);
                }
                else
                {
                    // Same split across the width: 130 pixels give 21 each, and the last button
                    // ends at 126.
                    int width = area.Width / buttons.Length;
                    buttons[i].Bounds = new Rectangle(i * width, 0, width, area.Height);
                }
            }
        }
    }
}
