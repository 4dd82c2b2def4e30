/*
 * A PictureBox that behaves like an image button. It swaps the shown image among a base, hover,
 * click and disabled image according to mouse events and Enabled. Setting Image also builds a
 * dimmed disabled copy at 30% alpha, replacing any DisabledImage set earlier. The tool tip belongs
 * to the components container and is disposed with it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Intel.Network
{
    public class PictureButton : PictureBox
    {

        /// <summary>
        /// Image restored after hover, click or re-enabling; it is set only through the Image
        /// setter.
        /// </summary>
        private Image baseImage;
        private Image hoverImage;
        private Image clickImage;
        private Image disabledImage;

        /// <summary>
        /// Set on MouseHover, once the pointer rests, not on MouseEnter. MouseUp shows the hover
        /// image only after that, and MouseLeave clears the flag.
        /// </summary>
        private bool bIsHovering = false;
        private ToolTip toolTip;

        private IContainer components = null;

        public new Image Image
        {
            get { return base.Image; }
            set
            {
                base.Image = value;
                baseImage = value;

                // create faded image for the disabled state
                Bitmap disabledImage = new Bitmap(baseImage.Width, baseImage.Height);
                Graphics g = Graphics.FromImage(disabledImage);

                ColorMatrix cm = new ColorMatrix();
                // Matrix33 scales alpha while the rest of the matrix stays identity, so a pixel
                // with alpha 200 is drawn with alpha 60.
                cm.Matrix33 = 0.30f;  // fading the image out

                ImageAttributes ia = new ImageAttributes();
                ia.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                // Draws the whole source into a bitmap of the same size, so only transparency
                // changes.
                g.DrawImage(baseImage, new Rectangle(0, 0, disabledImage.Width, disabledImage.Height), 0, 0, baseImage.Width, baseImage.Height, GraphicsUnit.Pixel, ia);
                g.Dispose();
                ia.Dispose();
                DisabledImage = disabledImage;
            }
        }

        public Image HoverImage { get { return hoverImage; } set { hoverImage = value; } }
        public Image ClickImage { get { return clickImage; } set { clickImage = value; } }
        public Image DisabledImage { get { return disabledImage; } set { disabledImage = value; } }
        private String toolTipText = "";
        public String ToolTipText { get { return toolTipText; } set { toolTipText = value; toolTip.SetToolTip(this, toolTipText); } }

        public PictureButton()
        {
            InitializeComponent();

            // create the tool tip
            toolTip = new ToolTip(components);

            this.MouseEnter += PictureButton_MouseEnter;
            this.MouseLeave += PictureButton_MouseLeave;
            this.MouseDown += PictureButton_MouseDown;
            this.MouseUp += PictureButton_MouseUp;
            this.MouseHover += PictureButton_MouseHover;
            this.EnabledChanged += PictureButton_EnabledChanged;
        }

        private void PictureButton_EnabledChanged(object sender, EventArgs e)
        {
            // Shows the dimmed image when disabled, if one exists; otherwise it falls back to the
            // base image.
            if (!Enabled && disabledImage != null)
                base.Image = DisabledImage;
            else if (baseImage != null)
                base.Image = baseImage;
        }

        private void PictureButton_MouseHover(object sender, EventArgs e)
        {
            bIsHovering = true;
        }

        private void PictureButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (baseImage != null)
            {
                // Priority order: hover image while hovering, then the dimmed image when disabled,
                // then the base image.
                if (hoverImage != null && bIsHovering)
                    base.Image = hoverImage;
                else if (!Enabled && disabledImage != null)
                    base.Image = disabledImage;
                else if (baseImage != null)
                    base.Image = baseImage;
            }
        }

        private void PictureButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Without a click image, the current image stays while the button is held.
            if (clickImage != null)
                base.Image = clickImage;
        }

        private void PictureButton_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Arrow;
            // Restores the resting image for the current enabled state and ends the hover state
            // that MouseUp checks.
            if (!Enabled && disabledImage != null)
                base.Image = DisabledImage;
            else if (baseImage != null)
                base.Image = baseImage;

            bIsHovering = false;
        }

        private void PictureButton_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
            // The hand cursor is set even when there is no hover image.
            if (hoverImage != null)
                base.Image = hoverImage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
