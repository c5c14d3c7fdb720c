/*
 * A drop-down layer for picking a category or an account favourite. Enabled categories are laid
 * out as a two-column grid of tiles on the left and favourites as a single column on the right,
 * with a gray vertical line drawn between them. The constructor loads both lists and builds the
 * tiles in userDesign; picInit adds each tile to Controls and to nodeList, categories first and
 * favourites after. A left click on a tile raises SelectCategory or SelectFavorite with the tile's
 * Tag and then closes the layer. keySelectNode uses the nested NodeGroup struct to move the
 * keyboard selection through both groups, and right clicks open the edit menus, which hand off to
 * PageController.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs.DGV
{
    /// <summary>
    /// Tiles are built once, in the constructor, so changes to categories or favourites made after
    /// construction are not shown by this instance.
    /// </summary>
    public class SupportLayerCategory : ComboBoxCustomSupportLayer
    {
        /// <summary>
        /// Source of the category tiles; its UseCount is also taken as the size of the left group
        /// in keyboard navigation.
        /// </summary>
        private CategoryList category;
        /// <summary>
        /// Source of the favourite tiles; its Count is taken as the size of the right group in
        /// keyboard navigation.
        /// </summary>
        private AccountFavorite favorite;

        /// <summary>
        /// Raised from pic_MouseDown when a category tile is left-clicked.
        /// </summary>
        public event Action<CategoryData> SelectCategory;

        public event Action<AccountFavoriteData> SelectFavorite;

        /// <summary>
        /// A fixed coordinate, not derived from tile sizes. Its X is used both to draw the divider
        /// and to decide which context menu a right click on the background opens.
        /// </summary>
        private Point separatorPoint = new Point(165, 20);

        public SupportLayerCategory()
        {
            // The designer controls must exist before userDesign sizes the layer and the header
            // click handlers are attached.
            InitializeComponent();
            category = new CategoryList();
            favorite = new AccountFavorite();
            userDesign();
            pictureBoxCategoryHead.MouseClick += new MouseEventHandler(pictureBoxCategoryHead_MouseClick);
            pictureBoxFavoriteHead.MouseClick += new MouseEventHandler(pictureBoxFavoriteHead_MouseClick);
            isShowActive = true;
        }

        /// <summary>
        /// デザインの構築
        /// </summary>
        private void userDesign()
        {
            this.SuspendLayout();
            int padding = 5;
            int border = 1;
            int paddingTrue = padding + border;
            // 15 is the header picture height, so tiles start at Y = 21, just below the headers
            // placed at Y = 5.
            int headerHeight = 15 + padding + border;
            int categoryColumnCount = 2;
            Point p = new Point(0, headerHeight);
            int nodeCount = 0;
            foreach (KeyValuePair<int, CategoryData> pair in category.Rows)
            {
                CategoryData data = pair.Value;
                if (!data.Use) continue;
                SupportLayerNodeCategory pic = new SupportLayerNodeCategory(data);
                pic.ShowContextMenu = showCategoryContextMenu;
                // Even positions start a new row at the left margin, and odd positions sit one
                // tile width to the right; Y only advances after the second tile of a row. For
                // example, tiles 0, 1 and 2 go to (6,21), (6+w,21) and (6,21+h).
                bool IsNextLine = nodeCount % categoryColumnCount == 0;
                if (IsNextLine)
                {
                    p.X = paddingTrue;
                }
                else
                {
                    p.X += pic.Width;
                }
                picInit(pic, p, data);
                if (!IsNextLine)
                {
                    p.Y += pic.Height;
                }
                nodeCount++;
            }
            // With an odd number of tiles the last row never advanced Y, so the height of the last
            // control added (that last category tile) is added here.
            if (nodeCount % categoryColumnCount == 1)
            {
                p.Y += this.Controls[this.Controls.Count - 1].Height;
            }
            int categoryHeight = p.Y + padding + border;

            int separatorGap = 15;
            // The favourite column starts after the two category columns plus a 15-pixel gap for
            // the divider.
            p = new Point(paddingTrue + SupportLayerNodeCategory.GetCategorySize().Width * categoryColumnCount + separatorGap, headerHeight);
            foreach (AccountFavoriteData data in favorite)
            {
                // A tile shows its category's icon; a favourite saved without a category has none.
                if (data.Category == null) continue;
                SupportLayerNodeCategory pic = new SupportLayerNodeCategory(data);
                pic.ShowContextMenu = showFavoriteContextMenu;
                picInit(pic, p, data);
                p.Y += pic.Height;
            }
            int favoriteHeight = p.Y + padding + border;

            horizontalNodeCount = 3;

            // The width is the two category columns, one favourite column, the padding and border
            // on both sides, and the gap. The height is whichever column is taller.
            this.Width = SupportLayerNodeCategory.GetCategorySize().Width * categoryColumnCount
                + SupportLayerNodeCategory.GetFavoriteSize().Width
                + (padding + border) * 2 + separatorGap;
            this.Height =
            (categoryHeight > favoriteHeight) ? categoryHeight : favoriteHeight;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ピクチャーボックスに共通の内容を登録する
        /// </summary>
        /// <param name="pic">登録するピクチャーボックス</param>
        /// <param name="p">表示位置</param>
        /// <param name="data">保持するデータ</param>
        private void picInit(SupportLayerNodeCategory pic, Point p, object data)
        {
            // Tiles are appended to nodeList in creation order, so a tile's index there is the
            // flat index that keySelectNode works with.
            pic.Location = p;
            this.Controls.Add(pic);
            nodeList.Add(pic);
            pic.Tag = data;
            pic.MouseDown += new MouseEventHandler(pic_MouseDown);
        }

        private void pic_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button selects. Right clicks reach the tile's ShowContextMenu callback
            // set in userDesign instead.
            if (e.Button != MouseButtons.Left) return;

            SupportLayerNodeCategory pic = (SupportLayerNodeCategory)sender;

            // The Tag set in picInit decides which event fires. After either event the layer is
            // closed with Disable.
            if (pic.Tag is CategoryData)
                SelectCategory((CategoryData)pic.Tag);
            else if (pic.Tag is AccountFavoriteData)
                SelectFavorite((AccountFavoriteData)pic.Tag);

            // 使用後はコンボボックスを閉じる
            Disable();
        }

        /// <summary>
        /// 背景を描く
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            e.Graphics.DrawLine(Pens.Gray, separatorPoint.X, separatorPoint.Y, separatorPoint.X, Height - 10);
        }

        protected override void keyDownLastNode()
        {
            // Points at the first tile of the last category row. For example, 5 categories give
            // index 4 and 4 categories give index 2.
            NodeGroup g = new NodeGroup(category.UseCount, 2);
            currentNodeIndex = g.LastLineNodeIndex;
        }

        /// <summary>
        /// キー入力に応じてnodeを遷移
        /// </summary>
        protected override void keySelectNode(Keys keyCode)
        {
            // Both groups are rebuilt on each key from the current flat index. Favourites follow
            // the categories in nodeList, so the right group's offset is category.UseCount. Each
            // group stores the index relative to itself, and the offset is added back when setting
            // currentNodeIndex.
            NodeGroup leftNode = new NodeGroup(category.UseCount, 2, currentNodeIndex.Value, 0);
            NodeGroup rightNode = new NodeGroup(favorite.Count, 1, currentNodeIndex.Value, category.UseCount);
            NodeGroup current;
            NodeGroup other;

            SupportLayerNodeCategory currentNode = (SupportLayerNodeCategory)nodeList[currentNodeIndex.Value];
            if (currentNode.Tag is CategoryData)
            {
                current = leftNode;
                other = rightNode;
            }
            else if (currentNode.Tag is AccountFavoriteData)
            {
                current = rightNode;
                other = leftNode;
            }
            else return;

            switch (keyCode)
            {
                case Keys.Down:
                    if (current.IsLastLine)
                    {
                        // Moving down from the last row clears the selection rather than wrapping.
                        currentNodeIndex = null;
                    }
                    else
                    {
                        // Moving down into a short last row lands on the last tile. With 5
                        // categories, index 3 would go to 5, which is past LastKey 4, so it goes
                        // to 4.
                        if (current.NodeIndex + current.HorizontalCount >= current.LastKey)
                            currentNodeIndex = current.LastKey + current.Offset;
                        else
                            currentNodeIndex += current.HorizontalCount;
                    }
                    break;
                // Moving up from the first row also clears the selection.
                case Keys.Up:
                    if (current.NodeIndex - current.HorizontalCount >= 0)
                        currentNodeIndex -= current.HorizontalCount;
                    else
                        currentNodeIndex = null;
                    break;
                case Keys.Right:
                    if (!current.IsRightColumn)
                    {
                        // 右
                        currentNodeIndex += 1;
                    }
                    else if (current.RowIndex < other.RowCount)
                    {
                        // 位置移動
                        currentNodeIndex = current.RowIndex * other.HorizontalCount + other.Offset;
                    }
                    else
                    {
                        // 残りだけ移動する
                        currentNodeIndex -= current.ColumnIndex;
                    }
                    break;
                case Keys.Left:
                    if (!current.IsLeftColumn)
                        currentNodeIndex -= 1;
                    else if (current.RowIndex < other.RowCount)
                    {
                        // From the left edge the selection goes to the last column of the same row
                        // in the other group, clamped to that group's last tile. For example,
                        // favourite row 2 with 5 categories gives 2*2+1 = 5, which is clamped to
                        // 4.
                        currentNodeIndex = current.RowIndex * other.HorizontalCount + other.HorizontalCount - 1 + other.Offset;
                        if (currentNodeIndex > other.LastKey + other.Offset)
                            currentNodeIndex = other.LastKey + other.Offset;
                    }
                    else
                    {
                        // Otherwise it wraps to the last node of its own row.
                        currentNodeIndex = Math.Min(current.RowIndex * current.HorizontalCount + current.HorizontalCount - 1, current.LastKey) + current.Offset;
                    }
                    break;
                default: break;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Right)
            {
                // A right click on the background, not on a tile, picks the menu by which side of
                // the divider was clicked.
                if (e.X < separatorPoint.X)
                {
                    showCategoryContextMenu(this, e);
                }
                else
                {
                    showFavoriteContextMenu(this, e);
                }
            }
        }

        /** 
         * 右クリックメニューの表示
         */
        void showCategoryContextMenu(Control sender, MouseEventArgs e)
        {
            // The single-category item appears only when the menu is opened from a tile. It then
            // carries that tile's category in Tag for the click handler. Opened from a header or
            // the background, the item is hidden.
            if (sender is SupportLayerNodeCategory)
            {
                var pic = (SupportLayerNodeCategory)sender;
                toolStripMenuItemOneCategoryEdit.Text = "「" + pic.Category.Name + "」の編集";
                toolStripMenuItemOneCategoryEdit.Tag = pic.Category;
                toolStripMenuItemOneCategoryEdit.Visible = true;
            }
            else
            {
                toolStripMenuItemOneCategoryEdit.Visible = false;
            }
            contextMenuStripCategoryEdit.Show(sender, new Point(e.X, e.Y));
        }

        private void toolStripMenuItemOneCategoryEdit_Click(object sender, EventArgs e)
        {
            // The Tag was set by showCategoryContextMenu just before the menu opened.
            var data = (CategoryData)((ToolStripMenuItem)sender).Tag;
            PageController.ShowUcSetting(data);
        }
        private void toolStripMenuItemCategoryEdit_Click(object sender, EventArgs e)
        {
            PageController.ShowUcSetting();
        }



        void showFavoriteContextMenu(Control sender, MouseEventArgs e)
        {

            // Editing favourites is disabled while the auto-input page is already displayed.
            toolStripMenuItemFavoriteEdit.Enabled = !(PageController.DisplayUc is UcAutoInput);

            contextMenuStripFavoriteEdit.Show(sender, new Point(e.X, e.Y));
        }

        private void toolStripMenuItemFavoriteEdit_Click(object sender, EventArgs e)
        {
            PageController.ShowUcAutoInput();
        }

        private void contextMenuStripFavoriteEdit_Click(object sender, EventArgs e)
        {
            // Closes the menu when it is clicked.
            contextMenuStripFavoriteEdit.Close();
        }

        /// <summary>
        /// The header pictures sit on top of the layer and receive their own clicks, so each header
        /// forwards right clicks to its group's menu.
        /// </summary>
        private void pictureBoxCategoryHead_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                showCategoryContextMenu((Control)sender, e);
            }
        }

        private void pictureBoxFavoriteHead_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                showFavoriteContextMenu((Control)sender, e);
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBoxCategoryHead = new System.Windows.Forms.PictureBox();
            this.pictureBoxFavoriteHead = new System.Windows.Forms.PictureBox();
            this.contextMenuStripFavoriteEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemFavoriteEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripCategoryEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemOneCategoryEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCategoryEdit = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCategoryHead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFavoriteHead)).BeginInit();
            this.contextMenuStripFavoriteEdit.SuspendLayout();
            this.contextMenuStripCategoryEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxCategoryHead
            // 
            this.pictureBoxCategoryHead.Image = global::Kakeibo_cs.Properties.Resources.CategoryLayerHead;
            this.pictureBoxCategoryHead.Location = new System.Drawing.Point(5, 5);
            this.pictureBoxCategoryHead.Name = "pictureBoxCategoryHead";
            this.pictureBoxCategoryHead.Size = new System.Drawing.Size(60, 15);
            this.pictureBoxCategoryHead.TabIndex = 0;
            this.pictureBoxCategoryHead.TabStop = false;
            // 
            // pictureBoxFavoriteHead
            // 
            this.pictureBoxFavoriteHead.Image = global::Kakeibo_cs.Properties.Resources.CategoryLayerFavoriteHead;
            this.pictureBoxFavoriteHead.Location = new System.Drawing.Point(173, 5);
            this.pictureBoxFavoriteHead.Name = "pictureBoxFavoriteHead";
            this.pictureBoxFavoriteHead.Size = new System.Drawing.Size(60, 15);
            this.pictureBoxFavoriteHead.TabIndex = 1;
            this.pictureBoxFavoriteHead.TabStop = false;
            // 
            // contextMenuStripFavoriteEdit
            // 
            this.contextMenuStripFavoriteEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.contextMenuStripFavoriteEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFavoriteEdit});
            this.contextMenuStripFavoriteEdit.Name = "contextMenuStripEdit";
            this.contextMenuStripFavoriteEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuStripFavoriteEdit.ShowImageMargin = false;
            this.contextMenuStripFavoriteEdit.Size = new System.Drawing.Size(131, 26);
            this.contextMenuStripFavoriteEdit.Click += new System.EventHandler(this.contextMenuStripFavoriteEdit_Click);
            // 
            // toolStripMenuItemFavoriteEdit
            // 
            this.toolStripMenuItemFavoriteEdit.Name = "toolStripMenuItemFavoriteEdit";
            this.toolStripMenuItemFavoriteEdit.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItemFavoriteEdit.Text = "「よく使う」の編集";
            this.toolStripMenuItemFavoriteEdit.Click += new System.EventHandler(this.toolStripMenuItemFavoriteEdit_Click);
            // 
            // contextMenuStripCategoryEdit
            // 
            this.contextMenuStripCategoryEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.contextMenuStripCategoryEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOneCategoryEdit,
            this.toolStripMenuItemCategoryEdit});
            this.contextMenuStripCategoryEdit.Name = "contextMenuStripCategoryEdit";
            this.contextMenuStripCategoryEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuStripCategoryEdit.ShowImageMargin = false;
            this.contextMenuStripCategoryEdit.Size = new System.Drawing.Size(128, 70);
            // 
            // toolStripMenuItemOneCategoryEdit
            // 
            this.toolStripMenuItemOneCategoryEdit.Name = "toolStripMenuItemOneCategoryEdit";
            this.toolStripMenuItemOneCategoryEdit.Size = new System.Drawing.Size(127, 22);
            this.toolStripMenuItemOneCategoryEdit.Text = "「」を編集";
            this.toolStripMenuItemOneCategoryEdit.Click += new System.EventHandler(this.toolStripMenuItemOneCategoryEdit_Click);
            // 
            // toolStripMenuItemCategoryEdit
            // 
            this.toolStripMenuItemCategoryEdit.Name = "toolStripMenuItemCategoryEdit";
            this.toolStripMenuItemCategoryEdit.Size = new System.Drawing.Size(127, 22);
            this.toolStripMenuItemCategoryEdit.Text = "種類の編集";
            this.toolStripMenuItemCategoryEdit.Click += new System.EventHandler(this.toolStripMenuItemCategoryEdit_Click);
            // 
            // SupportLayerCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(245, 150);
            this.Controls.Add(this.pictureBoxFavoriteHead);
            this.Controls.Add(this.pictureBoxCategoryHead);
            this.Name = "SupportLayerCategory";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCategoryHead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFavoriteHead)).EndInit();
            this.contextMenuStripFavoriteEdit.ResumeLayout(false);
            this.contextMenuStripCategoryEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The container owns both context menus and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBoxCategoryHead;
        private System.Windows.Forms.PictureBox pictureBoxFavoriteHead;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFavoriteEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFavoriteEdit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCategoryEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOneCategoryEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCategoryEdit;

        /// <summary>
        /// 保持データのグループを計算するクラス
        /// </summary>
        private struct NodeGroup
        {
            /// <summary>
            /// カウント
            /// </summary>
            internal int Count;

            /// <summary>
            /// 横列の数
            /// </summary>
            internal int HorizontalCount;

            /// <summary>
            /// 調べたいノード
            /// </summary>
            internal int NodeIndex;

            /// <summary>
            /// オフセット
            /// </summary>
            internal int Offset;

            /// <summary>
            /// 行数
            /// </summary>
            internal int RowCount => (int)Math.Ceiling((double)Count / HorizontalCount);

            /// <summary>
            /// 指定したノードが何行目にあるか
            /// </summary>
            internal int RowIndex => NodeIndex / HorizontalCount;

            /// <summary>
            /// 最大数
            /// </summary>
            internal int LastKey => Count - 1;

            /// <summary>
            /// 指定したノードが最終行にあるか。
            /// </summary>
            internal bool IsLastLine => NodeIndex >= LastLineNodeIndex;

            /// <summary>
            /// 最終行の先頭のノード番号
            /// </summary>
            internal int LastLineNodeIndex
            {
                // Gives the group-relative index of the first tile in the last row. A partial row
                // starts at Count minus the remainder, and a full row starts at Count minus
                // HorizontalCount. For example, 5 with 2 columns gives 4, 6 gives 4, and a Count
                // of 0 gives -HorizontalCount.
                get
                {
                    int offset = Count % HorizontalCount;
                    if (offset != 0)
                    {
                        return Count - offset;
                    }
                    else
                    {
                        return Count - HorizontalCount;
                    }
                }
            }

            /// <summary>
            /// 左から数えた時の列位置
            /// </summary>
            internal int ColumnIndex => NodeIndex % HorizontalCount;

            /// <summary>
            /// それが最後の列にあるか
            /// </summary>
            internal bool IsRightColumn => ColumnIndex + 1 == HorizontalCount || NodeIndex == LastKey;

            /// <summary>
            /// それが最初の列にあるか
            /// </summary>
            internal bool IsLeftColumn => ColumnIndex == 0;

            /// <summary>
            /// 初期化する
            /// </summary>
            internal NodeGroup(int count, int horizontalCount)
            {
                // Starts at index 0 with no offset. This is enough for keyDownLastNode, which only
                // reads LastLineNodeIndex.
                Count = count;
                HorizontalCount = horizontalCount;
                NodeIndex = 0;
                Offset = 0;
            }

            /// <summary>
            /// オプションの指定も伴い初期化する
            /// </summary>
            internal NodeGroup(int count, int horizontalCount, int nodeIndex, int offset)
            {
                Count = count;
                HorizontalCount = horizontalCount;
                // The flat nodeList index is converted to a position within this group. The other
                // group can end up with an index outside its range, which its derived properties
                // are not used for.
                NodeIndex = nodeIndex - offset;
                Offset = offset;
            }
        }
    }
}
