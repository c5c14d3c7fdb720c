/*
 * Settings tab for the current user's name, password, default-user flag, auto backup and update
 * check. Init fills the controls from kakeibo.User, DefaultUser, Backup and CommonConfigs, and
 * only then attaches each change handler, so the initial values do not count as edits. The
 * handlers record edits in isChanged and isNewPassword. Submiting, which tab switching also uses,
 * rejects an empty user name. UpdateData writes the values back only when something changed, while
 * the update-check box saves at once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs.Setting
{
	public class UcAccountSetting : TabUserControl
	{
		/// <summary>
		/// Set by Init and read by the password handlers and UpdateData, so Init must run before
		/// the user can interact with the tab.
		/// </summary>
		private KakeiboAppli kakeibo;

		/// <summary>パスワードを新規に入力するかどうか</summary>
		private bool isNewPassword;

		/// <summary>なんらかの設定値を変更したかどうか</summary>
		private bool isChanged;

		/// <summary>もともと既定のユーザーだったかを示す値</summary>
		private bool isDefaultUser;

		/// <summary>
		/// Windows フォーム デザイナの変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBoxPasswordShow;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxPass;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton radioButtonPasswordOn;
		private System.Windows.Forms.RadioButton radioButtonPasswordOff;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Label labelUsernameError;
		private System.Windows.Forms.CheckBox checkBoxIsDefaultUser;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox checkBoxAutoBackup;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxDatafile;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox checkBoxIsAskNewVersion;


		public UcAccountSetting()
		{
			//この呼び出しはデザイナ@Windows Form で必要です。
			InitializeComponent();
		}

		/// <summary>
		/// コントロールを初期化する。
		/// </summary>
		/// <param name="kakeibo"></param>
		internal void Init( KakeiboAppli kakeibo )
		{
			// Stored first because every handler hooked below reads kakeibo.User.
			this.kakeibo = kakeibo;

			textBoxName.Text = kakeibo.User.Name;
			DefaultUser defUser = new DefaultUser();
			if( defUser.IsDefaultUser( kakeibo.User ) )
			{
				checkBoxIsDefaultUser.Checked = true;
				isDefaultUser = true;
			}
			// Attached only after the initial Checked value is set, so loading a default user does
			// not set isChanged.
			checkBoxIsDefaultUser.CheckedChanged += checkBoxIsDefaultUser_CheckedChanged;

			//パスワード
			if( kakeibo.User.IsHavePassword )
			{
				radioButtonPasswordOn.Checked = true;
				textBoxPass.Enabled = true;
				// The stored password is not shown here, only eight asterisks. textBoxPass_KeyDown
				// and textBoxPass_MouseDown treat this text as a placeholder until a new entry
				// starts.
				textBoxPass.Text = "********";
			}
			else
			{
				radioButtonPasswordOff.Checked = true;
				textBoxPass.Enabled = false;
			}
			textBoxPass.KeyDown += new KeyEventHandler(this.textBoxPass_KeyDown);
			textBoxPass.MouseDown += new MouseEventHandler(this.textBoxPass_MouseDown);

			textBoxPass.UseSystemPasswordChar = !kakeibo.User.IsShowPassword;

			// Hooked after the radio button was set above, so the initial selection does not set
			// isChanged or move focus.
			radioButtonPasswordOn.CheckedChanged += new EventHandler(this.radioButtonPasswordOn_CheckedChanged);
			radioButtonPasswordOff.CheckedChanged += new EventHandler(this.radioButtonPasswordOff_CheckedChanged);
			if( kakeibo.User.IsHavePassword )
			{
				// While the field holds the placeholder, the show checkbox stays disabled. It is
				// enabled again by Delete or Back in textBoxPass_KeyDown, or by
				// radioButtonPasswordOn_CheckedChanged once a new entry exists.
				checkBoxPasswordShow.Enabled = false;
			}
			checkBoxPasswordShow.Checked = kakeibo.User.IsShowPassword;
			checkBoxPasswordShow.CheckedChanged += new EventHandler(this.checkBoxPasswordShow_CheckedChanged);

			//データ
			textBoxDatafile.Text = Path.GetFullPath( kakeibo.User.DatabaseFile );
			checkBoxAutoBackup.Checked = Backup.IsAutoBackup;
			checkBoxAutoBackup.CheckedChanged += checkBoxAutoBackup_CheckedChanged;

			//アップデート
			checkBoxIsAskNewVersion.Checked = CommonConfigs.IsAskNewVersion;
			// Hooked after the initial value, so loading does not write CommonConfigs.
			checkBoxIsAskNewVersion.CheckedChanged += checkBoxIsAskNewVersion_CheckedChanged;
		}

		/// <summary>
		/// 選択された時
		/// </summary>
		internal override void SelectedTab()
		{
			//ユーザー名設定画面を設定 ユーザー名のテキストボックスをフォーカス
			textBoxName.Focus();

			// ユーザー名のテキストボックスの末尾にカーソルを置く
			int strlength = textBoxName.Text != null ? textBoxName.Text.Length : 0;
			// A start of Text.Length with length 0 puts the caret after the last character with
			// nothing selected.
			textBoxName.Select( strlength, 0 );

			//エラー表示クリア
			labelUsernameError.Text = null;
		}

		/// <summary>
		/// 設定を隠す前に呼ばれる。falseを返すと現在の画面にとどまる。
		/// </summary>
		/// <returns>設定を隠して良いならtrue</returns>
		internal override bool DeselectingTab()
		{
			// Switching away uses the same check as OK, so a blank name keeps the user on this
			// tab.
			return Submiting();
		}

		/// <summary>
		/// OKボタンなどが押されたとき呼ばれる。
		/// falseを返すとウィンドウは閉じない。
		/// </summary>
		/// <returns>ウィンドウを閉じてよいならtrue</returns>
		internal override bool Submiting()
		{
			//入力チェック
			//ユーザー名
			if( textBoxName.Text==null || textBoxName.Text.Length <= 0 )
			{
				string error = "ユーザー名を入力してください。";
				labelUsernameError.Text = error;
				// The message stays until SelectedTab clears it the next time this tab is
				// selected.
				return false;
			}

			return true;
		}

		/// <summary>
		/// パスワードの入力欄がkeydownされたら呼ばれる
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void textBoxPass_KeyDown( object sender , KeyEventArgs e )
		{
			// isNewPassword is only ever set to true here, so after the first new entry every key
			// is typed normally.
			if( isNewPassword ) return;
			if( !kakeibo.User.IsHavePassword )
			{
				// With no stored password there is no placeholder, so the first key already starts
				// a new entry and is not suppressed.
				isNewPassword = true;
				return;
			}
			// Over the placeholder only Delete or Back does anything: it empties the field and
			// starts a new entry. Other keys are handled and type no character.
			if( e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back )
			{
				textBoxPass.Text = null;
				isNewPassword = true;
				checkBoxPasswordShow.Enabled = true;	//「表示」チェックボックス有効化
			}
			e.SuppressKeyPress = true;
		}
		/// <summary>
		/// パスワードの入力欄でマウスボタンが押されたら呼ばれる
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void textBoxPass_MouseDown( object sender , MouseEventArgs e )
		{
			if( !isNewPassword )
			{
				// While the placeholder is shown, a click selects all of it instead of placing a
				// caret inside.
				textBoxPass.SelectAll();
			}
		}

		/// <summary>
		/// パスワードありのラジオボタンがオンにされたら呼ばれる
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void radioButtonPasswordOn_CheckedChanged( object sender , EventArgs e )
		{
			textBoxPass.Enabled = true;
			// Enabled only when no stored password can be behind the placeholder, so the
			// placeholder cannot be unmasked.
			checkBoxPasswordShow.Enabled = isNewPassword || !kakeibo.User.IsHavePassword;

			textBoxPass.Focus();
			textBoxPass.SelectAll();
			isChanged = true;
		}
		/// <summary>
		/// パスワードなしのラジオボタンがオンにされたら呼ばれる
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void radioButtonPasswordOff_CheckedChanged( object sender , EventArgs e )
		{
			textBoxPass.Enabled = false;
			checkBoxPasswordShow.Enabled = false;
			isChanged = true;
		}

		/// <summary>
		/// パスワードを表示チェックボックスの表示が変わったとき
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント引数</param>
		private void checkBoxPasswordShow_CheckedChanged( object sender , EventArgs e )
		{
			// "表示"にチェック…パスワードは"表示"
			// "表示"にチェックなし…パスワードは"非表示"
			textBoxPass.UseSystemPasswordChar = !checkBoxPasswordShow.Checked;
			isChanged = true;
		}

		/// <summary>
		/// Only marks the change; the default-user record is written in UpdateData.
		/// </summary>
		private void checkBoxIsDefaultUser_CheckedChanged( object sender , EventArgs e )
		{
			isChanged = true;
		}

		/// <summary>
		/// 設定変更の確定処理 データ更新はコレを使う
		/// </summary>
		internal override void UpdateData()
		{
			if( textBoxName.Text != kakeibo.User.Name )
			{
				isChanged = true;
			}
			// A new entry counts as a change even if the user typed the same password again.
			if( isNewPassword )
			{
				isChanged = true;
			}
			// With no edits nothing is written, including IsShowPassword and the backup flag.
			if( !isChanged ) return;

			if( kakeibo.User.Name != textBoxName.Text )
			{
				kakeibo.SetUserName( textBoxName.Text );
			}
			if( radioButtonPasswordOff.Checked )
			{
				// "None" clears the password with null, whatever the field holds.
				kakeibo.User.NewPassword( null );
			}
			else
			{
				// If "on" is chosen but the placeholder was never replaced, the stored password is
				// kept.
				if( isNewPassword )
				{
					kakeibo.User.NewPassword( textBoxPass.Text );
				}
			}
			kakeibo.User.Update();

			// Set after User.Update().
			kakeibo.User.IsShowPassword = checkBoxPasswordShow.Checked;

			//バックアップ設定
			Backup.IsAutoBackup = checkBoxAutoBackup.Checked;

			DefaultUser defUser = new DefaultUser();
			// If the box is checked, the current user is passed. If it is unchecked but the user
			// was the default at Init, null is passed. Example: isDefaultUser true and box
			// unchecked gives defUser.Update(null). If the user was not the default and the box is
			// unchecked, DefaultUser is left alone.
			if( checkBoxIsDefaultUser.Checked || isDefaultUser )
			{
				UserData newDefUser = null;
				if( checkBoxIsDefaultUser.Checked )
				{
					newDefUser = kakeibo.User;
				}
				defUser.Update( newDefUser );
			}
		}

		/// <summary>
		/// 自動バックアップのチェックボックスがチェックされたとき
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント引数</param>
		private void checkBoxAutoBackup_CheckedChanged( object sender , EventArgs e )
		{
			isChanged = true;
		}

		/// <summary>
		/// 新バージョンを確認するかどうかのチェックボックスがチェックされたとき
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント引数</param>
		private void checkBoxIsAskNewVersion_CheckedChanged( object sender , EventArgs e )
		{
			// Written straight to CommonConfigs instead of waiting for UpdateData, and isChanged
			// is not set.
			CommonConfigs.IsAskNewVersion = checkBoxIsAskNewVersion.Checked;
		}


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが dispose される場合は true、dispose されない場合は false</param>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			groupBox1 = new GroupBox();
			checkBoxIsDefaultUser = new CheckBox();
			labelUsernameError = new Label();
			radioButtonPasswordOn = new RadioButton();
			radioButtonPasswordOff = new RadioButton();
			checkBoxPasswordShow = new CheckBox();
			textBoxName = new TextBox();
			label1 = new Label();
			textBoxPass = new TextBox();
			label2 = new Label();
			toolTip = new ToolTip( components );
			groupBox2 = new GroupBox();
			label3 = new Label();
			textBoxDatafile = new TextBox();
			checkBoxAutoBackup = new CheckBox();
			groupBox3 = new GroupBox();
			checkBoxIsAskNewVersion = new CheckBox();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			groupBox3.SuspendLayout();
			SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add( checkBoxIsDefaultUser );
			groupBox1.Controls.Add( labelUsernameError );
			groupBox1.Controls.Add( radioButtonPasswordOn );
			groupBox1.Controls.Add( radioButtonPasswordOff );
			groupBox1.Controls.Add( checkBoxPasswordShow );
			groupBox1.Controls.Add( textBoxName );
			groupBox1.Controls.Add( label1 );
			groupBox1.Controls.Add( textBoxPass );
			groupBox1.Controls.Add( label2 );
			groupBox1.Location = new System.Drawing.Point( 0 , 0 );
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size( 368 , 116 );
			groupBox1.TabIndex = 42;
			groupBox1.TabStop = false;
			groupBox1.Text = "ユーザー";
			// 
			// checkBoxIsDefaultUser
			// 
			checkBoxIsDefaultUser.AutoSize = true;
			checkBoxIsDefaultUser.Location = new System.Drawing.Point( 70 , 43 );
			checkBoxIsDefaultUser.Name = "checkBoxIsDefaultUser";
			checkBoxIsDefaultUser.Size = new System.Drawing.Size( 126 , 16 );
			checkBoxIsDefaultUser.TabIndex = 23;
			checkBoxIsDefaultUser.Text = "既定のユーザーにする";
			checkBoxIsDefaultUser.UseVisualStyleBackColor = true;
			// 
			// labelUsernameError
			// 
			labelUsernameError.AutoSize = true;
			labelUsernameError.ForeColor = System.Drawing.Color.Crimson;
			labelUsernameError.Location = new System.Drawing.Point( 207 , 21 );
			labelUsernameError.Name = "labelUsernameError";
			labelUsernameError.Size = new System.Drawing.Size( 0 , 12 );
			labelUsernameError.TabIndex = 22;
			// 
			// radioButtonPasswordOn
			// 
			radioButtonPasswordOn.AutoSize = true;
			radioButtonPasswordOn.Location = new System.Drawing.Point( 70 , 91 );
			radioButtonPasswordOn.Name = "radioButtonPasswordOn";
			radioButtonPasswordOn.Size = new System.Drawing.Size( 41 , 16 );
			radioButtonPasswordOn.TabIndex = 21;
			radioButtonPasswordOn.TabStop = true;
			radioButtonPasswordOn.Text = "あり";
			radioButtonPasswordOn.UseVisualStyleBackColor = true;
			// 
			// radioButtonPasswordOff
			// 
			radioButtonPasswordOff.AutoSize = true;
			radioButtonPasswordOff.Location = new System.Drawing.Point( 70 , 69 );
			radioButtonPasswordOff.Name = "radioButtonPasswordOff";
			radioButtonPasswordOff.Size = new System.Drawing.Size( 42 , 16 );
			radioButtonPasswordOff.TabIndex = 20;
			radioButtonPasswordOff.TabStop = true;
			radioButtonPasswordOff.Text = "なし";
			radioButtonPasswordOff.UseVisualStyleBackColor = true;
			// 
			// checkBoxPasswordShow
			// 
			checkBoxPasswordShow.AutoSize = true;
			checkBoxPasswordShow.Location = new System.Drawing.Point( 263 , 91 );
			checkBoxPasswordShow.Name = "checkBoxPasswordShow";
			checkBoxPasswordShow.Size = new System.Drawing.Size( 48 , 16 );
			checkBoxPasswordShow.TabIndex = 19;
			checkBoxPasswordShow.Text = "表示";
			checkBoxPasswordShow.UseVisualStyleBackColor = true;
			// 
			// textBoxName
			// 
			textBoxName.Location = new System.Drawing.Point( 70 , 18 );
			textBoxName.Name = "textBoxName";
			textBoxName.Size = new System.Drawing.Size( 130 , 19 );
			textBoxName.TabIndex = 16;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point( 8 , 22 );
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size( 57 , 12 );
			label1.TabIndex = 14;
			label1.Text = "ユーザー名";
			// 
			// textBoxPass
			// 
			textBoxPass.ImeMode = System.Windows.Forms.ImeMode.Disable;
			textBoxPass.Location = new System.Drawing.Point( 120 , 89 );
			textBoxPass.Name = "textBoxPass";
			textBoxPass.Size = new System.Drawing.Size( 130 , 19 );
			textBoxPass.TabIndex = 17;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point( 10 , 72 );
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size( 52 , 12 );
			label2.TabIndex = 15;
			label2.Text = "パスワード";
			// 
			// toolTip
			// 
			toolTip.IsBalloon = true;
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add( label3 );
			groupBox2.Controls.Add( textBoxDatafile );
			groupBox2.Controls.Add( checkBoxAutoBackup );
			groupBox2.Location = new System.Drawing.Point( 0 , 123 );
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size( 370 , 68 );
			groupBox2.TabIndex = 43;
			groupBox2.TabStop = false;
			groupBox2.Text = "データ";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point( 7 , 23 );
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size( 69 , 12 );
			label3.TabIndex = 2;
			label3.Text = "データファイル:";
			// 
			// textBoxDatafile
			// 
			textBoxDatafile.Location = new System.Drawing.Point( 82 , 19 );
			textBoxDatafile.Name = "textBoxDatafile";
			textBoxDatafile.ReadOnly = true;
			textBoxDatafile.Size = new System.Drawing.Size( 282 , 19 );
			textBoxDatafile.TabIndex = 1;
			// 
			// checkBoxAutoBackup
			// 
			checkBoxAutoBackup.AutoSize = true;
			checkBoxAutoBackup.Location = new System.Drawing.Point( 82 , 44 );
			checkBoxAutoBackup.Name = "checkBoxAutoBackup";
			checkBoxAutoBackup.Size = new System.Drawing.Size( 138 , 16 );
			checkBoxAutoBackup.TabIndex = 0;
			checkBoxAutoBackup.Text = "終了時にバックアップする";
			checkBoxAutoBackup.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			groupBox3.Controls.Add( checkBoxIsAskNewVersion );
			groupBox3.Location = new System.Drawing.Point( 0 , 198 );
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size( 366 , 40 );
			groupBox3.TabIndex = 44;
			groupBox3.TabStop = false;
			groupBox3.Text = "アップデート";
			// 
			// checkBoxIsAskNewVersion
			// 
			checkBoxIsAskNewVersion.AutoSize = true;
			checkBoxIsAskNewVersion.Location = new System.Drawing.Point( 11 , 18 );
			checkBoxIsAskNewVersion.Name = "checkBoxIsAskNewVersion";
			checkBoxIsAskNewVersion.Size = new System.Drawing.Size( 145 , 16 );
			checkBoxIsAskNewVersion.TabIndex = 0;
			checkBoxIsAskNewVersion.Text = "起動時に更新を確認する";
			checkBoxIsAskNewVersion.UseVisualStyleBackColor = true;
			// 
			// UcAccountSetting
			// 
			AutoScaleDimensions = new System.Drawing.SizeF( 6F , 12F );
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add( groupBox3 );
			Controls.Add( groupBox2 );
			Controls.Add( groupBox1 );
			Name = "UcAccountSetting";
			Size = new System.Drawing.Size( 370 , 250 );
			groupBox1.ResumeLayout( false );
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout( false );
			groupBox2.PerformLayout();
			groupBox3.ResumeLayout( false );
			groupBox3.PerformLayout();
			ResumeLayout( false );

		}
		#endregion

	}//class
}//namespace
