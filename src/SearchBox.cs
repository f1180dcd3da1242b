/*
 * Keyword search pane inside Form2. Pressing the button or Enter lists every article whose
 * headline contains the trimmed keyword. Picking a result asks the parent Form2 to load that
 * article's page and area. lis.csv is read from Form2's data folder on the first search and reused
 * after that, so a changed file is not seen until a new pane is made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CDviewer
{
    /// <summary>
    /// キーワード検索: 見出しにキーワードを含む記事を一覧し、選んだ記事を Form2 に開かせる。
    /// </summary>
    public partial class SearchBox : UserControl
    {
        // Form2 は InitializeComponent の後で Data_Dir を決めるので、lis.csv は最初の検索で読む。
        private List<Kiji> kijiList = null;

        public SearchBox()
        {
            InitializeComponent();
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            String keyword = keywordTextBox.Text.Trim();
            // Trim makes a keyword of only spaces count as empty, so it shows the prompt instead
            // of matching every headline.
            if (keyword == "")
            {
                MessageBox.Show("キーワードを入力してください");
                return;
            }
            if (kijiList == null)
            {
                kijiList = Kiji.ReadLisCsv(((Form2)this.ParentForm).Data_Dir);
            }
            resultList.Items.Clear();
            // Contains is an ordinal, case-sensitive substring test. The items are Kiji objects,
            // so the list shows their ToString text and the selection handler can cast them back.
            resultList.Items.AddRange(kijiList.Where(k => k.見出し.Contains(keyword)).ToArray());
            if (resultList.Items.Count == 0)
            {
                MessageBox.Show("該当する記事はありません");
            }
        }

        private void keywordTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps the Enter from going on to the text box after
                // the search has run.
                e.SuppressKeyPress = true;
                searchButton_Click(sender, e);
            }
        }

        private void resultList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, so only a real pick loads an article.
            Kiji kiji = resultList.SelectedItem as Kiji;
            if (kiji != null)
            {
                ((Form2)this.ParentForm).KijiLoad(kiji.FileName, kiji.領域);
            }
        }
    }
}
