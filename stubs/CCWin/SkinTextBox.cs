// Stands in for the CSkin skin library: SkinTextBox, a bordered box around an inner text box (SkinTxt).
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// Bordered container holding the inner SkinTxt, which fills it inside its Padding; the box's Text,
    /// focus and text settings go through SkinTxt.
    /// </summary>
    public class SkinTextBox : UserControl
    {
        private readonly SkinWaterTextBox skinTxt = new SkinWaterTextBox();

        /// <summary>
        /// Creates the box with its inner text box.
        /// </summary>
        public SkinTextBox()
        {
            BorderStyle = BorderStyle.FixedSingle;
            skinTxt.BorderStyle = BorderStyle.None;
            skinTxt.Dock = DockStyle.Fill;
            Controls.Add(skinTxt);
        }

        /// <summary>The inner text box.</summary>
        public SkinWaterTextBox SkinTxt
        {
            get { return skinTxt; }
        }

        /// <summary>Text of the inner box.</summary>
        public override string Text
        {
            get { return skinTxt.Text; }
            set { skinTxt.Text = value; }
        }

        /// <summary>Hint shown while the inner box is empty.</summary>
        public string WaterText
        {
            get { return skinTxt.WaterText; }
            set { skinTxt.WaterText = value; }
        }

        /// <summary>Colour of the hint.</summary>
        public Color WaterColor
        {
            get { return skinTxt.WaterColor; }
            set { skinTxt.WaterColor = value; }
        }

        /// <summary>Password character of the inner box ('\0' for none).</summary>
        public char IsPasswordChat
        {
            get { return skinTxt.PasswordChar; }
            set { skinTxt.PasswordChar = value; }
        }

        /// <summary>Whether the inner box hides its text with the system password character.</summary>
        public bool IsSystemPasswordChar
        {
            get { return skinTxt.UseSystemPasswordChar; }
            set { skinTxt.UseSystemPasswordChar = value; }
        }

        /// <summary>Lines of the inner box.</summary>
        public string[] Lines
        {
            get { return skinTxt.Lines; }
            set { skinTxt.Lines = value; }
        }

        /// <summary>Maximum length of the inner box's text.</summary>
        public int MaxLength
        {
            get { return skinTxt.MaxLength; }
            set { skinTxt.MaxLength = value; }
        }

        /// <summary>Whether the inner box holds several lines.</summary>
        public bool Multiline
        {
            get { return skinTxt.Multiline; }
            set { skinTxt.Multiline = value; }
        }

        /// <summary>Whether the inner box is read-only.</summary>
        public bool ReadOnly
        {
            get { return skinTxt.ReadOnly; }
            set { skinTxt.ReadOnly = value; }
        }

        /// <summary>Scroll bars of the inner box.</summary>
        public ScrollBars ScrollBars
        {
            get { return skinTxt.ScrollBars; }
            set { skinTxt.ScrollBars = value; }
        }

        /// <summary>Alignment of the inner box's text.</summary>
        public HorizontalAlignment TextAlign
        {
            get { return skinTxt.TextAlign; }
            set { skinTxt.TextAlign = value; }
        }

        /// <summary>Whether the inner box wraps its lines.</summary>
        public bool WordWrap
        {
            get { return skinTxt.WordWrap; }
            set { skinTxt.WordWrap = value; }
        }

        /// <summary>Icon drawn in the box (kept).</summary>
        public Image Icon { get; set; }

        /// <summary>Whether the icon acts as a button (kept).</summary>
        public bool IconIsButton { get; set; }

        /// <summary>Mouse state of the icon (kept).</summary>
        public ControlState IconMouseState { get; set; }

        /// <summary>Mouse state of the box (kept).</summary>
        public ControlState MouseState { get; set; }

        /// <summary>Back image while pressed (kept).</summary>
        public Image DownBack { get; set; }

        /// <summary>Back image under the mouse (kept).</summary>
        public Image MouseBack { get; set; }

        /// <summary>Back image at rest (kept).</summary>
        public Image NormlBack { get; set; }

        /// <summary>Hands the focus on to the inner box.</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            skinTxt.Focus();
        }
    }
}
