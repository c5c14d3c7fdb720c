/*
 * Shows a small modal message box with OK or OK/Cancel buttons. Show creates the form, calls Init,
 * optionally places it relative to a control, then runs ShowDialog and returns the result. Init
 * must size the form to the message before laying out the buttons, because the button layout
 * centers on the final client width. Each button's Tag holds the DialogResult that its click
 * assigns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Kakeibo_cs.Component
{
    public partial class MessageForm : ChildForm
    {
        public enum Position
        {
            None = 0,
            ControlBottom = 1,
            UnderTitleBar = 2,
            Center = 3,
        }

        public MessageForm()
        {
            InitializeComponent();
        }

        public void Init(string message, MessageBoxButtons buttons)
        {
            setLabelText(message);
            setButtons(buttons);
        }
        private void setLabelText(string message)
        {
            // The height is read before the text changes so that any extra height from a
            // multi-line message can be added to the form.
            int defaultLabelHeight = labelMessage.Height;
            labelMessage.Text = message;
            // Example: label width 200, Left 13 and 3D border 2 give 200 + (13 + 2) * 2 = 230.
            int w = labelMessage.Width
                + (labelMessage.Left + SystemInformation.Border3DSize.Height) * 2;
            if (this.Width < w)
            {
                this.Width = w;
            }

            this.Height += (labelMessage.Height - defaultLabelHeight);
        }

        private void setButtons(MessageBoxButtons buttons)
        {
            // button_Click reads this Tag.
            buttonOK.Tag = DialogResult.OK;
            buttonOK.Click += button_Click;
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    Button buttonCancel = new System.Windows.Forms.Button();
                    buttonCancel.Text = "キャンセル";
                    buttonCancel.Name = "buttonCancel";
                    buttonCancel.Size = new System.Drawing.Size(88, 23);
                    buttonCancel.Tag = DialogResult.Cancel;
                    buttonCancel.Click += button_Click;

                    // No location is set here; the loop below places every button.
                    this.Controls.Add(buttonCancel);
                    break;
                case MessageBoxButtons.OK:
                default:
                    break;
            }

            int sep=5;
            Padding pad = new Padding(12, 0, 12, 0);
            // The total width of all buttons, with sep between neighbours. For OK and Cancel this
            // is 88 + 5 + 88 = 181.
            int bw = 0;
            foreach (Control c in this.Controls)
            {
                if (c is Button)
                    bw += ((bw == 0) ? 0 : sep) + c.Width;
            }
            int left;
            // If the buttons fit inside 12 pixels of padding on each side, they are centered.
            // Otherwise the form is widened and they start at the left padding.
            if (this.ClientSize.Width > bw + pad.Left + pad.Right)
            {
                left = (ClientSize.Width - bw) / 2;
            }
            else
            {
                ClientSize = new Size( bw + pad.Left + pad.Right, ClientSize.Height);
                left = pad.Left;
            }
            // Every button's top uses buttonOK's height, 8 pixels above the client bottom.
            int bottom = ClientSize.Height - buttonOK.Height - 8;

            // Controls keeps the order they were added in, so OK comes before the added Cancel
            // button.
            foreach (Control c in this.Controls)
            {
                if (c is Button)
                {
                    c.Left = left;
                    c.Top = bottom;
                    left += c.Width + sep;
                }
            }
        }
        void button_Click(object sender, EventArgs e)
        {

            Button b=(Button)sender;
            // Setting DialogResult closes the modal form, and ShowDialog returns this value.
            this.DialogResult = (DialogResult)b.Tag;
        }


        public static DialogResult Show(
            string message, string title, MessageBoxButtons buttons,
            Control positionControl, Position position)
        {
            DialogResult ret;
            using (MessageForm mf = new MessageForm())
            {
                mf.Text = title;
                mf.Init(message, buttons);
                // Position.None leaves the form's default placement.
                switch (position)
                {
                    case Position.Center:
                        mf.PositionCenter(positionControl);
                        break;
                    case Position.ControlBottom:
                        mf.PositionControlBottom(positionControl);
                        break;
                    case Position.UnderTitleBar:
                        mf.PositionUnderTitleBar(positionControl);
                        break;
                }
                ret = mf.ShowDialog();
            }
            return ret;
        }

        public static DialogResult Show(
            string message, string title, MessageBoxButtons buttons,
            Control positionControl)
        {
            return Show(message, title, buttons, positionControl, Position.Center);
        }

    }
}
