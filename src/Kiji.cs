/*
 * Holds the articles listed in lis.csv, one Kiji per non-blank line, each carrying its page file
 * name, headline and area plus a PageInfo built from that file name. Both search panes read their
 * lists through ReadLisCsv and show each Kiji in a list box through ToString.
 */
namespace CDviewer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.IO;

    /// <summary>
    /// lis.csv の1行、記事1件 (ページファイル名,見出し,領域)。
    /// 旧形式の領域 ("50,25") はカンマを含むので、領域は最後の欄に置かれる。
    /// </summary>
    public class Kiji
    {
        public string FileName { get; private set; }
        public string 見出し { get; private set; }
        public string 領域 { get; private set; }
        public PageInfo Page { get; private set; }

        public static List<Kiji> ReadLisCsv (string dataDir)
        {
            // The split keeps at most three fields, so an old-format area such as "50,25" stays
            // whole in 領域. A headline holding a comma would push its tail into 領域. Whitespace-only
            // lines are dropped before splitting.
            return File.ReadAllLines (Path.Combine (dataDir, "lis.csv"), Encoding.UTF8)
                .Where (line => line.Trim () != "")
                .Select (line => line.Split (new [] { ',' }, 3))
                .Select (c => new Kiji { FileName = c [0], 見出し = c [1], 領域 = c [2], Page = new PageInfo (c [0]) })
                .ToList ();
        }

        /// <summary>
        /// 一覧での表示 (例: "11月14日 01ページ 見出し")
        /// </summary>
        public override string ToString ()
        {
            return Page.GetShort () + " " + 見出し;
        }
    }
}
