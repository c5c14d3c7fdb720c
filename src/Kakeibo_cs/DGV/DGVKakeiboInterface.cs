/*
 * Declares the extra settings that custom grid cells and columns expose to the household account
 * book grid.
 */
using Kakeibo_cs.Lib;


namespace Kakeibo_cs.DGV
{
	interface IDGVCellKakeibo
	{
		bool TabStop { get; set; }
	}

	interface IDGVColumnKakeibo
	{
		bool IsCombineColumn { get; }
		bool IsPaintFocus { get; }
		KakeiboConfigKeys WidthSettingKey { get; set; }
		int MaximumWidth { get; set; }
	}
}
