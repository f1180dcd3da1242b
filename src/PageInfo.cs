/*
 * Parses an image file name into a page description and display labels. The constructor strips any
 * directory part, sets next/previous flags from the name's place in an optional ordered list, then
 * sorts the name by prefix: "_head" and "help" names keep only a page number, and all other names
 * must match the dated article pattern or throw. GetFull and GetShort format whatever fields the
 * constructor filled, chosen by Type.
 */
namespace CDviewer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    public class PageInfo
    {
        public enum TypeENum { Kiji, Head, Help };
        /// <summary>
        /// Set on every constructor path that does not throw; Head and Help pages fill only PA, so
        /// YYYY, MM, DD and HN stay null for them.
        /// </summary>
        public TypeENum Type;

        public string FileName { get; private set; }
        public bool haveNextPage { get; private set; }
        public bool havePrevPage { get; private set; }
        public string YYYY { get; private set; }
        public string MM { get; private set; }
        public string DD { get; private set; }
        public string PA { get; private set; }
        public string HN { get; private set; }

        public PageInfo (string fn, List<string> Images = null)
        {

            // A full path, with a backslash or '/' as its separator, is cut down to its file name
            // so the comparisons with Images and the prefix tests work on bare names.
            fn = fn.Substring (fn.LastIndexOfAny (new [] { '\\', '/' }) + 1);

            FileName = fn;

            // With no list both flags stay false. Images must hold at least one entry, since First
            // throws on an empty list; a name at neither end, or not in the list at all, gets both
            // flags true.
            if (Images != null) {
                if (fn == Images.First ()) {
                    this.haveNextPage = true;
                    this.havePrevPage = false;
                } else if (fn == Images.Last ()) {
                    this.haveNextPage = false;
                    this.havePrevPage = true;
                } else {
                    this.haveNextPage = true;
                    this.havePrevPage = true;
                }
            }

            if (fn.StartsWith ("_head")) {
                this.Type = TypeENum.Head;

                // The match is not anchored, so "_head03.png" gives PA "03" with its leading zero
                // kept, while "_headA.png" passes the prefix test but throws here.
                Regex re = new Regex ("_head([0-9]+)\\.");
                Match m = re.Match (fn);
                if (!m.Success)
                    throw new ApplicationException ("不正な表紙ファイル名です");

                this.PA = m.Groups [1].Value;


                return;
            }

            if (fn.StartsWith ("help")) {
                this.Type = TypeENum.Help;

                Regex re = new Regex ("help([0-9]+)\\.");
                Match m = re.Match (fn);
                if (!m.Success)
                    throw new ApplicationException ("不正なヘルプファイル名です");

                this.PA = m.Groups [1].Value;


                return;
            }

            // standart kiji format
            Regex kiji_re = new Regex ("([0-9]{4})([0-9]{2})([0-9]{2})([0-9]{2})([0-9]{3})\\-([0-9])(.+)\\.");
            // Trace: "2015031201012-3x.jpg" gives YYYY 2015, MM 03, DD 12, PA 01 and HN 012; the
            // digit after the hyphen and at least one character before the dot must be present but
            // are not stored.
            Match kiji_m = kiji_re.Match (fn);
            if (!kiji_m.Success)
                throw new ApplicationException ("不正な記事ファイル名です");
            {
                this.YYYY = kiji_m.Groups [1].Value;
                this.MM = kiji_m.Groups [2].Value;
                this.DD = kiji_m.Groups [3].Value;
                this.PA = kiji_m.Groups [4].Value;
                this.HN = kiji_m.Groups [5].Value;

                this.Type = TypeENum.Kiji;

                return;
            }

        }

        public string GetFull ()
        {
            // Captured text is shown unchanged, so "03" stays "03"; the default branch is reached
            // only for a value outside the three enum members.
            switch (Type) {
            case TypeENum.Kiji:
                return string.Format ("{0}年{1}月{2}日 {3}ページ ({4}版)", this.YYYY, this.MM, this.DD, this.PA, this.HN);
            case TypeENum.Head:
                return string.Format ("表紙 {0}ページ", this.PA);
            case TypeENum.Help:
                return string.Format ("ヘルプ {0}ページ", this.PA);
            default:
                return "";
            }
        }

        public string GetShort ()
        {
            // Same as GetFull except that article pages drop the year and the edition.
            switch (Type) {
            case TypeENum.Kiji:
                return string.Format ("{0}月{1}日 {2}ページ", this.MM, this.DD, this.PA);
            case TypeENum.Head:
                return string.Format ("表紙 {0}ページ", this.PA);
            case TypeENum.Help:
                return string.Format ("ヘルプ {0}ページ", this.PA);
            default:
                return "";
            }

        }
    }
}
