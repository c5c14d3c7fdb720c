/*
 * Holds the editing logic shared by the category and card tabs. A derived class builds the grid
 * and columns in its InitializeComponent, calling addListControls for the common buttons and name
 * box. Its Init then defines the table's columns and calls initList, which loads the rows and
 * wires the events. Name edits, checkbox clicks, additions and deletions stay in the table and the
 * deleted list and set isChanged; Submiting rejects blank names, and UpdateData then deletes and
 * stores everything. Reordering is the exception: each swap is written through exchangeSort at
 * once and flagged for reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs.Setting
{
	/// <summary>
	/// 一覧で編集する設定タブ(種類・カード)の共通部分。追加・名前・使用・並び順・削除を一覧で編集し、
	/// UpdateData でまとめて保存する。コントロールは派生クラスの InitializeComponent が作り、一覧の操作のボタンと名前の入力欄は addListControls が作る。
	/// </summary>
	public abstract class UcListSetting<T> : TabUserControl where T : class
	{
		/// <summary>
		/// Assigned in initList. The derived markReload uses it to tell the account screen to
		/// rebuild its list.
		/// </summary>
		protected KakeiboAppli kakeibo;

		/// <summary>一覧の内容。Data 列に元のデータを持つ。</summary>
		private protected DataTableSetting table;

		/// <summary>OK で削除する登録済みのデータ</summary>
		private List<T> deleted = new List<T>();

		/// <summary>なんらかの設定値を変更したかどうか</summary>
		protected bool isChanged;

		/// <summary>選択行を入力欄に表示している最中かどうか</summary>
		protected bool isLoading;

		/// <summary>
		/// Windows フォーム デザイナの変数です。
		/// </summary>
		protected System.ComponentModel.IContainer components;

		/// <summary>
		/// Created by the derived InitializeComponent. CurrentDataRow, SetButtons, SwapRow and
		/// CheckBoxMouseDown belong to this grid type.
		/// </summary>
		private protected DataGridViewSetting dataGridView;
		protected System.Windows.Forms.DataGridViewTextBoxColumn columnName;
		protected System.Windows.Forms.Button buttonUp;
		protected System.Windows.Forms.Button buttonDown;
		protected System.Windows.Forms.Button buttonAdd;
		protected System.Windows.Forms.Button buttonDelete;
		protected System.Windows.Forms.TextBox textBoxName;
		protected System.Windows.Forms.Label labelNameError;

		/// <summary>一覧の項目の呼び名(「種類」「カード」)</summary>
		protected abstract string ItemName { get; }

		/// <summary>データから一覧の行の値を作る。最後は Data 列のデータ自身</summary>
		protected abstract object[] rowOf( T data );

		/// <summary>追加ボタンで加える新しいデータ</summary>
		protected abstract T newData();

		/// <summary>
		/// True when the item already exists in storage. Unregistered rows are new additions with
		/// no sort position, and deleting one only removes it from the table.
		/// </summary>
		protected abstract bool isRegisterd( T data );

		/// <summary>家計簿やよく使うで使われているかどうか</summary>
		protected abstract bool isUsed( T data );

		/// <summary>
		/// Swaps the stored sort order of two items immediately, without waiting for UpdateData.
		/// </summary>
		protected abstract void exchangeSort( T data1 , T data2 );

		/// <summary>
		/// Called only from UpdateData, for the registered items collected in deleted.
		/// </summary>
		protected abstract void deleteData( T data );

		/// <summary>行の値をデータに入れて保存する</summary>
		protected abstract void store( DataRow row , T data );

		/// <summary>一覧を読み直すよう印を付ける</summary>
		protected abstract void markReload();

		/// <summary>
		/// 選択行の名前以外を入力欄に表示する。行が無ければ null
		/// </summary>
		protected virtual void showRow( DataRow row )
		{
		}

		/// <summary>
		/// 一覧に行を並べて、イベントをつなぐ。table の列を作ってから呼ぶ。
		/// </summary>
		protected void initList( KakeiboAppli kakeibo , IEnumerable<T> rows )
		{
			this.kakeibo = kakeibo;
			// Rows are appended in the order given, which becomes the initial display order.
			foreach( T data in rows )
			{
				table.Rows.Add( rowOf( data ) );
			}
			dataGridView.DataSource = table;

			// The grid drives the up and down buttons itself and raises SwapRow after it moves a
			// row.
			dataGridView.SetButtons( buttonUp , buttonDown );
			dataGridView.SwapRow += ( sender , e ) =>
			{
				// 並び順の入れ替えはすぐに保存する
				exchangeSort( dataOf( e.SrcRowIndex ) , dataOf( e.DestRowIndex ) );
				// Needed here as well, because the swap is already stored while UpdateData only
				// calls markReload when isChanged is true.
				markReload();
			};
			// A Use checkbox click changes the row without going through the name box, so it sets
			// isChanged here.
			dataGridView.CheckBoxMouseDown += ( sender , e ) => isChanged = true;
			dataGridView.CurrentCellChanged += new EventHandler( dataGridView_CurrentCellChanged );
			textBoxName.TextChanged += new EventHandler( textBoxName_TextChanged );
			// Runs the selection handler once, so the buttons and name box match the initial
			// current row or are disabled when the table is empty.
			dataGridView_CurrentCellChanged( null , null );
		}

		/// <summary>
		/// 選択された時
		/// </summary>
		internal override void SelectedTab()
		{
			// Clears any earlier blank-name message before focusing the name box.
			labelNameError.Text = null;
			textBoxName.Focus();
			textBoxName.SelectAll();
		}

		/// <summary>
		/// 設定を隠す前に呼ばれる。falseを返すと現在の画面にとどまる。
		/// </summary>
		internal override bool DeselectingTab()
		{
			// Leaving the tab is blocked by the same blank-name check that OK uses.
			return Submiting();
		}

		/// <summary>
		/// OKボタンなどが押されたとき呼ばれる。名前が空の行があれば、その行を選んで false を返す。
		/// </summary>
		internal override bool Submiting()
		{
			for( int i = 0 ; i < table.Rows.Count ; i++ )
			{
				// Trims the name so that one made only of spaces also counts as empty. The first
				// such row is selected and the check stops there.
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
			// When nothing has changed, no deletes or saves run; sort swaps were already stored
			// when SwapRow fired.
			if( !isChanged ) return;

			// Only registered items are in deleted, because removed new rows were never added to
			// it.
			foreach( T data in deleted )
			{
				deleteData( data );
			}
			for( int i = 0 ; i < table.Rows.Count ; i++ )
			{
				// Every remaining row is stored, whether or not it changed, and newly added rows
				// are included.
				store( table.Rows[i] , (T)table.Rows[i]["Data"] );
			}
			markReload();
		}

		/// <summary>
		/// 選択行が変わったとき、その行を入力欄に表示する
		/// </summary>
		private void dataGridView_CurrentCellChanged( object sender , EventArgs e )
		{
			// 行の移動・削除の途中は、現在行がまだデータ行を持たない
			if( dataGridView.CurrentRow != null && dataGridView.CurrentRow.DataBoundItem == null ) return;
			DataRow row = dataGridView.CurrentDataRow;
			// Editing the name and deleting both need a row, so with an empty table both are
			// disabled.
			textBoxName.Enabled = buttonDelete.Enabled = row != null;
			// isLoading makes the text and radio handlers ignore the values copied into the
			// controls, so showing a row does not mark it as changed.
			isLoading = true;
			if( row != null )
			{
				// 登録していない行は並び順を持たないので入れ替えない(追加した行は末尾に並ぶ)
				int index = table.Rows.IndexOf( row );
				// Example: rows 0 to 2 are registered and row 3 is new. At index 2, up is on (rows
				// 1 and 2 are stored) but down is off (row 3 is not). At index 0, up is off
				// because dataOf(-1) is null.
				buttonUp.Enabled = isStored( index - 1 ) && isStored( index );
				buttonDown.Enabled = isStored( index ) && isStored( index + 1 );
				textBoxName.Text = (string)row["Name"];
			}
			// Also called with null, so the derived controls can disable themselves.
			showRow( row );
			isLoading = false;
		}

		/// <summary>
		/// 指定した行のデータ。行が無ければ null
		/// </summary>
		private T dataOf( int rowIndex )
		{
			// An out-of-range index such as -1 or Count gives null instead of throwing.
			return rowIndex >= 0 && rowIndex < table.Rows.Count ? (T)table.Rows[rowIndex]["Data"] : null;
		}

		private bool isStored( int rowIndex )
		{
			return dataOf( rowIndex ) != null && isRegisterd( dataOf( rowIndex ) );
		}

		private void textBoxName_TextChanged( object sender , EventArgs e )
		{
			if( isLoading || dataGridView.CurrentDataRow == null ) return;
			// Writes straight into the row, so the grid's name column follows each keystroke.
			dataGridView.CurrentDataRow["Name"] = textBoxName.Text;
			labelNameError.Text = null;
			isChanged = true;
		}

		/// <summary>
		/// 追加ボタン 新しい行を末尾に加えて、名前を入力できるようにする
		/// </summary>
		protected void buttonAdd_Click( object sender , EventArgs e )
		{
			// The new row goes at the end and is unregistered, so its up and down buttons stay
			// disabled.
			table.Rows.Add( rowOf( newData() ) );
			dataGridView.CurrentCell = dataGridView[ columnName.Index , table.Rows.Count - 1 ];
			isChanged = true;
			textBoxName.Focus();
			textBoxName.SelectAll();
		}

		/// <summary>
		/// 削除ボタン 家計簿やよく使うで使われている行は、確認してから削除する
		/// </summary>
		protected void buttonDelete_Click( object sender , EventArgs e )
		{
			DataRow row = dataGridView.CurrentDataRow;
			if( row == null ) return;
			T data = (T)row["Data"];
			// Unregistered rows were never stored, so they are removed from the table without any
			// confirmation.
			if( isRegisterd( data ) )
			{
				if( isUsed( data ) )
				{
					string message = "「" + row["Name"] + "」は使われています。\r\n削除すると、家計簿のこの" + ItemName + "は空欄になります。\r\n削除しますか？";
					// Cancel leaves both the row and the deleted list untouched.
					if( MessageForm.Show( message , ItemName + "の削除" , MessageBoxButtons.OKCancel , this ) != DialogResult.OK ) return;
				}
				deleted.Add( data );
			}
			table.Rows.Remove( row );
			// Refreshes the buttons, name box and side controls for whichever row is now current.
			dataGridView_CurrentCellChanged( null , null );
			isChanged = true;
		}

		/// <summary>
		/// 一覧の上へ・下へ、追加・削除のボタンと名前の入力欄を作り、一覧の後に groupBox へ置く (どのタブも同じ配置)
		/// </summary>
		protected void addListControls( GroupBox groupBox )
		{
			buttonUp = new Button();
			buttonDown = new Button();
			buttonAdd = new Button();
			buttonDelete = new Button();
			// The caption label exists only inside the group box; no field keeps it.
			Label label1 = new Label();
			textBoxName = new TextBox();
			labelNameError = new Label();
			groupBox.Controls.Add( buttonUp );
			groupBox.Controls.Add( buttonDown );
			groupBox.Controls.Add( buttonAdd );
			groupBox.Controls.Add( buttonDelete );
			groupBox.Controls.Add( label1 );
			groupBox.Controls.Add( textBoxName );
			groupBox.Controls.Add( labelNameError );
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
			// Handlers are attached here, so derived classes do not need to wire the add and
			// delete buttons.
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
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが dispose される場合は true、dispose されない場合は false</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is created by the derived InitializeComponent.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	}//class
}//namespace
