using System.Windows.Forms;

namespace Kakeibo_cs.DGV
{
	/// <summary>
	/// CellKakeibo (日付・金額・備考) を編集する入力ボックス
	/// </summary>
	public class TextBoxEditingControlKakeibo : DataGridViewTextBoxEditingControl
	{
	}
}
