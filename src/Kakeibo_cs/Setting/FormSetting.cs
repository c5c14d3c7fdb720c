/*
 * Settings dialog with four tabs, each holding one `TabUserControl`. `UserInit` must run after
 * construction to load the tabs and attach the tab and auto-input handlers. Leaving a tab is
 * cancelled when its `DeselectingTab` fails. OK first checks every tab and selects the first one
 * that fails; only when all pass does it save every tab with `UpdateData` and close. The
 * auto-input button goes through the same OK path, and `ShowAutoInput` is raised only after the
 * dialog has closed with OK.
 */
using System;
using System.Windows.Forms;
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs.Setting
{
	/// <summary>
	/// 設定ダイアログ。各タブ(TabUserControl)の変更は OK で確定し、キャンセルでは保存しない。
	/// </summary>
	public class FormSetting : ChildForm
	{
		private KakeiboAppli kakeibo;

		/// <summary>自動入力の設定を開くため閉じたかどうか</summary>
		private bool isShowAutoInput;

		/// <summary>
		/// 自動入力タブのボタンで変更を確定し、ダイアログが閉じた後に発生する。
		/// </summary>
		public event Action ShowAutoInput;

		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageAccount;
		private System.Windows.Forms.TabPage tabPageCategory;
		private System.Windows.Forms.TabPage tabPageCredit;
		private System.Windows.Forms.TabPage tabPageAutoInput;
		private UcAccountSetting ucAccountSetting;
		private UcCategorySetting ucCategorySetting;
		private UcCreditSetting ucCreditSetting;
		private UcAutoInputSetting ucAutoInputSetting;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;


		public FormSetting( KakeiboAppli kakeibo )
		{
			InitializeComponent();
			this.kakeibo = kakeibo;
		}

		/// <summary>
		/// ログイン中のユーザーの設定を各タブに読み込む。
		/// </summary>
		public void UserInit()
		{
			ucAccountSetting.Init( kakeibo );
			ucCategorySetting.Init( kakeibo );
			ucCreditSetting.Init( kakeibo );
			// Each call attaches these handlers again, so `UserInit` belongs once per form.
			ucAutoInputSetting.ShowAutoInput += ucAutoInputSetting_ShowAutoInput;
			tabControl.Deselecting += tabControl_Deselecting;
			tabControl.Selected += tabControl_Selected;
		}

		/// <summary>
		/// 種類のタブを、指定した種類を選んだ状態で開く。
		/// </summary>
		public void OpenCategoryEdit( CategoryData data )
		{
			tabControl.SelectedTab = tabPageCategory;
			ucCategorySetting.EditCategory( data );
		}

		/// <summary>
		/// カードのタブを開く。
		/// </summary>
		public void ShowCredit()
		{
			tabControl.SelectedTab = tabPageCredit;
		}

		private TabUserControl tabOf( TabPage page )
		{
			// Every page holds exactly one control, added in `InitializeComponent`, and that
			// control is the tab's handler.
			return (TabUserControl)page.Controls[0];
		}

		protected override void OnShown( EventArgs e )
		{
			base.OnShown( e );
			// `tabControl_Selected` ignores changes while the form is hidden, so the tab selected
			// before showing is notified here.
			tabOf( tabControl.SelectedTab ).SelectedTab();
		}

		private void tabControl_Deselecting( object sender , TabControlCancelEventArgs e )
		{
			// Cancelling keeps the user on a tab whose input did not pass.
			if( e.TabPage != null && !tabOf( e.TabPage ).DeselectingTab() )
			{
				e.Cancel = true;
			}
		}

		private void tabControl_Selected( object sender , TabControlEventArgs e )
		{
			// Tab changes made by `OpenCategoryEdit` or `ShowCredit` before showing are skipped
			// here and picked up by `OnShown`.
			if( e.TabPage != null && Visible )
			{
				tabOf( e.TabPage ).SelectedTab();
			}
		}

		/// <summary>
		/// すべてのタブの入力が正しければ、すべてのタブの変更を確定して閉じる。
		/// </summary>
		private void buttonOK_Click( object sender , EventArgs e )
		{
			foreach( TabPage page in tabControl.TabPages )
			{
				// The first failing page is selected and nothing is saved, so no tab is saved
				// unless all pass.
				if( !tabOf( page ).DeselectingTab() || !tabOf( page ).Submiting() )
				{
					tabControl.SelectedTab = page;
					return;
				}
			}
			foreach( TabPage page in tabControl.TabPages )
			{
				tabOf( page ).UpdateData();
			}
			// Setting `DialogResult` on a modal form closes it.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 自動入力の設定を開くときは、OK と同じく変更を確定して閉じる
		/// </summary>
		private void ucAutoInputSetting_ShowAutoInput()
		{
			// Mono は DialogResult を設定した時点で閉じるイベントを起こすので、先に立てておく
			isShowAutoInput = true;
			buttonOK_Click( null , null );
			// A failed check leaves `DialogResult` unchanged, so the flag drops back to false and
			// the event is not raised.
			isShowAutoInput = DialogResult == DialogResult.OK;
		}

		protected override void OnFormClosed( FormClosedEventArgs e )
		{
			base.OnFormClosed( e );
			// The event is raised after the base close handling, so subscribers see the dialog
			// already closed.
			if( isShowAutoInput && ShowAutoInput != null )
			{
				ShowAutoInput();
			}
		}


		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			tabControl = new TabControl();
			tabPageAccount = new TabPage();
			tabPageCategory = new TabPage();
			tabPageCredit = new TabPage();
			tabPageAutoInput = new TabPage();
			ucAccountSetting = new UcAccountSetting();
			ucCategorySetting = new UcCategorySetting();
			ucCreditSetting = new UcCreditSetting();
			ucAutoInputSetting = new UcAutoInputSetting();
			buttonOK = new Button();
			buttonCancel = new Button();
			tabControl.SuspendLayout();
			SuspendLayout();
			// 
			// tabControl
			// 
			tabControl.Controls.Add( tabPageAccount );
			tabControl.Controls.Add( tabPageCategory );
			tabControl.Controls.Add( tabPageCredit );
			tabControl.Controls.Add( tabPageAutoInput );
			tabControl.Location = new System.Drawing.Point( 12 , 12 );
			tabControl.Name = "tabControl";
			tabControl.SelectedIndex = 0;
			tabControl.Size = new System.Drawing.Size( 394 , 290 );
			tabControl.TabIndex = 0;
			// 
			// tabPages
			// 
			tabPageAccount.Controls.Add( ucAccountSetting );
			tabPageAccount.Name = "tabPageAccount";
			tabPageAccount.Text = "ユーザー";
			tabPageCategory.Controls.Add( ucCategorySetting );
			tabPageCategory.Name = "tabPageCategory";
			tabPageCategory.Text = "種類";
			tabPageCredit.Controls.Add( ucCreditSetting );
			tabPageCredit.Name = "tabPageCredit";
			tabPageCredit.Text = "カード";
			tabPageAutoInput.Controls.Add( ucAutoInputSetting );
			tabPageAutoInput.Name = "tabPageAutoInput";
			tabPageAutoInput.Text = "自動入力";
			foreach( TabPage page in tabControl.TabPages )
			{
				page.Padding = new Padding( 3 );
				page.UseVisualStyleBackColor = true;
				page.Controls[0].Location = new System.Drawing.Point( 8 , 8 );
			}
			// 
			// buttonOK
			// 
			buttonOK.Location = new System.Drawing.Point( 224 , 312 );
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new System.Drawing.Size( 88 , 23 );
			buttonOK.TabIndex = 1;
			buttonOK.Text = "OK";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += new EventHandler( buttonOK_Click );
			// 
			// buttonCancel
			// 
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new System.Drawing.Point( 318 , 312 );
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size( 88 , 23 );
			buttonCancel.TabIndex = 2;
			buttonCancel.Text = "キャンセル";
			buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormSetting
			// 
			AutoScaleDimensions = new System.Drawing.SizeF( 6F , 12F );
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = buttonCancel;
			ClientSize = new System.Drawing.Size( 418 , 347 );
			Controls.Add( tabControl );
			Controls.Add( buttonOK );
			Controls.Add( buttonCancel );
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormSetting";
			ShowIcon = false;
			ShowInTaskbar = false;
			Text = "設定";
			tabControl.ResumeLayout( false );
			ResumeLayout( false );
		}
		#endregion

	}//class
}//namespace
