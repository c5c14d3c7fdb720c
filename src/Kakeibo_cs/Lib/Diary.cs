/*
 * Reads and writes the `Diary` table, where each day is keyed by a yyyyMMdd string. `Read` loads
 * one day into `DiaryData`, and `GetNextDate` and `GetPrevDate` search outward from that day.
 * `Read` must therefore run before either of them. Month queries match the yyyyMM prefix with GLOB
 * and return rows in date order, either with the full text or cut to a one-line heading.
 * `DiaryData.Update` saves the text for its day, or deletes the day's row when the text is empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CommonLib;

namespace Kakeibo_cs.Lib
{
	/// <summary>
	/// 日記。Diaryテーブルに日ごとに1行、日付はyyyyMMddの文字列。
	/// </summary>
	class Diary
	{
		IDatabaseAccess db;
		DiaryData diaryData;

		/// <summary>
		/// The entry of the day last given to Read; its Content is empty when that day has none.
		/// </summary>
		internal DiaryData DiaryData { get { return diaryData; } }

		internal Diary()
			: this(UserDatabase.GetDatabase())
		{
		}

		internal Diary(IDatabaseAccess db)
		{
			this.db = db;
		}

		internal int GetDiaryCount()
		{
			DataTable dt = db.Select("SELECT COUNT(*) FROM Diary");
			// `COUNT` comes back from SQLite as long, so it is unboxed as long before narrowing to
			// int.
			return (int)(long)dt.Rows[0][0];
		}

		/// <summary>
		/// 日記のある日のリスト
		/// </summary>
		internal List<int> GetDayListInMonth(DateTime date)
		{
			List<int> list = new List<int>();
			foreach(DataRow dr in selectMonth(date).Rows)
				list.Add(DateParse.Ymd((string)dr["Date"]).Day);
			return list;
		}

		internal void Read(DateTime date)
		{
			Dictionary<string, object> p = new Dictionary<string, object>();
			p["@Date"] = date.ToString("yyyyMMdd");
			DataTable dt = db.Select("SELECT Content FROM Diary WHERE Date = @Date", p);
			// A day without a row gets "", while a row whose `Content` is NULL gives null through
			// `as`.
			string content = dt.Rows.Count > 0 ? dt.Rows[0]["Content"] as string : "";
			// The time is dropped so `Date` compares as a plain day.
			diaryData = new DiaryData(db, date.Date, content);
		}

		/// <summary>
		/// 読み込んだ日より後で日記のある最初の日。なければnull。
		/// </summary>
		internal DateTime? GetNextDate()
		{
			// Because yyyyMMdd strings sort in the same order as the dates, `MIN` over the later
			// strings gives the next day.
			return neighbour("SELECT MIN(Date) FROM Diary WHERE Date > @Date");
		}

		/// <summary>
		/// 読み込んだ日より前で日記のある最後の日。なければnull。
		/// </summary>
		internal DateTime? GetPrevDate()
		{
			return neighbour("SELECT MAX(Date) FROM Diary WHERE Date < @Date");
		}

		DateTime? neighbour(string sql)
		{
			Dictionary<string, object> p = new Dictionary<string, object>();
			// Uses the day last passed to `Read`, so `Read` must have been called.
			p["@Date"] = diaryData.Date.ToString("yyyyMMdd");
			// `MIN` or `MAX` over no rows still returns one row holding NULL, which becomes null
			// here and means there is no such day.
			string ymd = db.Select(sql, p).Rows[0][0] as string;
			if(ymd == null)
				return null;
			return DateParse.Ymd(ymd);
		}

		/// <summary>
		/// 月の日記を日付順に。Contentは一行の見出し用に、文字のある最初の行だけ。
		/// </summary>
		internal List<DiaryData> GetSummaryInMonth(DateTime date)
		{
			List<DiaryData> list = GetListInMonth(date);
			foreach(DiaryData data in list)
			{
				// For "\n  \nHello\r\nWorld" the heading becomes "Hello"; if every line is blank,
				// `Content` is left unchanged.
				foreach(string line in data.Content.Split('\n'))
				{
					if(line.Trim().Length > 0)
					{
						data.Content = line.TrimEnd('\r');
						break;
					}
				}
			}
			return list;
		}

		/// <summary>
		/// 月の日記を日付順に、本文全部。
		/// </summary>
		internal List<DiaryData> GetListInMonth(DateTime date)
		{
			List<DiaryData> list = new List<DiaryData>();
			foreach(DataRow dr in selectMonth(date).Rows)
				list.Add(new DiaryData(db, DateParse.Ymd((string)dr["Date"]), dr["Content"] as string));
			return list;
		}

		DataTable selectMonth(DateTime date)
		{
			Dictionary<string, object> p = new Dictionary<string, object>();
			// For May 2024 the pattern is "202405*", which matches every date string of that
			// month.
			p["@Month"] = date.ToString("yyyyMM") + "*";
			return db.Select("SELECT Date, Content FROM Diary WHERE Date GLOB @Month ORDER BY Date", p);
		}
	}

	/// <summary>
	/// 1日分の日記
	/// </summary>
	class DiaryData
	{
		IDatabaseAccess db;
		DateTime date;

		internal DateTime Date { get { return date; } }

		internal string Content { get; set; }

		internal DiaryData(IDatabaseAccess db, DateTime date, string content)
		{
			this.db = db;
			this.date = date;
			Content = content;
		}

		/// <summary>
		/// Saves the day's entry; an empty content deletes it, so the day no longer counts as
		/// having a diary.
		/// </summary>
		internal void Update()
		{
			Dictionary<string, object> p = new Dictionary<string, object>();
			// The key uses the same yyyyMMdd form that `Read` and the month queries match.
			p["@Date"] = date.ToString("yyyyMMdd");
			if(string.IsNullOrEmpty(Content))
			{
				db.Execute("DELETE FROM Diary WHERE Date = @Date", p);
				return;
			}
			p["@Content"] = Content;
			db.Execute("INSERT OR REPLACE INTO Diary (Date, Content) VALUES(@Date, @Content)", p);
		}
	}
}
