/*
 * A text box that shows a grey hint, BackGroundText, while it is empty and not focused.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CarParking
{
    public class TextboxEx : TextBox
    {
        private string backGroundText = string.Empty;

        public string BackGroundText
        {
            get { return backGroundText; }
            set { backGroundText = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WM_PAINT: the hint is drawn over the empty box once the box has painted itself.
            if (m.Msg == 0x000F && Text.Length == 0 && !Focused && backGroundText.Length > 0)
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, backGroundText, Font, ClientRectangle, Color.Gray, TextFormatFlags.VerticalCenter);
                }
            }
        }
    }
}
