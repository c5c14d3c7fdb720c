/*
 * A scrolling panel that stacks its children vertically inside an inner panel. Each child is sized
 * to the client width minus its horizontal margins. Children enter through Add, and the Controls
 * property exposes the inner panel's collection. Between BeginUpdate and EndUpdate, Add only
 * inserts; EndUpdate and any resize redo the widths and positions of every child. Mouse enter and
 * leave handlers are hooked onto every descendant so that a shared wheel hook can route wheel
 * events to this panel only while the pointer is over it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using CommonLib;

namespace Kakeibo_cs.Component {
	/// <summary>
	/// 汎用的なスクロールパネル
	/// </summary>
	class ScrollPanel : Panel {
		private Panel innerPanel;			// 中のパネル
		/// <summary>
		/// The VScroll value last seen. A change means the vertical bar appeared or disappeared and
		/// the client width changed.
		/// </summary>
		private bool beforeVScrollBarVisible;
		/// <summary>
		/// Set by enter and leave on this panel or on any hooked descendant.
		/// </summary>
		private bool isMouseEnter;
		/// <summary>
		/// True between BeginUpdate and EndUpdate; while it is set, Add skips layout.
		/// </summary>
		private bool isUpdating;

		/// <summary>
		/// 高さが、このコントロールの内部表示域の高さを超えているか
		/// </summary>
		private bool isOverHeight {
			get {
				if(controlsHeight > ClientSize.Height) {
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// 中身の高さを取得
		/// </summary>
		private int controlsHeight {
			// Sums each child's height with its top and bottom margins. Two children of height 30
			// with margins of 3 give 72; an empty panel gives 0.
			get {
				int h = 0;
				foreach(Control c in innerPanel.Controls) {
					h += c.Height + c.Margin.Top + c.Margin.Bottom;
				}
				return h;
			}
		}

		/// <summary>
		/// 中の幅
		/// </summary>
		public int InnerWidth {
			get {return this.ClientSize.Width;}
		}

		/// <summary>
		/// 中に配置したコントロールのコレクション
		/// </summary>
		public new Control.ControlCollection Controls {
			// Because this hides Panel.Controls with new, only code that holds a ScrollPanel
			// reference reaches the inner collection. Through a Control reference, the outer
			// collection, which holds the inner panel, is returned.
			get { return innerPanel.Controls; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ScrollPanel() {
			DoubleBuffered = true;
			AutoScroll = true;
			// These handlers are attached before the inner panel is added, so adding it runs
			// innerPanel_ControlAdded. That hooks the inner panel's own ControlAdded, and so every
			// control added to it later.
			ControlAdded += new ControlEventHandler(innerPanel_ControlAdded);
			ControlRemoved += new ControlEventHandler(innerPanel_ControlRemoved);
			MouseEnter += MouseEnterFunc;
			MouseLeave += MouseLeaveFunc;
			// Registered with the shared wheel hook here and unregistered in Dispose.
			MousePreview.SetWheelEvent(MousePreview_MouseWheel);

			// 内部のパネル
			innerPanel = new Panel();
			innerPanel.Location = new Point(0, 0);
			base.Controls.Add(innerPanel);
		}

		protected override void Dispose(bool disposing) {
			MousePreview.RemoveWheelEvent(MousePreview_MouseWheel);
			base.Dispose(disposing);
		}

		/// <summary>
		/// コントロールの追加処理を開始
		/// </summary>
		internal void BeginUpdate() {
			Drawing.BeginUpdate(this);
			isUpdating = true;
		}

		/// <summary>
		/// コントロールの追加処理を完了
		/// </summary>
		internal void EndUpdate() {
			Drawing.EndUpdate(this);
			isUpdating = false;
			// Runs after the flag is cleared, and lays out every control that was added while
			// layout was being skipped.
			setAll();
		}

		/// <summary>
		/// 内部パネルにコントロールを追加する
		/// </summary>
		/// <param name="c">追加するコントロール</param>
		public void Add(Control c) {
			// 注入
			innerPanel.Controls.Add(c);

			// 編集のロック中は、処理をスキップ
			if (isUpdating == false) {
				setWidth(c);
				// c is already in the collection, so controlsHeight includes it. Subtracting its
				// height and bottom margin leaves its top. Example: the earlier children total 72
				// and c has height 30 with margins of 3, so controlsHeight is 108 and h = 108 - 30
				// - 3 = 75, which is 72 + 3.
				int h = controlsHeight - c.Height - c.Margin.Bottom;
				c.Location = new Point(c.Margin.Left, h);
				// Growing the inner panel to the content height is what lets AutoScroll show the
				// vertical bar.
				innerPanel.Size = new Size(ClientSize.Width, controlsHeight);

				// 縦のスクロールバーの有効状態が変わったら、幅を再調整
				if(beforeVScrollBarVisible != VScroll) {
					setWidthControls();
				}
				beforeVScrollBarVisible = VScroll;
			}
		}

		/// <summary>
		/// 表示位置を調整
		/// </summary>
		private void setAll() {
			// The first pass may resize the inner panel enough to toggle the vertical bar. The
			// second pass then corrects the widths to the new client width before the positions
			// are stacked.
			setWidthControls();
			// 縦のスクロールバーの有効状態が変わったら、幅を再調整
			if (beforeVScrollBarVisible != VScroll) {
				setWidthControls();
			}
			beforeVScrollBarVisible = VScroll;

			setLocationControls();
		}

		/// <summary>
		/// 各要素のY座標を再設定
		/// </summary>
		private void setLocationControls() {
			// Stacks the children by their cumulative margins: with margins of 3 and heights of
			// 30, the first child sits at y = 3 and the second at y = 39.
			int y = 0;
			foreach(Control c in innerPanel.Controls) {
				y += c.Margin.Top;
				c.Location = new Point(c.Margin.Left, y);
				y += c.Height + c.Margin.Bottom;
			}
		}

		#region サイズ
		/// <summary>
		/// 現在登録されているすべてのコントロールのサイズをリセット
		/// </summary>
		private void setWidthControls() {
			foreach(Control c in innerPanel.Controls) {
				setWidth(c);
			}
			innerPanel.Size = new Size(ClientSize.Width, controlsHeight);
		}
		/// <summary>
		/// コントロールの大きさを再調整
		/// </summary>
		/// <param name="c">調整するコントロール</param>
		private void setWidth(Control c) {
			// With a client width of 300 and side margins of 3, the width is 294. Controls that
			// implement IWidthChanged are then notified.
			c.Width = ClientSize.Width - c.Margin.Left - c.Margin.Right;
			// IWidthChangedを実装していたら、イベント投げる
			if(c is IWidthChanged) {
				((IWidthChanged)c).OnWidthChanged(c, new EventArgs());
			}
		}
		#endregion サイズ

		/// <summary>
		/// このスクロールパネル内のコントロールを全て削除
		/// </summary>
		public void ClearControls() {
			Disposer.RecursiveDispose(innerPanel);
		}

		private void parentRemoveAdd() {
			// While the horizontal bar is visible, the panel removes itself from its parent and
			// adds itself back, which moves it to the end of the parent's collection.
			if(HorizontalScroll.Visible) {
				Control parent = this.Parent;
				this.Parent.Controls.Remove(this);
				parent.Controls.Add(this);
			}
		}

		/// <summary>
		/// サイズ変更時
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSizeChanged(EventArgs e) {
			// An empty update pair, used only to run a full relayout at the new size.
			BeginUpdate();
			EndUpdate();
			base.OnSizeChanged(e);

			parentRemoveAdd();
		}

		#region innerPanelにコントロールが追加・削除された時に、イベント付けたり外したりする
		private void innerPanel_ControlAdded(object sender, ControlEventArgs e) {
			// Scroll bars are skipped. Every other control, and recursively its existing children,
			// gets the mouse handlers and the add and remove hooks, so later additions deeper in
			// the tree are hooked too.
			if(e.Control is ScrollBar) {
				return;
			}

			// コントロール自身
			e.Control.MouseEnter += MouseEnterFunc;
			e.Control.MouseLeave += MouseLeaveFunc;
			e.Control.ControlAdded += innerPanel_ControlAdded;
			e.Control.ControlRemoved += innerPanel_ControlRemoved;

			// その中のコントロール
			foreach(Control c in e.Control.Controls) {
				innerPanel_ControlAdded(e.Control, new ControlEventArgs(c));
			}
		}
		private void innerPanel_ControlRemoved(object sender, ControlEventArgs e) {
			// Mirrors the add handler, detaching the same handlers from the removed control and
			// from all its children.
			if(e.Control is ScrollBar) {
				return;
			}

			e.Control.MouseEnter -= MouseEnterFunc;
			e.Control.MouseLeave -= MouseLeaveFunc;
			e.Control.ControlAdded -= innerPanel_ControlAdded;
			e.Control.ControlRemoved -= innerPanel_ControlRemoved;

			// その中のコントロール
			foreach(Control c in e.Control.Controls) {
				innerPanel_ControlRemoved(e.Control, new ControlEventArgs(c));
			}
		}
		#endregion

		/// <summary>
		/// マウスが入った時
		/// </summary>
		public void MouseEnterFunc(object sender, EventArgs e) {
			isMouseEnter = true;
		}
		/// <summary>
		/// マウスが出た時
		/// </summary>
		private void MouseLeaveFunc(object sender, EventArgs e) {
			isMouseEnter = false;
		}
		/// <summary>
		/// マウスホイールが回転した
		/// </summary>
		/// <param name="e"></param>
		private void MousePreview_MouseWheel(MouseWheelEventArgs e) {
			// The panel adds itself to the controls that receive the wheel event only while the
			// pointer is inside it.
			if(isMouseEnter) {
				e.RaiseControls.Add(this);
			}
		}

		/// <summary>
		/// 幅が変更されることを通知するイベントを持ったパネル NodeViewer用
		/// </summary>
		public class NodePanel : Panel, IWidthChanged {
			/// <summary>
			/// Starting from an empty delegate lets OnWidthChanged raise the event even when
			/// nothing has subscribed.
			/// </summary>
			public event EventHandler WidthChanged = delegate { };

			public void OnWidthChanged(object sender, EventArgs e) {
				WidthChanged(sender, e);
			}
		}

		/// <summary>
		/// 幅変更イベント実装
		/// </summary>
		private interface IWidthChanged {
			void OnWidthChanged(object sender, EventArgs e);
		}
	}
}
