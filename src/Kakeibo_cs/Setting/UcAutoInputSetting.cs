/*
 * Settings tab with no values of its own: two buttons, each of which raises the ShowAutoInput
 * event so that the owner can open the matching editor. Nothing here overrides saving or
 * validation.
 */
using System;
using Kakeibo_cs.Component;

namespace Kakeibo_cs.Setting
{
	public class UcAutoInputSetting : TabUserControl
	{
		/// <summary>
		/// Raised by both buttons with no arguments. The call sites invoke it directly, so a
		/// subscriber is expected before a button is clicked.
		/// </summary>
		internal event Action ShowAutoInput;


		/// <summary>
		/// Windows フォーム デザイナの変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox2;
		private LineHeightLabel lineHeightLabel1;
		private System.Windows.Forms.Button buttonShowAutoInput;
		private System.Windows.Forms.GroupBox groupBox1;
		private LineHeightLabel lineHeightLabel2;
		private System.Windows.Forms.Button buttonShowFavorite;


		public UcAutoInputSetting()
		{
			//この呼び出しはデザイナ@Windows Form で必要です。
			InitializeComponent();
		}

		/// <summary>
		/// buttonShowAutoInput がクリックされたとき
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント引数</param>
		private void buttonShowAutoInput_Click( object sender , EventArgs e )
		{
			ShowAutoInput();
		}

		/// <summary>
		/// buttonShowFavorite がクリックされたとき
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント引数</param>
		private void buttonShowFavorite_Click( object sender , EventArgs e )
		{
			// Raises the same event as the auto-input button, so a subscriber cannot tell which of
			// the two buttons was clicked.
			ShowAutoInput();
		}


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが dispose される場合は true、dispose されない場合は false</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Designer components are released before the base control disposes its children.
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lineHeightLabel1 = new Kakeibo_cs.Component.LineHeightLabel();
			this.buttonShowAutoInput = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lineHeightLabel2 = new Kakeibo_cs.Component.LineHeightLabel();
			this.buttonShowFavorite = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lineHeightLabel1);
			this.groupBox2.Controls.Add(this.buttonShowAutoInput);
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(368, 83);
			this.groupBox2.TabIndex = 44;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "自動入力";
			// 
			// lineHeightLabel1
			// 
			this.lineHeightLabel1.BackColor = System.Drawing.Color.Transparent;
			this.lineHeightLabel1.LineSpace = 2;
			this.lineHeightLabel1.Location = new System.Drawing.Point(12, 18);
			this.lineHeightLabel1.Name = "lineHeightLabel1";
			this.lineHeightLabel1.Size = new System.Drawing.Size(184, 26);
			this.lineHeightLabel1.TabIndex = 45;
			this.lineHeightLabel1.Text = "毎月支払う料金などを登録します。\r\n指定の日に家計簿に追加されます。";
			// 
			// buttonShowAutoInput
			// 
			this.buttonShowAutoInput.Location = new System.Drawing.Point(123, 51);
			this.buttonShowAutoInput.Name = "buttonShowAutoInput";
			this.buttonShowAutoInput.Size = new System.Drawing.Size(120, 23);
			this.buttonShowAutoInput.TabIndex = 41;
			this.buttonShowAutoInput.Text = "設定を開く";
			this.buttonShowAutoInput.UseVisualStyleBackColor = true;
			this.buttonShowAutoInput.Click += new System.EventHandler(this.buttonShowAutoInput_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lineHeightLabel2);
			this.groupBox1.Controls.Add(this.buttonShowFavorite);
			this.groupBox1.Location = new System.Drawing.Point(0, 89);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(367, 86);
			this.groupBox1.TabIndex = 45;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "よく使う";
			// 
			// lineHeightLabel2
			// 
			this.lineHeightLabel2.BackColor = System.Drawing.Color.Transparent;
			this.lineHeightLabel2.LineSpace = 2;
			this.lineHeightLabel2.Location = new System.Drawing.Point(12, 19);
			this.lineHeightLabel2.Name = "lineHeightLabel2";
			this.lineHeightLabel2.Size = new System.Drawing.Size(287, 30);
			this.lineHeightLabel2.TabIndex = 47;
			this.lineHeightLabel2.Text = "家計簿でよく使う種類や内容を登録します。\r\n種類を選ぶとき右側に表示されます。";
			// 
			// buttonShowFavorite
			// 
			this.buttonShowFavorite.Location = new System.Drawing.Point(123, 52);
			this.buttonShowFavorite.Name = "buttonShowFavorite";
			this.buttonShowFavorite.Size = new System.Drawing.Size(120, 23);
			this.buttonShowFavorite.TabIndex = 42;
			this.buttonShowFavorite.Text = "設定を開く";
			this.buttonShowFavorite.UseVisualStyleBackColor = true;
			this.buttonShowFavorite.Click += new System.EventHandler(this.buttonShowFavorite_Click);
			// 
			// UcAutoInputSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Name = "UcAutoInputSetting";
			this.Size = new System.Drawing.Size(370, 250);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}//class
}//namespace
