// Stand-in for the third-party image-button control that the forms' designers use
// (System.Windows.Forms.ImageButton): a PictureBox that is a button and shows the image for its state.
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// Shows one image per state: while disabled, UnableImage wins if set; otherwise the state's
    /// image, or NormalImage when that is null. A click copies a DialogResult other than None to
    /// the form, and Text is drawn over the picture by TextAlign.
    /// </summary>
    public class ImageButton : PictureBox, IButtonControl
    {
        private Image normalImage;
        private bool hover;

        public Image NormalImage { get { return normalImage; } set { normalImage = value; ShowState(); } }
        public Image HoverImage { get; set; }
        public Image DownImage { get; set; }
        public Image FocusedImage { get; set; }
        public Image UnableImage { get; set; }
        public DialogResult DialogResult { get; set; }
        public ContentAlignment TextAlign { get; set; } = ContentAlignment.MiddleCenter;

        [Browsable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        public void NotifyDefault(bool value) { }

        public void PerformClick()
        {
            if (Enabled) OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
            base.OnClick(e);
        }

        private void ShowState(Image stateImage = null)
        {
            Image = !Enabled && UnableImage != null ? UnableImage : stateImage ?? normalImage;
        }

        protected override void OnMouseEnter(EventArgs e) { hover = true; ShowState(HoverImage); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = false; ShowState(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { ShowState(DownImage); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { ShowState(hover ? HoverImage : null); base.OnMouseUp(e); }
        protected override void OnGotFocus(EventArgs e) { ShowState(FocusedImage); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { ShowState(); base.OnLostFocus(e); }
        protected override void OnEnabledChanged(EventArgs e) { ShowState(); base.OnEnabledChanged(e); }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (Text.Length == 0) return;
            // ContentAlignment's values are powers of two, row by row (Top, Middle, Bottom) and left to right.
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(ForeColor))
            {
                format.Alignment = (StringAlignment)((int)Math.Log((int)TextAlign, 2) % 4);
                format.LineAlignment = (StringAlignment)((int)Math.Log((int)TextAlign, 2) / 4);
                pe.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
            }
        }
    }
}
