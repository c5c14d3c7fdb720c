using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs.Setting
{
	/// <summary>
	/// カードの設定タブ。追加・名前・使用・並び順・削除を一覧で編集し、UpdateData でまとめて保存
	/// する。Init を表示前に呼ぶ。
	/// </summary>
	public class UcCreditSetting : TabUserControl
	{
		private KakeiboAppli kakeibo;
		private AccountCreditSetting setting;

		/// <summary>一覧の内容。Data 列に元の CreditData を持つ。</summary>
		private DataTableSetting table;

		/// <summary>OK で削除する登録済みのカード</summary>
		private List<CreditData> deleted = new List<CreditData>();

		/// <summary>なんらかの設定値を変更したかどうか</summary>
		private bool isChanged;

		/// <summary>選択行を入力欄に表示している最中かどうか</summary>
		private bool isLoading;

		/// <summary>
		/// Windows フォーム デザイナの変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBox1;
		private DataGridViewSetting dataGridView;
		private System.Windows.Forms.DataGridViewCheckBoxColumn columnUse;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
		private System.Windows.Forms.Button buttonUp;
		private System.Windows.Forms.Button buttonDown;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelNameError;


		public UcCreditSetting()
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
			this.kakeibo = kakeibo;
			setting = new AccountCreditSetting();

			table = new DataTableSetting();
			table.Columns.Add( "Use" , typeof( bool ) );
			table.Columns.Add( "Name" , typeof( string ) );
			table.Columns.Add( "Data" , typeof( CreditData ) );
			foreach( CreditData data in setting.Rows )
			{
				table.Rows.Add( data.Use , data.Name , data );
			}
			dataGridView.DataSource = table;

			dataGridView.SetButtons( buttonUp , buttonDown );
			dataGridView.SwapRow += ( sender , e ) =>
			{
				// 並び順の入れ替えはすぐに保存する
				setting.ExchangeSort( dataOf( e.SrcRowIndex ) , dataOf( e.DestRowIndex ) );
				kakeibo.NeedReloadCredit = true;
			};
			dataGridView.CheckBoxMouseDown += ( sender , e ) => isChanged = true;
			dataGridView.CurrentCellChanged += new EventHandler( dataGridView_CurrentCellChanged );
			textBoxName.TextChanged += new EventHandler( textBoxName_TextChanged );
			dataGridView_CurrentCellChanged( null , null );
		}

		/// <summary>
		/// 選択された時
		/// </summary>
		internal override void SelectedTab()
		{
			labelNameError.Text = null;
			textBoxName.Focus();
			textBoxName.SelectAll();
		}

		/// <summary>
		/// 設定を隠す前に呼ばれる。falseを返すと現在の画面にとどまる。
		/// </summary>
		internal override bool DeselectingTab()
		{
			return Submiting();
		}

		/// <summary>
		/// OKボタンなどが押されたとき呼ばれる。名前が空のカードがあれば、その行を選んで false を返す。
		/// </summary>
		internal override bool Submiting()
		{
			for( int i = 0 ; i < table.Rows.Count ; i++ )
			{
				if( ((string)table.Rows[i]["Name"]).Trim().Length == 0 )
				{
					dataGridView.CurrentCell = dataGridView[ columnName.Index , i ];
					labelNameError.Text = "名前を入力してください。";
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 設定変更の確定処理。削除してから保存する。並び順は入れ替えたときに保存済みで、追加した行は末尾に入る。
		/// </summary>
		internal override void UpdateData()
		{
			if( !isChanged ) return;

			foreach( CreditData data in deleted )
			{
				setting.DeleteData( data );
			}
			for( int i = 0 ; i < table.Rows.Count ; i++ )
			{
				DataRow row = table.Rows[i];
				CreditData data = (CreditData)row["Data"];
				data.Use = (bool)row["Use"];
				data.Name = (string)row["Name"];
				data.Update();
			}
			kakeibo.NeedReloadCredit = true;
		}

		/// <summary>
		/// 選択行が変わったとき、そのカードを入力欄に表示する
		/// </summary>
		private void dataGridView_CurrentCellChanged( object sender , EventArgs e )
		{
			// 行の移動・削除の途中は、現在行がまだデータ行を持たない
			if( dataGridView.CurrentRow != null && dataGridView.CurrentRow.DataBoundItem == null ) return;
			DataRow row = dataGridView.CurrentDataRow;
			textBoxName.Enabled = buttonDelete.Enabled = row != null;
			if( row == null ) return;
			// 登録していない行は並び順を持たないので入れ替えない(追加した行は末尾に並ぶ)
			int index = table.Rows.IndexOf( row );
			buttonUp.Enabled = isStored( index - 1 ) && isStored( index );
			buttonDown.Enabled = isStored( index ) && isStored( index + 1 );

			isLoading = true;
			textBoxName.Text = (string)row["Name"];
			isLoading = false;
		}

		/// <summary>
		/// 指定した行のCreditData。行が無ければ null
		/// </summary>
		private CreditData dataOf( int rowIndex )
		{
			return rowIndex >= 0 && rowIndex < table.Rows.Count ? (CreditData)table.Rows[rowIndex]["Data"] : null;
		}

		private bool isStored( int rowIndex )
		{
			return dataOf( rowIndex ) != null && dataOf( rowIndex ).IsRegisterd;
		}

		private void textBoxName_TextChanged( object sender , EventArgs e )
		{
			if( isLoading || dataGridView.CurrentDataRow == null ) return;
			dataGridView.CurrentDataRow["Name"] = textBoxName.Text;
			labelNameError.Text = null;
			isChanged = true;
		}

		/// <summary>
		/// 追加ボタン 新しいカードを末尾に加えて、名前を入力できるようにする
		/// </summary>
		private void buttonAdd_Click( object sender , EventArgs e )
		{
			CreditData data = new CreditData();
			data.Name = "新しいカード";
			table.Rows.Add( data.Use , data.Name , data );
			dataGridView.CurrentCell = dataGridView[ columnName.Index , table.Rows.Count - 1 ];
			isChanged = true;
			textBoxName.Focus();
			textBoxName.SelectAll();
		}

		/// <summary>
		/// 削除ボタン 家計簿やよく使うで使われているカードは、確認してから削除する
		/// </summary>
		private void buttonDelete_Click( object sender , EventArgs e )
		{
			DataRow row = dataGridView.CurrentDataRow;
			if( row == null ) return;
			CreditData data = (CreditData)row["Data"];
			if( data.IsRegisterd )
			{
				if( setting.IsCategoryUsedInAccount( data ) || AccountFavorite.IsCreditUsed( data ) )
				{
					string message = "「" + row["Name"] + "」は使われています。\r\n削除すると、家計簿のこのカードは空欄になります。\r\n削除しますか？";
					if( MessageForm.Show( message , "カードの削除" , MessageBoxButtons.OKCancel , this ) != DialogResult.OK ) return;
				}
				deleted.Add( data );
			}
			table.Rows.Remove( row );
			dataGridView_CurrentCellChanged( null , null );
			isChanged = true;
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
			dataGridView = new DataGridViewSetting();
			columnUse = new DataGridViewCheckBoxColumn();
			columnName = new DataGridViewTextBoxColumn();
			buttonUp = new Button();
			buttonDown = new Button();
			buttonAdd = new Button();
			buttonDelete = new Button();
			label1 = new Label();
			textBoxName = new TextBox();
			labelNameError = new Label();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridView).BeginInit();
			SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add( dataGridView );
			groupBox1.Controls.Add( buttonUp );
			groupBox1.Controls.Add( buttonDown );
			groupBox1.Controls.Add( buttonAdd );
			groupBox1.Controls.Add( buttonDelete );
			groupBox1.Controls.Add( label1 );
			groupBox1.Controls.Add( textBoxName );
			groupBox1.Controls.Add( labelNameError );
			groupBox1.Location = new System.Drawing.Point( 0 , 0 );
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size( 368 , 246 );
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "カード";
			// 
			// dataGridView
			// 
			dataGridView.AutoGenerateColumns = false;
			dataGridView.Columns.AddRange( new DataGridViewColumn[] { columnUse , columnName } );
			dataGridView.Location = new System.Drawing.Point( 8 , 18 );
			dataGridView.Name = "dataGridView";
			dataGridView.ReadOnly = true;
			dataGridView.SelectOnlyColumnName = "columnName";
			dataGridView.Size = new System.Drawing.Size( 192 , 190 );
			dataGridView.TabIndex = 0;
			// 
			// columnUse
			// 
			columnUse.DataPropertyName = "Use";
			columnUse.Name = "columnUse";
			columnUse.ToolTipText = "使用する";
			columnUse.Width = 22;
			// 
			// columnName
			// 
			columnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			columnName.DataPropertyName = "Name";
			columnName.Name = "columnName";
			// 
			// buttonUp
			// 
			buttonUp.Location = new System.Drawing.Point( 8 , 214 );
			buttonUp.Name = "buttonUp";
			buttonUp.Size = new System.Drawing.Size( 60 , 23 );
			buttonUp.TabIndex = 1;
			buttonUp.Text = "↑上へ";
			buttonUp.UseVisualStyleBackColor = true;
			// 
			// buttonDown
			// 
			buttonDown.Location = new System.Drawing.Point( 72 , 214 );
			buttonDown.Name = "buttonDown";
			buttonDown.Size = new System.Drawing.Size( 60 , 23 );
			buttonDown.TabIndex = 2;
			buttonDown.Text = "↓下へ";
			buttonDown.UseVisualStyleBackColor = true;
			// 
			// buttonAdd
			// 
			buttonAdd.Location = new System.Drawing.Point( 208 , 18 );
			buttonAdd.Name = "buttonAdd";
			buttonAdd.Size = new System.Drawing.Size( 73 , 23 );
			buttonAdd.TabIndex = 3;
			buttonAdd.Text = "追加";
			buttonAdd.UseVisualStyleBackColor = true;
			buttonAdd.Click += new EventHandler( buttonAdd_Click );
			// 
			// buttonDelete
			// 
			buttonDelete.Location = new System.Drawing.Point( 287 , 18 );
			buttonDelete.Name = "buttonDelete";
			buttonDelete.Size = new System.Drawing.Size( 73 , 23 );
			buttonDelete.TabIndex = 4;
			buttonDelete.Text = "削除";
			buttonDelete.UseVisualStyleBackColor = true;
			buttonDelete.Click += new EventHandler( buttonDelete_Click );
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point( 208 , 54 );
			label1.Name = "label1";
			label1.Text = "名前";
			// 
			// textBoxName
			// 
			textBoxName.Location = new System.Drawing.Point( 208 , 69 );
			textBoxName.Name = "textBoxName";
			textBoxName.Size = new System.Drawing.Size( 152 , 19 );
			textBoxName.TabIndex = 5;
			// 
			// labelNameError
			// 
			labelNameError.AutoSize = true;
			labelNameError.ForeColor = System.Drawing.Color.Crimson;
			labelNameError.Location = new System.Drawing.Point( 208 , 91 );
			labelNameError.Name = "labelNameError";
			// 
			// UcCreditSetting
			// 
			AutoScaleDimensions = new System.Drawing.SizeF( 6F , 12F );
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add( groupBox1 );
			Name = "UcCreditSetting";
			Size = new System.Drawing.Size( 370 , 250 );
			groupBox1.ResumeLayout( false );
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)dataGridView).EndInit();
			ResumeLayout( false );

		}
		#endregion

	}//class
}//namespace
