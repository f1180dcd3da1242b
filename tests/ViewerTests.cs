/*
 * End-to-end tests of Form2 through the helpers in UI: start-up and failed start-up, page and day
 * moves by button, menu and drag, the cover and help pages, zoom, scrolling, printing, the search
 * pane toggle, auto-hiding buttons and Animator. Each test opens its own Form2 on freshly written
 * white sample pages, and the teardown disposes it. Some tests need the desktop itself: real Ctrl
 * presses through xdotool, a printer named PDF writing into ~/PDF, and the real cursor position.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace CDviewer.Tests
{
    [TestFixture]
    public class ViewerTests
    {
        Form2 form;

        [TearDown]
        public void Close()
        {
            if (form != null) { form.Dispose(); form = null; }
        }

        static int Width(double zoom)
        {
            // Expected shown width for a zoom factor. For example, 0.5 gives 500 px. The cast
            // truncates, so the asserts allow 1 px either way.
            return (int)(UI.PageWidth * zoom);
        }

        [Test]
        public void StartOpensTheFirstPageFittedWithTheSearchPane()
        {
            // Open with no page names writes all six pages, so the first page is the cover.
            form = UI.Open();
            Assert.AreEqual("表紙 01ページ - 日刊工業新聞縮刷版", form.Text);
            // At start the page is fitted to the panel's height.
            Assert.AreEqual(UI.Panel(form).Height, UI.Page(form).Image.Height);
            Assert.IsTrue(UI.Find<SplitContainer>(form, "splitContainer").Visible);
            Assert.IsFalse(UI.Find<SplitContainer>(form, "splitContainer").Panel1Collapsed);
            Assert.IsTrue(UI.Find<SearchBox>(form, "searchBox1").Visible);
        }

        [Test]
        public void StartFromAnotherPlaceOrWithoutDataShowsWhyAndEnds()
        {
            // Each folder holds only the copied assemblies. The first has nothing else. The second
            // is named Cytavik_CDviewer and gets the data-folder message instead, so each case
            // stops at a different check.
            Assert.AreEqual("起動ファイルが見つかりません", StartFrom(Path.Combine(Path.GetTempPath(), "cdviewer-elsewhere")));
            Assert.AreEqual("データフォルダが見つかりません", StartFrom(Path.Combine(Path.GetTempPath(), "cdviewer-nodata", "Cytavik_CDviewer")));
        }

        /// <summary>Runs Program.Main in an application domain based in that folder.</summary>
        static string StartFrom(string folder)
        {
            // The folder is rebuilt on each run so that files left from an earlier run cannot
            // change which check fails.
            if (Directory.Exists(folder)) { Directory.Delete(folder, true); }
            Directory.CreateDirectory(folder);
            foreach (var assembly in new[] { typeof(Form2).Assembly, typeof(UI).Assembly })
            {
                File.Copy(assembly.Location, Path.Combine(folder, Path.GetFileName(assembly.Location)));
            }
            // A separate domain whose ApplicationBase is that folder makes the program see the
            // folder as its own base instead of the test output folder.
            AppDomain domain = AppDomain.CreateDomain("elsewhere", null, new AppDomainSetup { ApplicationBase = folder + Path.DirectorySeparatorChar });
            try
            {
                // DoCallBack runs RunProgram inside the other domain. Its messages come back as
                // one joined string through SetData and GetData, before the domain is unloaded.
                domain.DoCallBack(RunProgram);
                return (string)domain.GetData("messages");
            }
            finally { AppDomain.Unload(domain); }
        }

        static void RunProgram()
        {
            // The entry point is Program.Main. Running it inside UI.Messages answers the box Main
            // shows, so Main returns and its text is collected.
            List<string> messages = UI.Messages(() => typeof(Form2).Assembly.EntryPoint.Invoke(null, null));
            AppDomain.CurrentDomain.SetData("messages", string.Join("\n", messages));
        }

        [Test]
        public void NextAndPreviousPageByButtonsMenuAndDrag()
        {
            form = UI.Open();
            var next = UI.Find<PictureBox>(form, "buttonNextPage");
            var prev = UI.Find<PictureBox>(form, "buttonPrevPage");
            Assert.IsTrue(next.Visible);
            // On the first page the previous button is hidden and its menu item is disabled.
            Assert.IsFalse(prev.Visible);
            Assert.IsFalse(UI.MenuItem(form, "前のページへ移動").Enabled);

            // The cover bitmap is kept so the test can check that turning the page releases it.
            Bitmap cover = UI.Original(form);
            UI.Click(next);
            Assert.AreEqual("2013年11月14日 01ページ (001版)", UI.Title(form));
            Assert.IsTrue(UI.Released(cover));
            Assert.IsTrue(prev.Visible && next.Visible);
            UI.Menu(form, "次のページへ移動");
            Assert.AreEqual("2013年11月14日 02ページ (001版)", UI.Title(form));
            UI.Click(prev);
            // Two steps back, one by button and one by menu, lead from day 1 page 02 to the cover.
            UI.Menu(form, "前のページへ移動");
            Assert.AreEqual("表紙 01ページ", UI.Title(form));

            // A drag of more than 200 px to the right turns to the next page, to the left back.
            UI.Drag(form, new Point(300, 400), new Point(550, 400));
            Assert.AreEqual("2013年11月14日 01ページ (001版)", UI.Title(form));
            UI.Drag(form, new Point(550, 400), new Point(300, 400));
            Assert.AreEqual("表紙 01ページ", UI.Title(form));
            // A 150 px drag is below the threshold and leaves the page as it was.
            UI.Drag(form, new Point(300, 400), new Point(450, 400));
            Assert.AreEqual("表紙 01ページ", UI.Title(form));

            UI.Click(form, "helpButton");
            // The help page is the last page, so the next button is hidden and its menu item is
            // disabled.
            Assert.IsFalse(next.Visible);
            Assert.IsFalse(UI.MenuItem(form, "次のページへ移動").Enabled);

            form.Dispose();
            // With only the cover present there is no next page, so the button shows a message
            // instead.
            form = UI.Open(UI.Head);
            Assert.AreEqual(new[] { "最後のページです" }, UI.Messages(() => UI.Click(form, "buttonNextPage")));
        }

        [Test]
        public void NextAndPreviousDayByMenu()
        {
            form = UI.Open();
            UI.Menu(form, "次の日へ移動");
            // From the cover, the next day is the first dated day, opened at page 01.
            Assert.AreEqual("2013年11月14日 01ページ (001版)", UI.Title(form));
            UI.Menu(form, "次の日へ移動");
            Assert.AreEqual("2013年11月15日 01ページ (001版)", UI.Title(form));
            // On the last day the move shows a message.
            Assert.AreEqual(new[] { "次の日はありません" }, UI.Messages(() => UI.Menu(form, "次の日へ移動")));
            UI.Menu(form, "次のページへ移動");
            // From day 2 page 02, the previous day opens at page 01, not page 02.
            UI.Menu(form, "前の日へ移動");
            Assert.AreEqual("2013年11月14日 01ページ (001版)", UI.Title(form));
            Assert.AreEqual(new[] { "前の日はありません" }, UI.Messages(() => UI.Menu(form, "前の日へ移動")));
            // After the message on the first day, the page stays where it was.
            Assert.AreEqual("2013年11月14日 01ページ (001版)", UI.Title(form));

            UI.Menu(form, "ヘルプへ移動");
            UI.Menu(form, "前の日へ移動");
            // From the help page, the previous day is the last day.
            Assert.AreEqual("2013年11月15日 01ページ (001版)", UI.Title(form));

            // Without a cover, too, the help page's previous day is the last day.
            form.Dispose();
            form = UI.Open(UI.Day1Page1, UI.Day1Page2, UI.Day2Page1, UI.Day2Page2, UI.Help);
            UI.Menu(form, "ヘルプへ移動");
            UI.Menu(form, "前の日へ移動");
            Assert.AreEqual("2013年11月15日 01ページ (001版)", UI.Title(form));
        }

        [Test]
        public void PreviousDayThenNextPage()
        {
            form = UI.Open(UI.Day1Page1, UI.Day1Page2, UI.Day2Page1, UI.Day2Page2);
            UI.Menu(form, "次の日へ移動");
            UI.Menu(form, "次のページへ移動");
            UI.Menu(form, "前の日へ移動");
            // Starting without a cover, the move reaches the very first page, so the previous
            // button is hidden.
            Assert.AreEqual("2013年11月14日 01ページ (001版)", UI.Title(form));
            Assert.IsFalse(UI.Find<PictureBox>(form, "buttonPrevPage").Visible);
            UI.Click(form, "buttonNextPage");
            // The next page after that is 02 of the same day, so page moves follow the position
            // the day move left.
            Assert.AreEqual("2013年11月14日 02ページ (001版)", UI.Title(form));
        }

        [Test]
        public void CoverByButtonAndMenu()
        {
            form = UI.Open();
            UI.Menu(form, "次の日へ移動");
            UI.Click(form, "homeButton");
            Assert.AreEqual("表紙 01ページ", UI.Title(form));
            UI.Menu(form, "ヘルプへ移動");
            UI.Menu(form, "表紙へ移動");
            Assert.AreEqual("表紙 01ページ", UI.Title(form));

            form.Dispose();
            form = UI.Open(UI.Day1Page1, UI.Day1Page2);
            UI.Click(form, "buttonNextPage");
            // Without a cover the home button shows a message and the page stays on page 02.
            Assert.AreEqual(new[] { "表紙ページはありません。" }, UI.Messages(() => UI.Click(form, "homeButton")));
            Assert.AreEqual("2013年11月14日 02ページ (001版)", UI.Title(form));
        }

        [Test]
        public void HelpByButtonAndMenu()
        {
            form = UI.Open();
            UI.Click(form, "helpButton");
            Assert.AreEqual("ヘルプ 01ページ", UI.Title(form));
            UI.Menu(form, "表紙へ移動");
            UI.Menu(form, "ヘルプへ移動");
            Assert.AreEqual("ヘルプ 01ページ", UI.Title(form));

            form.Dispose();
            form = UI.Open(UI.Head, UI.Day1Page1);
            // Without a help page the help button shows a message and the cover stays.
            Assert.AreEqual(new[] { "ヘルプページはありません。" }, UI.Messages(() => UI.Click(form, "helpButton")));
            Assert.AreEqual("表紙 01ページ", UI.Title(form));
        }

        [Test]
        public void ZoomByButtonsMenuWheelAndDoubleClick()
        {
            form = UI.Open();
            PictureBox page = UI.Page(form);
            Panel panel = UI.Panel(form);
            // The fitted factor is the smaller of the two ratios. For example, a panel of 800 by
            // 700 gives min(0.8, 0.5) = 0.5, a width of 500.
            double fit = Math.Min((double)panel.Width / UI.PageWidth, (double)panel.Height / UI.PageHeight);
            Assert.AreEqual(Width(fit), page.Image.Width, 1);
            Image fitted = page.Image;
            UI.Click(form, "plusButton");
            // Each zoom step adds 0.2 to the factor rather than multiplying it.
            Assert.AreEqual(Width(fit + 0.2), page.Image.Width, 1);
            // Zooming replaces the scaled image and releases the previous one.
            Assert.IsTrue(UI.Released(fitted));
            UI.Menu(form, "ズームイン");
            Assert.AreEqual(Width(fit + 0.4), page.Image.Width, 1);
            UI.Click(form, "minusButton");
            UI.Menu(form, "ズームアウト");
            UI.Menu(form, "ズームアウト");
            // Three steps out from fit + 0.4 end at fit, not at fit - 0.2, so zooming out stops at
            // the fitted size here.
            Assert.AreEqual(Width(fit), page.Image.Width, 1);

            UI.Click(form, "fitButton");
            // The fit button fits the page to the panel's width.
            Assert.AreEqual(panel.Width, page.Image.Width);
            double width = (double)panel.Width / UI.PageWidth;

            // The wheel zooms only while Ctrl is really held, so xdotool presses it on the focused
            // window. The finally releases it even when an assert fails, so later tests do not see
            // Ctrl held.
            UI.Xdotool("windowfocus --sync " + form.Handle);
            UI.Xdotool("keydown ctrl");
            try
            {
                UI.Wheel(form, 120);
                Assert.AreEqual(Width(width + 0.2), page.Image.Width, 1);
                UI.Wheel(form, -120);
                Assert.AreEqual(Width(width), page.Image.Width, 1);
            }
            finally { UI.Xdotool("keyup ctrl"); }

            // A double-click zooms in around the cursor: the page point under it stays there.
            var at = new Point(panel.Width / 2 + 100, 300);
            Cursor.Position = panel.PointToScreen(at);
            // Cursor x in the page's own coordinates before the zoom.
            int under = at.X - page.Left;
            UI.Raise(page, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, under, at.Y - page.Top, 0));
            UI.Pump(50);
            Assert.AreEqual(Width(width + 0.2), page.Image.Width, 1);
            // The point under the cursor stays put: left = at.X - under × new / old. For example,
            // at.X = 500, under = 600 and a factor going from 0.8 to 1.0 give 500 - 750 = -250.
            // The tolerance covers rounding.
            Assert.AreEqual(at.X - under * (width + 0.2) / width, page.Left, 2);

            for (int i = 0; i < 10; i++) { UI.Click(form, "plusButton"); }
            // Ten more steps from width + 0.2 would pass 2, but the width is exactly 2000, so zoom
            // stops at a factor of 2.
            Assert.AreEqual(Width(2), page.Image.Width);

            UI.Click(form, "fitButton");
            form.Width -= 200;
            // After a fit, shrinking the window fits the page again to the new panel width.
            UI.Pump(100);
            Assert.AreEqual(panel.Width, page.Image.Width);
            UI.Menu(form, "画面幅に合わせて表示");
            Assert.AreEqual(panel.Width, page.Image.Width);
        }

        [Test]
        public void ScrollByWheelAndDragStaysOnThePage()
        {
            form = UI.Open();
            PictureBox page = UI.Page(form);
            Panel panel = UI.Panel(form);
            UI.Click(form, "fitButton");
            int top = page.Top;
            UI.Wheel(form, -120);
            // One wheel notch down, with no Ctrl, scrolls the page up by 50 px.
            Assert.AreEqual(top - 50, page.Top);
            UI.Wheel(form, 120);
            Assert.AreEqual(top, page.Top);
            for (int i = 0; i < 20; i++) { UI.Wheel(form, -120); }
            // Scrolling stops with the page's bottom edge on the panel's bottom edge.
            Assert.AreEqual(panel.Height - page.Height, page.Top);
            for (int i = 0; i < 20; i++) { UI.Wheel(form, 120); }
            // Scrolling up stops with the page's top edge at 0.
            Assert.AreEqual(0, page.Top);

            UI.Drag(form, new Point(400, 500), new Point(400, 400));
            // A vertical drag moves the page by the drag distance, 100 px here.
            Assert.AreEqual(-100, page.Top);
            UI.Drag(form, new Point(400, 400), new Point(400, 700));
            // Dragging 300 px down from -100 stops at 0, and the title check shows a vertical drag
            // does not turn the page.
            Assert.AreEqual(0, page.Top);
            Assert.AreEqual("表紙 01ページ", UI.Title(form));
        }

        [Test]
        public void PrintHandsThePageToTheChosenPrinter()
        {
            form = UI.Open();
            string pdfs = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Directory.CreateDirectory(pdfs);
            int before = Directory.GetFiles(pdfs, "*.pdf").Length;
            // The print dialog, titled Print, is answered by choosing the PDF printer in its only
            // combo box and pressing OK.
            Assert.AreEqual(new[] { "Print" }, UI.Messages(() => UI.Click(form, "printButton"), "OK",
                dialog => UI.All<ComboBox>(dialog).Single().SelectedItem = "PDF"));
            var sw = Stopwatch.StartNew();
            // The file appears some time after the dialog closes, so the folder is polled for up
            // to 30 s for one more PDF than before.
            while (Directory.GetFiles(pdfs, "*.pdf").Length == before && sw.ElapsedMilliseconds < 30000) { UI.Pump(200); }
            Assert.AreEqual(before + 1, Directory.GetFiles(pdfs, "*.pdf").Length);
        }

        [Test]
        public void SearchButtonHidesAndShowsTheSearchPane()
        {
            form = UI.Open();
            var split = UI.Find<SplitContainer>(form, "splitContainer");
            UI.Click(form, "buttonSearch");
            // The search button toggles Panel1Collapsed, hiding and showing the search pane.
            Assert.IsTrue(split.Panel1Collapsed);
            UI.Click(form, "buttonSearch");
            Assert.IsFalse(split.Panel1Collapsed);
        }

        [Test]
        public void ButtonsHideAfterThreeSecondsAndComeBackOnMotion()
        {
            form = UI.Open();
            var search = UI.Find<PictureBox>(form, "buttonSearch");
            var next = UI.Find<PictureBox>(form, "buttonNextPage");
            var prev = UI.Find<PictureBox>(form, "buttonPrevPage");
            // 3.3 s without input is past the three-second hiding delay.
            UI.Pump(3300);
            Assert.IsFalse(search.Visible);
            Assert.IsFalse(next.Visible);
            Cursor.Position = UI.Panel(form).PointToScreen(new Point(300, 300));
            // Two positions are set so the cursor actually moves within the panel.
            Cursor.Position = UI.Panel(form).PointToScreen(new Point(310, 310));
            UI.Pump(200);
            Assert.IsTrue(search.Visible);
            Assert.IsTrue(next.Visible);
            // The buttons come back as the page allows, so the previous button stays hidden on the
            // first page.
            Assert.IsFalse(prev.Visible);
        }

        [Test]
        public void AnimateCallsBackFrameByFrameUntilFalse()
        {
            var frames = new List<string>();
            Animator.Animate(100, (frame, frequency) => { frames.Add(frame + "/" + frequency); return true; });
            UI.Pump(600);
            // The callback is called once per frame from 0 up to and including the frequency it is
            // given, here five calls. The calls stop after the last frame even though the callback
            // keeps returning true.
            Assert.AreEqual(new[] { "0/4", "1/4", "2/4", "3/4", "4/4" }, frames);

            var stopped = new List<int>();
            Animator.Animate(100, (frame, frequency) => { stopped.Add(frame); return frame < 1; });
            UI.Pump(600);
            // Returning false at frame 1 stops any further calls.
            Assert.AreEqual(new[] { 0, 1 }, stopped);
        }
    }
}
