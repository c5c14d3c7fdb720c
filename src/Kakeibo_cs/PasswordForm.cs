/*
 * Shows a small borderless password prompt for one user and reports success through the Authorized
 * event. SetUser must be called first. It stores the user, connects UserDatabase to that user's
 * database file, and sets the show-password checkbox from the user's saved preference. Pressing
 * Enter in the text box or clicking OK runs tryPass. It ignores empty input, shows an error label
 * when Auth fails, and otherwise saves the checkbox state back to the user and raises Authorized.
 * Disable clears the message and closes the database; the close icon only clears and hides.
 */
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kakeibo_cs
{
    /// <summary>
    /// パスワードパネル
    /// </summary>
    public class PasswordForm : HideForm
    {
        /// <summary>
        /// 認可完了イベント
        /// </summary>
        internal event Action<UserData> Authorized;

        /// <summary>
        /// 承認ユーザー
        /// </summary>
        private UserData user;

        /// <summary>
        /// エラーメッセージラベル
        /// </summary>
        private ErrorLabel errorLabel;

        private System.ComponentModel.IContainer components;
        private TextBox textBoxPass;
        private Label label1;
        private ClickImage pictureBoxClose;
        private RoundBorderPanel borderPanel1;
        private CheckBox checkBoxShowPassword;
        private LabelButton labelButtonOK;
        private PictureBox pictureBox1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PasswordForm()
        {
            // InitializeComponent must run first, because the error label is added to
            // borderPanel1, which is created there.
            InitializeComponent();

            errorLabel = new ErrorLabel();
            errorLabel.Location = new Point(10, 77);
            errorLabel.Name = "messageLabel1";
            errorLabel.Size = new System.Drawing.Size(100, 12);
            errorLabel.TabIndex = 8;
            borderPanel1.Controls.Add(errorLabel);

            this.textBoxPass.KeyPress += new KeyPressEventHandler(this.textBoxPass_KeyPress);
            this.labelButtonOK.Click += new EventHandler(this.labelOK_Click);
        }

        /// <summary>
        /// ユーザー設定
        /// </summary>
        /// <param name="user"></param>
        internal void SetUser(UserData user)
        {
            this.user = user;

            UserDatabase.Connect(user.DatabaseFile);
            this.passShowSetting();

            // This is subscribed after passShowSetting, so the initial Checked assignment made
            // there does not run the handler.
            this.checkBoxShowPassword.CheckedChanged += new EventHandler(this.checkBoxShowPassword_CheckedChanged);
        }

        /// <summary>
        /// パスワード表示設定
        /// </summary>
        private void passShowSetting()
        {
            this.checkBoxShowPassword.Checked = this.user.IsShowPassword;
            this.effectShowCheckBoxToPasswordTextBox(false);
        }

        /// <summary>
        /// パスワード表示を反映
        /// </summary>
        /// <param name="isSave"></param>
        private void effectShowCheckBoxToPasswordTextBox(bool isSave)
        {
            // Checked means show the password as plain text, so the masking flag is the inverse.
            // For example, Checked true gives UseSystemPasswordChar false.
            textBoxPass.UseSystemPasswordChar = !this.checkBoxShowPassword.Checked;
        }

        /// <summary>
        /// フォーム無効化
        /// </summary>
        public override void Disable()
        {
            this.clearMessageLabel();

            // This closes the connection opened in SetUser, so SetUser has to run again before the
            // form authenticates another time.
            UserDatabase.Close();

            base.Disable();
        }

        /// <summary>
        /// メッセージラベルをクリア
        /// </summary>
        private void clearMessageLabel()
        {
            this.errorLabel.Text = null;
            // Refresh repaints at once, so the cleared or new message is visible immediately.
            this.Refresh();
        }

        /// <summary>
        /// パスワード認証を試行
        /// </summary>
        private void tryPass()
        {
            // Empty input only returns focus to the box; no error is shown and Auth is not called.
            if (this.textBoxPass.Text == null
             || this.textBoxPass.Text.Length == 0)
            {
                this.textBoxPass.Focus();
                return;
            }

            // On a failed check, the typed text stays in the box so the user can correct it.
            if (!this.user.Auth(this.textBoxPass.Text))
            {
                this.errorLabel.Text = "パスワードが違います。";
                this.Refresh();
                this.textBoxPass.Focus();
                return;
            }

            // The display preference is written back only after successful authentication; failed
            // attempts leave it unchanged.
            this.user.IsShowPassword = this.checkBoxShowPassword.Checked;
            this.Authorized(this.user);
        }

        /// <summary>
        /// テキストボックスにフォーカス
        /// </summary>
        public void TextBoxPassFocus()
        {
            this.textBoxPass.Focus();
        }

        #region events
        /// <summary>
        /// パスワードでEnter押下時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxPass_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character KeyPress delivers for the Enter key.
            if (e.KeyChar == '\r')
            {
                this.tryPass();
            }
        }

        /// <summary>
        /// OKボタン動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelOK_Click(object sender, EventArgs e)
        {
            this.tryPass();
        }

        /// <summary>
        /// 閉じるボタン動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            // Unlike Disable, this clears the typed password and the message but leaves the
            // database connection open.
            this.textBoxPass.Text = null;
            this.Hide();
            this.clearMessageLabel();
        }

        private void checkBoxShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            this.effectShowCheckBoxToPasswordTextBox(true);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab indexes put the text box at 0 and OK at 1, so Tab moves from the password straight
        /// to the button.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxPass = new TextBox();
            this.label1 = new Label();
            this.pictureBoxClose = new ClickImage();
            this.borderPanel1 = new RoundBorderPanel();
            this.pictureBox1 = new PictureBox();
            this.labelButtonOK = new LabelButton();
            this.checkBoxShowPassword = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            this.borderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxPass
            // 
            this.textBoxPass.ImeMode = ImeMode.Disable;
            this.textBoxPass.Location = new Point(11, 31);
            this.textBoxPass.Name = "textBoxPass";
            this.textBoxPass.Size = new System.Drawing.Size(119, 19);
            this.textBoxPass.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(25, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "パスワード";
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Cursor = Cursors.Hand;
            this.pictureBoxClose.Image = global::Kakeibo_cs.Properties.Resources.Close;
            this.pictureBoxClose.Location = new Point(182, 10);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(12, 12);
            this.pictureBoxClose.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxClose.TabIndex = 3;
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.Click += new EventHandler(this.pictureBoxClose_Click);
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = Color.FromArgb(243, 243, 243);
            this.borderPanel1.BorderColor = Color.Silver;
            this.borderPanel1.Controls.Add(this.pictureBox1);
            this.borderPanel1.Controls.Add(this.labelButtonOK);
            this.borderPanel1.Controls.Add(this.checkBoxShowPassword);
            this.borderPanel1.Controls.Add(this.label1);
            this.borderPanel1.Controls.Add(this.pictureBoxClose);
            this.borderPanel1.Controls.Add(this.textBoxPass);
            this.borderPanel1.Dock = DockStyle.Fill;
            this.borderPanel1.Location = new Point(0, 0);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(207, 82);
            this.borderPanel1.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Kakeibo_cs.Properties.Resources.Lock;
            this.pictureBox1.Location = new Point(11, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(12, 12);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // labelButtonOK
            // 
            this.labelButtonOK.BackColor = Color.FromArgb(238, 173, 62);
            this.labelButtonOK.BackgroundImageLayout = ImageLayout.None;
            this.labelButtonOK.BorderColor = Color.FromArgb(185, 115, 50);
            this.labelButtonOK.Cursor = Cursors.Hand;
            this.labelButtonOK.FlatStyle = FlatStyle.Flat;
            this.labelButtonOK.ForeColor = Color.White;
            this.labelButtonOK.Location = new Point(135, 31);
            this.labelButtonOK.Name = "labelButtonOK";
            this.labelButtonOK.Size = new System.Drawing.Size(59, 19);
            this.labelButtonOK.TabIndex = 1;
            this.labelButtonOK.Text = "OK";
            this.labelButtonOK.UseVisualStyleBackColor = false;
            // 
            // checkBoxShowPassword
            // 
            this.checkBoxShowPassword.AutoSize = true;
            this.checkBoxShowPassword.Location = new Point(11, 57);
            this.checkBoxShowPassword.Name = "checkBoxShowPassword";
            this.checkBoxShowPassword.Size = new System.Drawing.Size(48, 16);
            this.checkBoxShowPassword.TabIndex = 4;
            this.checkBoxShowPassword.Text = "表示";
            this.checkBoxShowPassword.UseVisualStyleBackColor = true;
            // 
            // PasswordForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(207, 82);
            this.Controls.Add(this.borderPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "PasswordForm";
            this.Text = "PasswordForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
