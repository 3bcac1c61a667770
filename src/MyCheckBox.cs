using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace NewInfoCenterApp
{
    ///
    /// A CheckBox that draws its box as high as the control,
    /// with the text aligned to the right.
    ///
    class MyCheckBox : CheckBox
    {
        public MyCheckBox()
        {
            this.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        }

        /// Prevents the CheckBox from autosizing.
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            // Any assigned value is ignored so the box keeps the control's full height instead of
            // shrinking to the text.
            set { base.AutoSize = false; }
        }

        ///
        /// Draws a box sized to the control's height over the
        /// default CheckBox rendering.
        ///
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Leaves 1 px above and below: a 20 px high control gets an 18x18 box drawn at (0,1).
            int size = this.ClientSize.Height - 2;
            Rectangle r = new Rectangle(new Point(0, 1), new Size(size, size));
            ControlPaint.DrawCheckBox(e.Graphics, r,
                Checked ? ButtonState.Checked : ButtonState.Normal);
        }
    }
}
