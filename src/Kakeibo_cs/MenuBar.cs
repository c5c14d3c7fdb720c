/*
 * Hosts the application menu strip and routes its items. Switching users and restoring data call
 * PageController.SaveUc first, then hand off to callbacks supplied through Init. Closing and
 * version info act on the hosting form and a modal dialog.
 */
using System;
using System.Windows.Forms;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs
{
    public partial class MenuBar : UserControl
    {
        private KakeiboAppli kakeibo;
        private Action changeUser;
        private Action<Action> restore;

        public MenuBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the change-user or restore items are clicked, since both handlers use
        /// these stored values and the restore handler dereferences kakeibo.
        /// </summary>
        public void Init(KakeiboAppli kakeibo, Action changeUser, Action<Action> restore)
        {
            this.kakeibo = kakeibo;
            this.changeUser = changeUser;
            this.restore = restore;
        }

        private void toolStripMenuItemChangeUser_Click(object sender, EventArgs e)
        {
            PageController.SaveUc();
            changeUser();
        }

        private void toolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.FindForm().Close();
        }

        private void toolStripMenuItemVersionInfo_Click(object sender, EventArgs e)
        {
            using (var f = new VersionForm())
            {
                f.ShowDialog();
            }
        }

        private void ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            PageController.SaveUc();
            using (var f = new RestoreForm())
            {
                f.Init(kakeibo.User, restore);
                f.PositionUnderTitleBar(this);
                f.ShowDialog();
            }
        }
    }
}
