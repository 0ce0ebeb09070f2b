using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Form_MAIN.Src.Controller;

namespace Form_MAIN.Src.View.PTT_UI
{
    /// <summary>
    /// Dialog that renames one entry of a PTT connection list (1 Client, 2 Tools), opened by a
    /// right click on the list in PTT_UI, PTT_UI_TW and PTT_UI_CN. OK stores the new name in the
    /// list's ItemNameList and in the page's list box "CListBox" + list number.
    /// </summary>
    public class PTT_Rename_Form : Form
    {
        private static PTT_Rename_Form _singleton;

        private readonly TextBox Name_textBox;
        private readonly Button OK_button;
        private readonly Button Cancel_button;

        private int listType;
        private int listIndex;
        private string oldName;
        private UserControl ownerPage;

        public static PTT_Rename_Form Instance()
        {
            if (_singleton is null || _singleton.IsDisposed)
            {
                _singleton = new PTT_Rename_Form();
            }
            return _singleton;
        }

        private PTT_Rename_Form()
        {
            this.Name_textBox = new TextBox { Location = new Point(12, 12), Width = 260 };
            this.OK_button = new Button { Location = new Point(116, 44), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            this.Cancel_button = new Button { Location = new Point(197, 44), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            this.OK_button.Click += this.OK_button_Click;
            this.Controls.AddRange(new Control[] { this.Name_textBox, this.OK_button, this.Cancel_button });
            this.AcceptButton = this.OK_button;
            this.CancelButton = this.Cancel_button;
            this.ClientSize = new Size(284, 79);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.GetLanguageType(0);
        }

        /// <summary>
        /// Texts in the given language: 0 English (also any unknown value), 1 Traditional,
        /// 2 Simplified Chinese.
        /// </summary>
        public void GetLanguageType(int language)
        {
            switch (language)
            {
                case 1: this.Text = "重新命名"; this.OK_button.Text = "確定"; this.Cancel_button.Text = "取消"; break;
                case 2: this.Text = "重新命名"; this.OK_button.Text = "确定"; this.Cancel_button.Text = "取消"; break;
                default: this.Text = "Rename"; this.OK_button.Text = "OK"; this.Cancel_button.Text = "Cancel"; break;
            }
        }

        /// <summary>
        /// Sets the entry to rename: list number, its index in the page's list box, its name and
        /// the page that shows the list.
        /// </summary>
        public void FormInitial(int listType, int index, string name, UserControl page)
        {
            this.listType = listType;
            this.listIndex = index;
            this.oldName = name;
            this.ownerPage = page;
            this.Name_textBox.Text = name;
        }

        private void OK_button_Click(object sender, EventArgs e)
        {
            string newName = this.Name_textBox.Text.Trim();
            if (newName == "" || newName == this.oldName)
                return;

            var names = new Dictionary<int, string>();
            MainController.Instance().PTT_GetItemNameList(this.listType, ref names);
            // A name already in the list would make the name lookups ambiguous.
            if (names.ContainsValue(newName))
                return;
            int slot = MainController.Instance().PTT_ItemNameFindListIndex(this.listType, this.oldName);
            if (slot < 0)
                return;
            // The list returned is the shared ItemNameList itself.
            names[slot] = newName;

            if (this.ownerPage?.Controls.Find("CListBox" + this.listType, true) is Control[] found &&
                found.Length > 0 && found[0] is CheckedListBox listBox &&
                this.listIndex >= 0 && this.listIndex < listBox.Items.Count)
            {
                listBox.Items[this.listIndex] = newName;
            }
        }
    }
}
