/*
 * A binding source for account rows shown in a grid. It holds the category and credit lists that
 * the rows point to. FillSpaceRow pads the list with blank rows through addNewRow, which is empty
 * here, so subclasses supply the rows. ClearSpaceRow removes the rows whose Id is 0. LoadCategory
 * and LoadCredit reload a list and repoint each row at the new instance with the same Id. Sorting
 * passes through to the SortableBindingList set as the DataSource.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace Kakeibo_cs.Lib {
	/// <summary>
	/// DataGridViewに綺麗に表示させるBindingSource用
	/// 口座表示用
	/// </summary>
	public class DGVSourceAccount : BindingSource {
		/// <summary>
		/// 空行の数
		/// </summary>
		protected int spaceRowNum = 7;
		/// <summary>
		/// DataGridViewの最低行数
		/// </summary>
		protected int minRowNum = 19;
	
		/// <summary>
		/// DataGridViewの最低行数
		/// </summary>
		public int MinRowNum {
			get { return minRowNum; }
			set { minRowNum = value; }
		}

		/// <summary>
		/// カテゴリー一覧
		/// </summary>
		public CategoryList Category { get { return category; } }

		/// <summary>
		/// カテゴリー一覧
		/// </summary>
		protected CategoryList category;

		/// <summary>
		/// 支出一覧
		/// </summary>
		public CreditList Credit { get { return credit; } }

		/// <summary>
		/// 支出一覧
		/// </summary>
		protected CreditList credit;

		/// <summary>
		/// 行と紐付ける用のIdの連番
		/// </summary>
		protected int idRowCount;

		/// <summary>
		/// DataGridViewを1行分のDataRow情報から埋める
		/// </summary>
		/// <param name="arow">DataGridViewのDataRow</param>
		/// <param name="drow">データベースのDataRow</param>
		protected void setAccountRowFromData(AccountRow arow, DataRow drow) {
			// A DBNull column fails the is int test, so the row's category or credit is left
			// unchanged. The as int? casts turn DBNull into null.
			if(drow["CategoryId"] is int) {
				// 登録されていれば指定のものに
				arow.Category = category[(int)drow["CategoryId"]];
			}
			arow.Content = drow["Content"] as string;
			arow.Income = drow["Income"] as int?;
			arow.Expenditure = drow["Expenditure"] as int?;
			if(drow["CreditId"] is int) {
				arow.Credit = credit[(int)drow["CreditId"]];
			}
			arow.Memo = drow["Memo"] as string;
		}
		/// <summary>
		/// 空行を追加する
		/// </summary>
		public void FillSpaceRow() {
			// The target is the larger of minRowNum and idRowCount + spaceRowNum. An idRowCount of
			// 15 gives 22 rows, and 10 gives 19. The loop starts at Count, so it adds nothing when
			// the list is already long enough.
			int rowNum = minRowNum;
			if (idRowCount + spaceRowNum > minRowNum) {
				rowNum = idRowCount + spaceRowNum;
			}
			for (int i = Count; i < rowNum; i++) {
				addNewRow();
			}
		}
		/// <summary>
		/// 空行を追加する
		/// </summary>
		/// <param name="count">増やしたい行数</param>
		public void FillSpaceRow(int count) {
			// minRowNum only ever grows, and the new value lasts for later calls. With a minimum
			// of 19 and a count of 25, the minimum becomes 25.
			if(minRowNum < count) {
				// 最低行数の増加
				minRowNum = count;
			}

			// 再度空行を追加
			FillSpaceRow();
		}
		/// <summary>
		/// 行を1行作成する
		/// </summary>
		protected virtual void addNewRow() { }

		/// <summary>
		/// 追加用の空行を削除する
		/// </summary>
		public void ClearSpaceRow() {
			// Walks backwards so that RemoveAt does not shift an unvisited row into the index just
			// checked.
			for (int i = List.Count - 1; i >= 0; i--) {
				if (((AccountRow)List[i]).Id == 0) {
					List.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// カテゴリーの内容を再度取得してくる
		/// </summary>
		public virtual void LoadCategory() {
			// Rows still point at instances from the old list. Each is replaced by the new
			// instance with the same Id. Rows whose category is gone are set to null, and are
			// deleted if they were never written.
			category = new CategoryList();

			// カテゴリーを変更
			foreach (AccountRow arow in this) {
				if(arow.Category == null){ continue; }

				// ロードし直した際に、Categoryのnameの変更だけには未対応
				if(category.IsExists(arow.Category.Id)) {
					// まだあればOK
					arow.Category = category[arow.Category.Id];
				} else {
					// なければ画面からも削除
					arow.Category = null;
					if(!arow.IsWritten) {
						// DB未書き込みなら完全消去
						arow.Delete();
					}
				}
			}
		}
		/// <summary>
		/// 支出の内容を再度取得してくる
		/// </summary>
		public virtual void LoadCredit() {
			// Same rebinding as LoadCategory, applied to the credit list.
			credit = new CreditList();

			// 支出を変更
			foreach (AccountRow arow in this) {
				if(arow.Credit == null){ continue; }

				// ロードし直した際に、Creditのnameの変更だけには未対応
				if(credit.IsExists(arow.Credit.Id)) {
					// まだあればOK
					arow.Credit = credit[arow.Credit.Id];
				} else {
					// なければ画面からも削除
					arow.Credit = null;
					if(!arow.IsWritten) {
						// DB未書き込みなら完全消去
						arow.Delete();
					}
				}
			}
		}

		public override bool SupportsSorting {
			get {
				return true;
			}
		}
		/// <summary>
		/// The DataSource must be a SortableBindingList&lt;AccountRow&gt;, or the cast throws.
		/// </summary>
		public override void ApplySort(PropertyDescriptor prop, ListSortDirection direction) {
			SortableBindingList<AccountRow> list = (SortableBindingList<AccountRow>)this.DataSource;
			list.ApplySort(prop, direction);
		}
	}
}
