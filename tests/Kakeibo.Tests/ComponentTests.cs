/*
 * Puts controls from Kakeibo_cs.Component on real, shown, borderless forms and checks screen
 * positions, drawn pixels and sizes. Other tests check embedded resources and a column width
 * stored in a temporary user database. hostAt puts an 80 × 20 control at (10, 10) inside a form at
 * a given screen point, so PointToScreen yields real screen coordinates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;
using Xunit;

namespace Kakeibo.Tests
{
	public class ComponentTests
	{
		/// <summary>
		/// A shown form holding one control at the given screen place.
		/// </summary>
		private static Form hostAt(Point screenLocation, Control control)
		{
			// Manual start position keeps the given Location; DoEvents lets the show and layout
			// messages run before any position is read.
			var host = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = screenLocation, Size = new Size(200, 100), ShowInTaskbar = false };
			control.Location = new Point(10, 10);
			control.Size = new Size(80, 20);
			host.Controls.Add(control);
			host.Show();
			Application.DoEvents();
			return host;
		}

		[Fact]
		public void PositionControlBottomPutsTheFormJustUnderTheControl()
		{
			var area = Screen.PrimaryScreen.WorkingArea;
			var label = new Label();
			using (var host = hostAt(new Point(area.Left + 100, area.Top + 100), label))
			using (var form = new ChildForm { Size = new Size(150, 60) })
			{
				form.PositionControlBottom(label);
				// The form's top-left is expected at the control's bottom-left in screen
				// coordinates.
				Assert.Equal(label.PointToScreen(new Point(0, label.Height)), form.Location);
				Assert.Equal(FormStartPosition.Manual, form.StartPosition);
			}
		}

		[Fact]
		public void PositionNearTheScreenEdgeIsMovedBackInsideTheWorkingArea()
		{
			var area = Screen.PrimaryScreen.WorkingArea;
			var label = new Label();
			// The control sits at the bottom right corner, so a form under it would leave the screen.
			using (var host = hostAt(new Point(area.Right - 100, area.Bottom - 40), label))
			using (var form = new ChildForm { Size = new Size(300, 200) })
			{
				form.PositionControlBottom(label);
				// A 300 × 200 form that would leave the screen is pushed back so its right and
				// bottom edges meet the working area's.
				Assert.Equal(new Point(area.Right - 300, area.Bottom - 200), form.Location);

				form.PositionCenter(label);
				Assert.True(area.Contains(new Rectangle(form.Location, form.Size)));
			}
		}

		[Fact]
		public void PositionCenterCentresTheFormOnTheControl()
		{
			var area = Screen.PrimaryScreen.WorkingArea;
			var label = new Label();
			using (var host = hostAt(new Point(area.Left + 300, area.Top + 300), label))
			using (var form = new ChildForm { Size = new Size(160, 60) })
			{
				form.PositionCenter(label);
				Point center = label.PointToScreen(new Point(label.Width / 2, label.Height / 2));
				// For the 80 × 20 label the centre is (40, 10) inside it, and the 160 × 60 form is
				// shifted from that point by (80, 30).
				Assert.Equal(new Point(center.X - form.Width / 2, center.Y - form.Height / 2), form.Location);
			}
		}

		[Fact]
		public void ToolTipShowsTheTextUnderTheCell()
		{
			var area = Screen.PrimaryScreen.WorkingArea;
			var dgv = new DataGridView { ColumnCount = 2, RowCount = 3 };
			using (var host = hostAt(new Point(area.Left + 100, area.Top + 100), dgv))
			using (var tip = new ToolTipForm { Owner = host })
			{
				// Resized after hosting, replacing hostAt's 80 × 20.
				dgv.Size = new Size(180, 80);
				var cell = dgv[1, 1];
				tip.ShowOnCell("長いメモの内容", cell);
				Rectangle rect = dgv.GetCellDisplayRectangle(1, 1, false);
				Assert.True(tip.Visible);
				// The tip's top-left sits at the cell's bottom-left on the screen.
				Assert.Equal(dgv.PointToScreen(new Point(rect.Left, rect.Bottom)), tip.Location);
				Assert.Contains(tip.Controls.Cast<Control>(), c => c.Text == "長いメモの内容");
				tip.Disable();
				Assert.False(tip.Visible);
			}
		}

		/// <summary>
		/// Digits come from HeadingLabelNumber (10 glyphs of one width), 年/月/日 are 13 px wide, and
		/// the next piece is drawn right after the date.
		/// </summary>
		[Theory]
		[InlineData(2024, 1, 5, 6)]
		public void HeadingLabelDrawsTheNextPieceRightAfterTheDate(int year, int month, int day, int digits)
		{
			// The date has 6 digits (4 + 1 + 1) and three 13 px characters, so the red piece
			// should start at 6 × digitWidth + 39.
			int digitWidth = Kakeibo_cs.Properties.Resources.HeadingLabelNumber.Width / 10;
			int expectedX = digits * digitWidth + 3 * 13;
			using (var label = new HeadingLabel { Size = new Size(201, 16) })
			using (var red = new Bitmap(5, 16))
			{
				using (var g = Graphics.FromImage(red))
				{
					g.Clear(Color.Red);
				}
				label.DrawInit();
				label.DrawYmd(new DateTime(year, month, day));
				label.DrawImage(red, new Rectangle(0, 0, 5, 16));
				label.DrawFinish();

				var image = (Bitmap)label.Image;
				Assert.Equal(new Size(201, 16), image.Size);
				Assert.Equal(Color.Red.ToArgb(), image.GetPixel(expectedX, 8).ToArgb());
				// The pixels just before and just after the 5 px red piece stay transparent.
				Assert.Equal(0, image.GetPixel(expectedX - 1, 8).A);
				Assert.Equal(0, image.GetPixel(expectedX + 5, 8).A);

				// DrawInit starts again from the left on a cleared image.
				label.DrawInit();
				label.DrawImage(red, new Rectangle(0, 0, 5, 16));
				Assert.Equal(Color.Red.ToArgb(), ((Bitmap)label.Image).GetPixel(0, 8).ToArgb());
				Assert.Equal(0, ((Bitmap)label.Image).GetPixel(expectedX, 8).A);
			}
		}

		[Fact]
		public void AutoHeightLabelNarrowerThanACharacterPutsOneCharacterOnEachLine()
		{
			// A width of 4 px is narrower than any character, so each of the three characters
			// needs a line of its own.
			using (var label = new LineHeightLabel { AutoHeight = true, Width = 4, Text = "家計簿" })
			{
				// Run on a task with a 5 s wait so that a sizing loop that never ends fails the
				// test instead of hanging it.
				var sized = System.Threading.Tasks.Task.Run(() => label.ChangeSize());
				Assert.True(sized.Wait(5000), "ChangeSize did not end");
				Assert.Equal(3 * (label.Font.Height + label.LineSpace), label.Height);
			}
		}

		[Fact]
		public void EveryResourceResolvesByPropertyAndByName()
		{
			var properties = typeof(Kakeibo_cs.Properties.Resources)
				.GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
				.Where(p => p.PropertyType == typeof(Bitmap) || p.PropertyType == typeof(Icon))
				.ToList();
			// The count of bitmap and icon properties; adding or removing such a resource changes
			// it.
			Assert.Equal(216, properties.Count);
			foreach (var p in properties)
			{
				Assert.True(p.GetValue(null) != null, p.Name);
				// The name lookup must return the same type as the property for every resource.
				Assert.IsType(p.PropertyType, CommonLib.Resource.GetObject(p.Name));
			}
			// Sizes the screens' layout rests on.
			Assert.Equal(new Size(76, 22), ((Bitmap)CommonLib.Resource.GetObject("HeadButtonDiaryEnter")).Size);
			// The digit strip must split into 10 equal glyphs for the width division used above.
			Assert.Equal(0, Kakeibo_cs.Properties.Resources.HeadingLabelNumber.Width % 10);
		}

		[Fact]
		public void MainFormIconIsEmbedded()
		{
			var manager = new System.Resources.ResourceManager("Kakeibo_cs.MainForm", typeof(ChildForm).Assembly);
			// The main form's icon is stored under "$this.Icon" in its resources.
			Assert.IsType<Icon>(manager.GetObject("$this.Icon"));
		}

		[Fact]
		public void ColumnWidthIsSavedAndLoadedAgain()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			try
			{
				// The database is created and connected before use and closed in finally, before
				// the file is deleted.
				UserDatabase.CreateIf(file);
				UserDatabase.Connect(file);
				using (var dgv = new DataGridView())
				{
					var column = new DataGridViewTextBoxColumn { Width = 80 };
					dgv.Columns.Add(column);
					// Nothing is stored yet, so the column keeps its 80 px.
					ColumnWidthSetting.LoadAndSetKey(column, KakeiboConfigKeys.CreditViewColumnMemoWidth);
					Assert.Equal(80, column.Width);
					// Each width change is expected to be stored, so the last one, 150, wins.
					column.Width = 140;
					column.Width = 150;
				}
				using (var dgv = new DataGridView())
				{
					var column = new DataGridViewTextBoxColumn();
					dgv.Columns.Add(column);
					ColumnWidthSetting.LoadAndSetKey(column, KakeiboConfigKeys.CreditViewColumnMemoWidth);
					// A new column given the same key loads the stored 150.
					Assert.Equal(150, column.Width);
				}
			}
			finally
			{
				UserDatabase.Close();
				File.Delete(file);
			}
		}
	}
}
