/*
 * Edits the card list through the shared list base. Init builds a three-column table (use flag,
 * name and the CreditData itself), then passes the setting's rows to initList. The hooks send
 * registration and use checks, sort swaps, deletes and saves to AccountCreditSetting and
 * AccountFavorite. store copies only Use and Name back before calling Update, and markReload flags
 * the card list for the account screen.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs.Setting
{
	/// <summary>
	/// カードの設定タブ。追加・名前・使用・並び順・削除を一覧で編集し、UpdateData でまとめて保存
	/// する。Init を表示前に呼ぶ。
	/// </summary>
	public class UcCreditSetting : UcListSetting<CreditData>
	{
		private AccountCreditSetting setting;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGridViewCheckBoxColumn columnUse;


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
			setting = new AccountCreditSetting();

			// Column order must follow the array from rowOf, because rows are added from it by
			// position.
			table = new DataTableSetting();
			table.Columns.Add( "Use" , typeof( bool ) );
			table.Columns.Add( "Name" , typeof( string ) );
			table.Columns.Add( "Data" , typeof( CreditData ) );
			initList( kakeibo , setting.Rows );
		}

		protected override string ItemName { get { return "カード"; } }

		protected override object[] rowOf( CreditData data )
		{
			return new object[] { data.Use , data.Name , data };
		}

		protected override CreditData newData()
		{
			CreditData data = new CreditData();
			// Only the name is set, so Use keeps the default that CreditData gives it.
			data.Name = "新しいカード";
			return data;
		}

		protected override bool isRegisterd( CreditData data ) { return data.IsRegisterd; }

		protected override bool isUsed( CreditData data )
		{
			// Checks favorites as well as account rows, so the delete confirmation appears when
			// either one refers to the card.
			return setting.IsCreditUsedInAccount( data ) || AccountFavorite.IsCreditUsed( data );
		}

		protected override void exchangeSort( CreditData data1 , CreditData data2 ) { setting.ExchangeSort( data1 , data2 ); }

		protected override void deleteData( CreditData data ) { setting.DeleteData( data ); }

		protected override void store( DataRow row , CreditData data )
		{
			data.Use = (bool)row["Use"];
			data.Name = (string)row["Name"];
			data.Update();
		}

		protected override void markReload() { kakeibo.NeedReloadCredit = true; }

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
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridView).BeginInit();
			SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add( dataGridView );
			addListControls( groupBox1 );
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
