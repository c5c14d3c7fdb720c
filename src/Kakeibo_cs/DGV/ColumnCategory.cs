/*
 * Defines a grid column whose cells turn typed text into a CategoryData by calling the column's
 * SearchCategory delegate; with no delegate set, parsing yields null.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CommonLib;
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;
using Keys = System.Windows.Forms.Keys;

namespace Kakeibo_cs.DGV {
	internal class ColumnCategory : LayerTextBoxColumn {

		public Func<string, CategoryData> SearchCategory;

		public ColumnCategory() {
			CellTemplate = new CellCategory();
		}
	}
	internal class CellCategory : LayerTextBoxCell {

		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter) {
			/*勘定科目を検索して取得する*/
			if (((ColumnCategory)OwningColumn).SearchCategory != null) {
				// The owning column is cast to ColumnCategory, and the text goes through
				// unchanged, so the delegate alone decides matching.
				return ((ColumnCategory)OwningColumn).SearchCategory((string)formattedValue);
			}
			return null;
		}
	}
}
