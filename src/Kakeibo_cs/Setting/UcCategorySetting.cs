/*
 * Edits the category list on top of the shared list base. Init builds a table whose columns match
 * the array from rowOf, fills an icon palette from the setting's icon list, then hands the stored
 * rows to initList. The hooks send registration and use checks, sort swaps, deletes and saves to
 * AccountCategorySetting and AccountFavorite. When the selected row changes, showRow shows its
 * income/expenditure and icon in the side controls. The radio buttons and icon clicks write back
 * into the current row and set isChanged, so nothing reaches the stored data until UpdateData
 * calls store.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs.Setting
{
	/// <summary>
	/// 種類の設定タブ。追加・名前・アイコン・収支・使用・並び順・削除を一覧で編集し、UpdateData で
	/// まとめて保存する。Init を表示前に呼ぶ。
	/// </summary>
	public class UcCategorySetting : UcListSetting<CategoryData>
	{
		/// <summary>
		/// Created in Init, and every hook that touches stored categories goes through this
		/// instance, so Init has to run before any list operation.
		/// </summary>
		private AccountCategorySetting setting;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGridViewCheckBoxColumn columnUse;
		private System.Windows.Forms.DataGridViewImageColumn columnIcon;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnInEx;
		private System.Windows.Forms.RadioButton radioButtonIncome;
		private System.Windows.Forms.RadioButton radioButtonExpenditure;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelIcon;


		public UcCategorySetting()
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
			setting = new AccountCategorySetting();

			// Column order must match the array returned by rowOf, because
			// DataRowCollection.Add(object[]) assigns values by position.
			table = new DataTableSetting();
			table.Columns.Add( "Use" , typeof( bool ) );
			table.Columns.Add( "Icon" , typeof( System.Drawing.Image ) );
			table.Columns.Add( "Name" , typeof( string ) );
			table.Columns.Add( "InEx" , typeof( CategoryInEx ) );
			table.Columns.Add( "IconName" , typeof( string ) );
			table.Columns.Add( "Data" , typeof( CategoryData ) );

			// Adds one 24x24 clickable picture per icon. Its Tag carries the icon name, which
			// iconImage_Click copies into the row and showIcon compares against to frame the
			// chosen picture.
			foreach( CategoryIconImage icon in setting.IconList() )
			{
				ClickImage image = new ClickImage();
				image.Image = icon.Image;
				image.Size = new System.Drawing.Size( 24 , 24 );
				image.SizeMode = PictureBoxSizeMode.CenterImage;
				image.Margin = new Padding( 1 );
				image.Tag = icon.Name;
				image.Click += new EventHandler( iconImage_Click );
				flowLayoutPanelIcon.Controls.Add( image );
			}

			// Only the income button is wired. Both radio buttons sit in the same group box, so
			// checking either one changes income's Checked and raises this handler.
			radioButtonIncome.CheckedChanged += new EventHandler( radioButtonIncome_CheckedChanged );
			initList( kakeibo , setting.Rows.Values );
		}

		/// <summary>
		/// 指定した種類の行を選ぶ。
		/// </summary>
		internal void EditCategory( CategoryData data )
		{
			// Matches by Id rather than by reference, so a CategoryData obtained elsewhere still
			// finds its row. If no row matches, the selection is left as it was.
			for( int i = 0 ; i < table.Rows.Count ; i++ )
			{
				if( ((CategoryData)table.Rows[i]["Data"]).Id == data.Id )
				{
					dataGridView.CurrentCell = dataGridView[ columnName.Index , i ];
				}
			}
		}

		protected override string ItemName { get { return "種類"; } }

		protected override object[] rowOf( CategoryData data )
		{
			// Icon holds the image the grid displays, while IconName holds the key that store
			// writes back.
			return new object[] { data.Use , data.IconImage , data.Name , data.InEx , data.IconName , data };
		}

		protected override CategoryData newData()
		{
			// A new category starts as an expenditure and in use. Because it is unregistered,
			// showRow leaves its income/expenditure choice enabled.
			CategoryData data = new CategoryData();
			data.Name = "新しい種類";
			data.InEx = CategoryInEx.Expenditure;
			data.Use = true;
			return data;
		}

		protected override bool isRegisterd( CategoryData data ) { return data.IsRegisterd; }

		protected override bool isUsed( CategoryData data )
		{
			// Checks both account rows and favorites, so the delete confirmation appears when
			// either one refers to the category.
			return setting.IsCategoryUsedInAccount( data ) || AccountFavorite.IsCategoryUsed( data );
		}

		protected override void exchangeSort( CategoryData data1 , CategoryData data2 ) { setting.ExchangeSort( data1 , data2 ); }

		protected override void deleteData( CategoryData data ) { setting.DeleteData( data ); }

		protected override void store( DataRow row , CategoryData data )
		{
			// Use comes from the grid's checkbox and Name from the text box, while InEx and
			// IconName come from the side controls.
			data.Use = (bool)row["Use"];
			data.Name = (string)row["Name"];
			data.IconName = (string)row["IconName"];
			data.InEx = (CategoryInEx)row["InEx"];
			data.Update();
		}

		protected override void markReload() { kakeibo.NeedReloadCategory = true; }

		/// <summary>
		/// 選択行の収支とアイコンを表示する
		/// </summary>
		protected override void showRow( DataRow row )
		{
			// Disables the radio buttons first, so when there is no row they stay off and only the
			// icon panel state matters.
			flowLayoutPanelIcon.Enabled = row != null;
			radioButtonIncome.Enabled = radioButtonExpenditure.Enabled = false;
			if( row == null ) return;
			// Setting Checked here raises radioButtonIncome_CheckedChanged, which returns at once
			// because the base sets isLoading around its call to showRow.
			radioButtonIncome.Checked = (CategoryInEx)row["InEx"] == CategoryInEx.Income;
			radioButtonExpenditure.Checked = !radioButtonIncome.Checked;
			// 登録済みの種類の収支は保存されない(CategoryData.Update)ので、追加した種類だけ選べる
			radioButtonIncome.Enabled = radioButtonExpenditure.Enabled = !((CategoryData)row["Data"]).IsRegisterd;
			showIcon( (string)row["IconName"] );
		}

		/// <summary>
		/// 選んでいるアイコンに枠を付ける
		/// </summary>
		private void showIcon( string iconName )
		{
			// Assumes every child of the panel is a ClickImage added in Init. Only the one whose
			// Tag equals the name gets a single border, and a name that matches no icon leaves
			// them all unframed.
			foreach( Control c in flowLayoutPanelIcon.Controls )
			{
				((ClickImage)c).BorderStyle = (string)c.Tag == iconName ? BorderStyle.FixedSingle : BorderStyle.None;
			}
		}

		private void radioButtonIncome_CheckedChanged( object sender , EventArgs e )
		{
			// Ignores the change while showRow is loading a row, and when no row is current.
			if( isLoading || dataGridView.CurrentDataRow == null ) return;
			dataGridView.CurrentDataRow["InEx"] = radioButtonIncome.Checked ? CategoryInEx.Income : CategoryInEx.Expenditure;
			isChanged = true;
		}

		private void iconImage_Click( object sender , EventArgs e )
		{
			DataRow row = dataGridView.CurrentDataRow;
			if( row == null ) return;
			// Copies both the key and the image, so the grid's icon column updates at once while
			// store later saves only the key.
			row["IconName"] = ((ClickImage)sender).Tag;
			row["Icon"] = ((ClickImage)sender).Image;
			showIcon( (string)row["IconName"] );
			isChanged = true;
		}

		private void dataGridView_CellFormatting( object sender , DataGridViewCellFormattingEventArgs e )
		{
			// The InEx column holds the enum value, which is displayed as the income or
			// expenditure label. FormattingApplied stops the grid from converting the enum itself,
			// and null values pass through unchanged.
			if( e.ColumnIndex == columnInEx.Index && e.Value != null )
			{
				e.Value = (CategoryInEx)e.Value == CategoryInEx.Income ? "収入" : "支出";
				e.FormattingApplied = true;
			}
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
			dataGridView = new DataGridViewSetting();
			columnUse = new DataGridViewCheckBoxColumn();
			columnIcon = new DataGridViewImageColumn();
			columnName = new DataGridViewTextBoxColumn();
			columnInEx = new DataGridViewTextBoxColumn();
			radioButtonIncome = new RadioButton();
			radioButtonExpenditure = new RadioButton();
			label2 = new Label();
			flowLayoutPanelIcon = new FlowLayoutPanel();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridView).BeginInit();
			SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add( dataGridView );
			addListControls( groupBox1 );
			groupBox1.Controls.Add( radioButtonIncome );
			groupBox1.Controls.Add( radioButtonExpenditure );
			groupBox1.Controls.Add( label2 );
			groupBox1.Controls.Add( flowLayoutPanelIcon );
			groupBox1.Location = new System.Drawing.Point( 0 , 0 );
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size( 368 , 246 );
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "種類";
			// 
			// dataGridView
			// 
			dataGridView.AutoGenerateColumns = false;
			dataGridView.Columns.AddRange( new DataGridViewColumn[] { columnUse , columnIcon , columnName , columnInEx } );
			dataGridView.Location = new System.Drawing.Point( 8 , 18 );
			dataGridView.Name = "dataGridView";
			dataGridView.ReadOnly = true;
			dataGridView.RowTemplate.Height = 24;
			dataGridView.SelectOnlyColumnName = "columnName";
			dataGridView.Size = new System.Drawing.Size( 192 , 190 );
			dataGridView.TabIndex = 0;
			dataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler( dataGridView_CellFormatting );
			// 
			// columnUse
			// 
			columnUse.DataPropertyName = "Use";
			columnUse.Name = "columnUse";
			columnUse.ToolTipText = "使用する";
			columnUse.Width = 22;
			// 
			// columnIcon
			// 
			columnIcon.DataPropertyName = "Icon";
			columnIcon.DefaultCellStyle.NullValue = null;
			columnIcon.Name = "columnIcon";
			columnIcon.Width = 24;
			// 
			// columnName
			// 
			columnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			columnName.DataPropertyName = "Name";
			columnName.Name = "columnName";
			// 
			// columnInEx
			// 
			columnInEx.DataPropertyName = "InEx";
			columnInEx.Name = "columnInEx";
			columnInEx.Width = 36;
			// 
			// radioButtonIncome
			// 
			radioButtonIncome.AutoSize = true;
			radioButtonIncome.Location = new System.Drawing.Point( 208 , 108 );
			radioButtonIncome.Name = "radioButtonIncome";
			radioButtonIncome.Size = new System.Drawing.Size( 47 , 16 );
			radioButtonIncome.TabIndex = 6;
			radioButtonIncome.Text = "収入";
			radioButtonIncome.UseVisualStyleBackColor = true;
			// 
			// radioButtonExpenditure
			// 
			radioButtonExpenditure.AutoSize = true;
			radioButtonExpenditure.Location = new System.Drawing.Point( 264 , 108 );
			radioButtonExpenditure.Name = "radioButtonExpenditure";
			radioButtonExpenditure.Size = new System.Drawing.Size( 47 , 16 );
			radioButtonExpenditure.TabIndex = 7;
			radioButtonExpenditure.Text = "支出";
			radioButtonExpenditure.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point( 208 , 134 );
			label2.Name = "label2";
			label2.Text = "アイコン";
			// 
			// flowLayoutPanelIcon
			// 
			flowLayoutPanelIcon.Location = new System.Drawing.Point( 206 , 149 );
			flowLayoutPanelIcon.Name = "flowLayoutPanelIcon";
			flowLayoutPanelIcon.Size = new System.Drawing.Size( 158 , 88 );
			flowLayoutPanelIcon.TabIndex = 8;
			// 
			// UcCategorySetting
			// 
			AutoScaleDimensions = new System.Drawing.SizeF( 6F , 12F );
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add( groupBox1 );
			Name = "UcCategorySetting";
			Size = new System.Drawing.Size( 370 , 250 );
			groupBox1.ResumeLayout( false );
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)dataGridView).EndInit();
			ResumeLayout( false );

		}
		#endregion

	}//class
}//namespace
