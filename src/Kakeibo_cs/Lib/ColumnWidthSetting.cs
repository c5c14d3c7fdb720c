using System.Windows.Forms;

namespace Kakeibo_cs.Lib
{
	/// <summary>
	/// 列の幅を設定 (Settings テーブル) に保存して、次に開いたときに戻す
	/// </summary>
	public static class ColumnWidthSetting
	{
		/// <summary>
		/// 保存された幅を列に戻し、以後その列の幅が変わるたびに key の設定へ保存する。
		/// 列は DataGridView に追加済みであること。
		/// </summary>
		public static void LoadAndSetKey(DataGridViewColumn column, KakeiboConfigKeys key)
		{
			int width;
			if (int.TryParse(new KakeiboConfig(key).Value, out width) && width > 0)
			{
				column.Width = width;
			}
			column.DataGridView.ColumnWidthChanged += (sender, e) =>
			{
				if (e.Column == column)
				{
					// A new KakeiboConfig each time, as its Exists is cached per instance.
					new KakeiboConfig(key).Value = column.Width.ToString();
				}
			};
		}
	}
}
