/*
 * Swaps the single page control shown inside the main control. Construct must run first to supply
 * the application object and host. Each Show method returns early if that page type is already
 * shown, then saves and disposes the current page, builds the new one and installs it through
 * enableUc between BeginUpdate and EndUpdate. The calendar menu is shared across account and diary
 * pages, and Destruct saves the current page before releasing references.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;
using Kakeibo_cs.Setting;

namespace Kakeibo_cs {
	public static class PageController {
		private static KakeiboAppli kakeibo;
		private static UcMain ucMain;
		private static SwitchingUserControl displayUc;
		/// <summary>
		/// Created once by the first account page and reused afterwards, so the calendar survives
		/// page switches.
		/// </summary>
		private static MenuCalendar menuCalendar;

		public static SwitchingUserControl DisplayUc {
			get { return displayUc; }
		}


		public static void Construct(KakeiboAppli _kakeibo, UcMain _ucMain) {
			kakeibo = _kakeibo;
			ucMain = _ucMain;
		}

		public static void Destruct() {
			kakeibo = null;
			ucMain = null;
			SaveUc();
			displayUc = null;
			menuCalendar.Dispose();
			menuCalendar = null;
		}

		public static void ShowUcKakeibo() {
			var f = ucMain.FindForm();
			ShowUcKakeibo(f);
		}
		public static void ShowUcKakeibo(Form form) {
			if (displayUc as UcAccount != null) {
				//表示要素を変えるのでガード
				return;
			}
			var ucAccount = new UcAccount();
			// The y coordinate resolves to 88.
			ucAccount.Location = new Point(12, 12 + 70 + 6);
			if (form == null) {
				throw new Exception("ucAccount生成でformが見つからない");
			}
			disableDisplayUc();
			if (menuCalendar == null) {
				menuCalendar = ucAccount.CalendarInit();
			} else {
				ucAccount.CalendarInit(menuCalendar);
			}
			// Lets the account page open the diary for the application object's current date.
			ucAccount.ClickOpenDiary = ShowUcDiary;
			ucMain.BeginUpdate();

			enableUc(ucAccount);
			ucAccount.Init(kakeibo, form);
			ucAccount.SetDgvAttribute();
			ucMain.EndUpdate();
		}
		public static void ShowUcDiary() {
			ShowUcDiary(kakeibo.Date);
		}
		public static void ShowUcDiary(DateTime datetime) {
			if (displayUc as UcDiary != null) {
				return;
			}
			ucMain.ChangeButton("Diary");
			disableDisplayUc();

			kakeibo.Date = datetime;
			var newUc = new UcDiary(kakeibo, menuCalendar);
			// displayUc still refers to the page disposed just above, so the new page takes over
			// its location; the field is only replaced inside enableUc.
			newUc.Location = displayUc.Location;
			ucMain.BeginUpdate();

			enableUc(newUc);
			ucMain.EndUpdate();
		}

		public static void ShowUcSum() {
			if (displayUc as UcSum != null) {
				return;
			}
			disableDisplayUc();
			var newUc = new UcSum(kakeibo);
			newUc.Location = displayUc.Location;
			ucMain.BeginUpdate();

			enableUc(newUc);
			newUc.Init();
			ucMain.EndUpdate();
		}

		public static void ShowUcCreditView() {
			if (displayUc as UcCreditView != null) {
				return;
			}
			disableDisplayUc();
			var newUc = new UcCreditView(kakeibo);
			newUc.Location = displayUc.Location;
			ucMain.BeginUpdate();

			enableUc(newUc);
			newUc.Init();
			ucMain.EndUpdate();
		}

		public static void ShowUcAutoInput() {
			if (displayUc as UcAutoInput != null) {
				return;
			}
			ucMain.ChangeButton("Setting");
			disableDisplayUc();

			var newUc = new UcAutoInput();
			newUc.Location = displayUc.Location;
			newUc.BackButton += backFromAutoInputSetting;
			ucMain.BeginUpdate();

			enableUc(newUc);
			newUc.Init(kakeibo);
			ucMain.EndUpdate();
		}

		public static void ShowUcSetting() {
			ShowUcSetting(null);
		}
		public static void ShowUcSetting(object data) {
			// The current page is saved before the modal dialog opens; once it closes, switching
			// is re-enabled and the data reloaded.
			displayUc.SaveWhenLeave();

			//子要素が編集フォームの場合も有るのでShowDialog
			using (var frm = new FormSetting(kakeibo)) {
				frm.UserInit();
				frm.PositionCenter(ucMain);
				frm.ShowAutoInput += ShowAutoInput;

				// A CategoryData argument opens category editing directly, the string "Credit"
				// opens the credit section, and anything else, including null, shows the dialog
				// unchanged.
				if (data as CategoryData != null) {
					frm.OpenCategoryEdit((CategoryData)data);
				} else if (data as string != null && (string)data == "Credit") {
					frm.ShowCredit();
				}
				frm.ShowDialog();
			}
			displayUc.EnableSwitch();
			kakeibo.ClearReload();
		}
		public static void ShowAutoInput() {
			ucMain.ChangeButton("Setting");
			ShowUcAutoInput();
		}

		private static void disableDisplayUc() {
			if (displayUc != null) {
				SaveUc();
				displayUc.DisableSwitch();
				ucMain.Controls.Remove(displayUc);
				displayUc.Dispose();
			}
		}
		/// <summary>
		/// Assigns displayUc only at the end, so until then it still holds the previous page.
		/// </summary>
		private static void enableUc(SwitchingUserControl newUc) {
			newUc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			newUc.Load += newUc_Load;
			ucMain.Controls.Add(newUc);
			newUc.Visible = true;
			newUc.BringToFront();
			newUc.EnableSwitch();
			kakeibo.ClearReload();
			displayUc = newUc;
		}
		private static void newUc_Load(object sender, EventArgs e) {
			var ctrl = (Control)sender;
			// Fills the host with a 12 pixel margin right and bottom: an 800 by 600 host with the
			// page at 12, 88 gives 776 by 500.
			ctrl.Size = new Size(ucMain.Width - ctrl.Left - 12, ucMain.Height - ctrl.Top - 12);
		}

		/// <summary>
		/// 自動入力設定UC から 大本体Ucを表示する
		/// </summary>
		private static void backFromAutoInputSetting(object sender, EventArgs e) {
			ucMain.ChangeButton("Account");
			ShowUcKakeibo();
		}

		/// <summary>
		/// Does nothing when no page is shown yet.
		/// </summary>
		public static void SaveUc() {
			if (displayUc != null) {
				displayUc.SaveWhenLeave();
			}
		}
	}
}
