/*
 * Date search pane inside Form2. On its first Load it reads lis.csv from Form2's data folder and
 * lists each date once, in string order. Choosing a date lists that date's articles, and choosing
 * an article asks Form2 to load its page and area. Dates are matched as the strings 日付 builds, so
 * filling and filtering must use the same format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CDviewer
{
    /// <summary>
    /// 日付検索: lis.csv にある日付を並べ、選んだ日付の記事を一覧し、選んだ記事を Form2 に開かせる。
    /// </summary>
    public partial class SearchDate : UserControl
    {
        private List<Kiji> kijiList = null;

        public SearchDate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初めて表示されるときに読む。Form2 は InitializeComponent の後で Data_Dir を決める。
        /// </summary>
        private void SearchDate_Load(object sender, EventArgs e)
        {
            // Load runs only when the pane is first shown, which is after Form2 has set Data_Dir.
            kijiList = Kiji.ReadLisCsv(((Form2)this.ParentForm).Data_Dir);
            dateList.Items.AddRange(kijiList.Select(k => 日付(k.Page)).Distinct().OrderBy(d => d).ToArray());
        }

        private static String 日付(PageInfo page)
        {
            return String.Format("{0}年{1}月{2}日", page.YYYY, page.MM, page.DD);
        }

        private void dateList_SelectedIndexChanged(object sender, EventArgs e)
        {
            kijiListBox.Items.Clear();
            // Each article's date string is rebuilt and compared with the selected one. With no
            // date selected, the cast gives null and nothing matches.
            kijiListBox.Items.AddRange(kijiList.Where(k => 日付(k.Page) == (String)dateList.SelectedItem).ToArray());
        }

        private void kijiListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Kiji kiji = kijiListBox.SelectedItem as Kiji;
            if (kiji != null)
            {
                ((Form2)this.ParentForm).KijiLoad(kiji.FileName, kiji.領域);
            }
        }
    }
}
