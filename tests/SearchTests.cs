/*
 * UI tests for Form2's two search panes, run on the sample lis.csv that UI.Open writes with white
 * pages. They cover keyword search by button and by Enter, the empty and no-match messages, and
 * date search with its article list. Each test opens its own Form2, and the teardown disposes it
 * so a failed assertion leaves no window behind.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace CDviewer.Tests
{
    [TestFixture]
    public class SearchTests
    {
        Form2 form;

        [TearDown]
        public void Close()
        {
            if (form != null) { form.Dispose(); form = null; }
        }

        static string[] Items(ListBox list)
        {
            // ToString renders each Kiji as its list text, such as "11月14日 01ページ 見出し".
            return list.Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        /// <summary>The yellow fill of a new-format area, at a point given in thousandths of the page.</summary>
        static bool Highlighted(Form2 form, int x, int y)
        {
            Bitmap shown = (Bitmap)UI.Page(form).Image;
            // Converts thousandths to pixels of the shown image: at a width of 600, x = 400 gives
            // pixel 240. The pages are plain white (blue 255), so a blue value below 250 means the
            // area's fill was painted there.
            return shown.GetPixel(shown.Width * x / 1000, shown.Height * y / 1000).B < 250;
        }

        [Test]
        public void KeywordSearchOpensTheArticleHighlighted()
        {
            form = UI.Open();
            var keyword = UI.Find<TextBox>(form, "keywordTextBox");
            var hits = UI.Find<ListBox>(form, "resultList");
            keyword.Text = "工場";
            UI.Click(form, "searchButton");
            // Results keep lis.csv order. Both headlines contain 工場, while 新素材の開発進む does not.
            Assert.AreEqual(new[] { "11月14日 01ページ ロボット新工場が稼働", "11月15日 01ページ 工場の自動化が進む" }, Items(hits));

            // Setting SelectedIndex raises the selection handler, which calls KijiLoad. Pump lets
            // the page and its highlight be drawn.
            hits.SelectedIndex = 1;
            UI.Pump(50);
            Assert.AreEqual("2013年11月15日 01ページ (001版)", UI.Title(form));
            // R1P1M1L0200020006000500 joined with R1P1M4L0200050003000700.
            Assert.IsTrue(Highlighted(form, 400, 350));
            Assert.IsTrue(Highlighted(form, 250, 600));
            Assert.IsFalse(Highlighted(form, 500, 600));
            Assert.IsFalse(Highlighted(form, 800, 800));

            // Enter searches too.
            keyword.Text = "新素材";
            UI.Raise(keyword, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.AreEqual(new[] { "11月14日 02ページ 新素材の開発進む" }, Items(hits));

            // A single space trims to empty, so the prompt appears instead of a search.
            keyword.Text = " ";
            Assert.AreEqual(new[] { "キーワードを入力してください" }, UI.Messages(() => UI.Click(form, "searchButton")));
            keyword.Text = "宇宙";
            Assert.AreEqual(new[] { "該当する記事はありません" }, UI.Messages(() => UI.Click(form, "searchButton")));
            // The list is cleared before the no-match message, so no earlier results remain.
            Assert.IsEmpty(Items(hits));
        }

        [Test]
        public void DateSearchOpensTheArticleWithItsRing()
        {
            form = UI.Open();
            // Showing the second tab triggers the date pane's Load, which reads lis.csv. Pump lets
            // that happen before the list is read.
            UI.Find<TabControl>(form, "searchTab").SelectedIndex = 1;
            UI.Pump(100);
            var dates = UI.Find<ListBox>(form, "dateList");
            var articles = UI.Find<ListBox>(form, "kijiListBox");
            Assert.AreEqual(new[] { "2013年11月14日", "2013年11月15日" }, Items(dates));
            dates.SelectedIndex = 0;
            Assert.AreEqual(new[] { "11月14日 01ページ ロボット新工場が稼働", "11月14日 02ページ 新素材の開発進む" }, Items(articles));

            // The old-format area "50,25" is marked by shrinking rings around that point: the
            // 80 px ring passes through 40 px right of it.
            bool ring = false;
            // The timer is disposed right after the selection without pumping, so it ticks only
            // while the selection handler is still running. The rings are therefore caught while
            // KijiLoad draws them.
            var watch = new Timer { Interval = 50 };
            watch.Tick += delegate
            {
                Bitmap shown = (Bitmap)UI.Page(form).Image;
                Color c = shown.GetPixel(shown.Width / 2 + 40, shown.Height / 4);
                // The |= keeps ring true once any sample shows the ring colour.
                ring |= c.R == 255 && c.G == 64 && c.B == 0;
            };
            watch.Start();
            articles.SelectedIndex = 1;
            watch.Dispose();
            Assert.AreEqual("2013年11月14日 02ページ (001版)", UI.Title(form));
            Assert.IsTrue(ring);
        }
    }
}
