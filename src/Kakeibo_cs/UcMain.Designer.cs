namespace Kakeibo_cs {
	partial class UcMain {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.menuHead = new Kakeibo_cs.MenuHead();
			this.menuBar = new Kakeibo_cs.MenuBar();
			this.SuspendLayout();
			// 
			// menuHead
			// 
			this.menuHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.menuHead.BackColor = System.Drawing.SystemColors.Window;
			this.menuHead.Location = new System.Drawing.Point(12, 29);
			this.menuHead.Name = "menuHead";
			this.menuHead.Size = new System.Drawing.Size(716, 50);
			this.menuHead.TabIndex = 2;
			// 
			// menuBar
			// 
			this.menuBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.menuBar.Location = new System.Drawing.Point(0, 0);
			this.menuBar.Name = "menuBar";
			this.menuBar.Size = new System.Drawing.Size(740, 24);
			this.menuBar.TabIndex = 0;
			// 
			// UcMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.menuHead);
			this.Controls.Add(this.menuBar);
			this.Name = "UcMain";
			this.Size = new System.Drawing.Size(740, 550);
			this.ResumeLayout(false);

		}

		private Kakeibo_cs.MenuHead menuHead;
		private MenuBar menuBar;

		#endregion
	}
}
