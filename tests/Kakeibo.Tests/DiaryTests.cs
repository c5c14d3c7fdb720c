/*
 * Checks diary storage through Diary and DiaryData the way UcDiary uses them, and two places that
 * read it: AccountMonth rows and the diary page. Save reads a day first and then updates the entry
 * it gets, so each call creates or replaces that date's entry. The other tests read through a
 * fresh Diary and query month lists, neighbouring dates, counts and summaries. The page test draws
 * each summary label with and without its text to prove the text is actually drawn.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kakeibo_cs;
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;
using Xunit;

namespace Kakeibo.Tests
{
	public class DiaryTests : LoggedInTest
	{
		static void Save(DateTime date, string content)
		{
			// As UcDiary does: read the day, then update its entry.
			var diary = new Diary();
			// Read must come first: it loads the day's DiaryData, with empty content for a day
			// without an entry, and Update then writes that object back.
			diary.Read(date);
			diary.DiaryData.Content = content;
			diary.DiaryData.Update();
		}

		[Fact]
		public void EntryIsSavedReadListedAndStepped()
		{
			Save(new DateTime(2024, 3, 31), "三月の終わり");
			Save(new DateTime(2024, 4, 2), "花見\r\n桜が満開");
			Save(new DateTime(2024, 4, 20), "雨");

			var diary = new Diary();
			// Reading 2 April sets the point that GetNextDate and GetPrevDate step from. Next is
			// 20 April, and previous crosses the month edge to 31 March.
			diary.Read(new DateTime(2024, 4, 2));

			Assert.Equal("花見\r\n桜が満開", diary.DiaryData.Content);
			// Any day of the month selects it, so 15 April gives days 2 and 20 but not 31 March.
			Assert.Equal(new[] { 2, 20 }, diary.GetDayListInMonth(new DateTime(2024, 4, 15)));
			Assert.Equal(new[] { "花見\r\n桜が満開", "雨" }, diary.GetListInMonth(new DateTime(2024, 4, 1)).Select(d => d.Content));
			Assert.Equal(new DateTime(2024, 4, 20), diary.GetNextDate());
			Assert.Equal(new DateTime(2024, 3, 31), diary.GetPrevDate());
			// The count covers entries in every month: 3.
			Assert.Equal(3, diary.GetDiaryCount());
		}

		[Fact]
		public void SteppingPastTheLastEntryGivesNothing()
		{
			Save(new DateTime(2024, 5, 5), "こどもの日");
			var diary = new Diary();

			diary.Read(new DateTime(2024, 5, 5));
			// With a single entry there is nothing on either side, so both give null.
			Assert.Null(diary.GetNextDate());
			Assert.Null(diary.GetPrevDate());

			// A day without an entry still reads, with empty content, and stepping from it finds
			// the 5th.
			diary.Read(new DateTime(2024, 5, 1));
			Assert.Equal("", diary.DiaryData.Content);
			Assert.Equal(new DateTime(2024, 5, 5), diary.GetNextDate());
		}

		[Fact]
		public void EmptiedEntryIsDeleted()
		{
			Save(new DateTime(2024, 6, 1), "梅雨入り");

			// Saving empty content removes the entry rather than storing a blank one, so the month
			// lists no days and the count is 0.
			Save(new DateTime(2024, 6, 1), "");

			var diary = new Diary();
			Assert.Empty(diary.GetDayListInMonth(new DateTime(2024, 6, 1)));
			Assert.Equal(0, diary.GetDiaryCount());
		}

		[Fact]
		public void SummaryShowsTheFirstLineWithText()
		{
			// The leading blank line is skipped; the summary holds only the first line with text,
			// not the lines after it.
			Save(new DateTime(2024, 7, 7), "\r\n七夕\r\n短冊を書いた");

			DiaryData summary = new Diary().GetSummaryInMonth(new DateTime(2024, 7, 1)).Single();

			Assert.Equal(new DateTime(2024, 7, 7), summary.Date);
			Assert.Equal("七夕", summary.Content);
		}

		[Fact]
		public void MonthRowsKnowWhichDaysHaveADiary()
		{
			Save(new DateTime(2024, 9, 9), "重陽");
			var month = new AccountMonth(new DateTime(2024, 9, 1));
			Write(month, 9, 5, "牛角", 1000);
			Write(month, 10, 5, "大戸屋", 1000);

			// Read again so HaveDiary comes from loading the month; the 9th has the entry and the
			// 10th does not.
			month = new AccountMonth(new DateTime(2024, 9, 1));

			Assert.True(month[0].HaveDiary);
			Assert.False(month[1].HaveDiary);
		}

		[Fact]
		public void DiaryPageShowsTheMonthSummaryText()
		{
			Save(new DateTime(2024, 10, 6), "運動会 9時から");
			// The page's month comes from kakeibo.Date: 20 October selects October, which holds
			// the 6 October entry.
			kakeibo.Date = new DateTime(2024, 10, 20);

			using(var form = new Form())
			{
				form.Controls.Add(new UcDiary(kakeibo, new MenuCalendar()));
				form.Show();
				var summary = (ScrollPanel)form.Controls.Find("scrollPanelSummary", true).Single();
				Label[] labels = summary.Controls.OfType<Label>().ToArray();

				// The content label comes before the date label.
				Assert.Equal(new[] { "運動会 9時から", "2024年10月6日（日）" }, labels.Select(l => l.Text));
				Assert.All(labels, label =>
				{
					Bitmap drawn = draw(label);
					label.Text = "";
					Bitmap empty = draw(label);
					// A label must differ from its empty drawing in at least one pixel, so a label
					// that holds the text but draws nothing fails.
					Assert.Contains(Enumerable.Range(0, drawn.Width), x => Enumerable.Range(0, drawn.Height).Any(y => drawn.GetPixel(x, y) != empty.GetPixel(x, y)));
				});
			}
		}

		static Bitmap draw(Control control)
		{
			// The bitmap is sized to the control and drawn from 0,0 so the whole control is
			// captured.
			var bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
			return bitmap;
		}
	}
}
