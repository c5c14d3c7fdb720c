namespace Kakeibo_cs
{
    partial class MenuCalendar
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.borderPanel1 = new Kakeibo_cs.Component.RoundBorderPanel();
            this.labelToday = new System.Windows.Forms.Label();
            this.picCalendar = new System.Windows.Forms.PictureBox();
            this.borderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCalendar)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 0;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = System.Drawing.Color.Transparent;
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(209)))), ((int)(((byte)(163)))));
            this.borderPanel1.Controls.Add(this.labelToday);
            this.borderPanel1.Controls.Add(this.picCalendar);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanel1.Location = new System.Drawing.Point(0, 0);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(178, 220);
            this.borderPanel1.TabIndex = 5;
            // 
            // labelToday
            // 
            this.labelToday.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.labelToday.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelToday.Location = new System.Drawing.Point(24, 201);
            this.labelToday.Name = "labelToday";
            this.labelToday.Size = new System.Drawing.Size(130, 15);
            this.labelToday.TabIndex = 4;
            this.labelToday.Text = "label1";
            this.labelToday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picCalendar
            // 
            this.picCalendar.BackgroundImage = global::Kakeibo_cs.Properties.Resources.CalendarBackground;
            this.picCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCalendar.Location = new System.Drawing.Point(5, 5);
            this.picCalendar.Name = "picCalendar";
            this.picCalendar.Size = new System.Drawing.Size(168, 192);
            this.picCalendar.TabIndex = 3;
            this.picCalendar.TabStop = false;
            // 
            // MenuCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.borderPanel1);
            this.Name = "MenuCalendar";
            this.Size = new System.Drawing.Size(178, 220);
            this.borderPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCalendar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picCalendar;
        private System.Windows.Forms.Label labelToday;
        private System.Windows.Forms.ToolTip toolTip1;
        private Kakeibo_cs.Component.RoundBorderPanel borderPanel1;
    }
}
