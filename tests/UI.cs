using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace CDviewer.Tests
{
    /// <summary>
    /// Drives Form2 as the program builds it: a data folder made on the spot, clicks on its
    /// controls, its context menu, the mouse, and the message boxes it shows.
    /// </summary>
    static class UI
    {
        public const string Head = "_head01.png", Day1Page1 = "2013111401001-1M.png", Day1Page2 = "2013111402001-1M.png",
            Day2Page1 = "2013111501001-1M.png", Day2Page2 = "2013111502001-1M.png", Help = "help01.png";
        public static readonly string[] AllPages = { Head, Day1Page1, Day1Page2, Day2Page1, Day2Page2, Help };
        public const int PageWidth = 1000, PageHeight = 1400;

        // One article a line: page file name, headline, area (new format, old format, two parts).
        public const string LisCsv = Day1Page1 + ",ロボット新工場が稼働,R1P1M1L0100010005000400\n"
            + Day1Page2 + ",新素材の開発進む,50,25\n"
            + Day2Page1 + ",工場の自動化が進む,R1P1M1L0200020006000500:R1P1M4L0200050003000700\n";

        public static string DataDir
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"); }
        }

        /// <summary>Writes a fresh folder of plain pages of one colour, with lis.csv.</summary>
        public static void MakeData(string dir, IEnumerable<string> pages, Color color)
        {
            if (Directory.Exists(dir)) { Directory.Delete(dir, true); }
            Directory.CreateDirectory(dir);
            foreach (string page in pages) { WritePage(dir, page, color); }
            File.WriteAllText(Path.Combine(dir, "lis.csv"), LisCsv, Encoding.UTF8);
        }

        public static void WritePage(string dir, string page, Color color)
        {
            using (var bmp = new Bitmap(PageWidth, PageHeight))
            {
                using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(color); }
                bmp.Save(Path.Combine(dir, page), ImageFormat.Png);
            }
        }

        public static Form2 Open(params string[] pages)
        {
            MakeData(DataDir, pages.Length == 0 ? AllPages : pages, Color.White);
            var form = new Form2();
            form.Show();
            Pump(300);
            return form;
        }

        public static void Pump(int milliseconds)
        {
            var sw = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (sw.ElapsedMilliseconds < milliseconds);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static PictureBox Page(Form2 form) { return Find<PictureBox>(form, "pictureBox1"); }

        public static Panel Panel(Form2 form) { return Find<Panel>(form, "panel1"); }

        /// <summary>The colour at the middle of the page shown.</summary>
        public static Color Shown(Form2 form)
        {
            Bitmap shown = (Bitmap)Page(form).Image;
            return shown.GetPixel(shown.Width / 2, shown.Height / 2);
        }

        /// <summary>The full-size page Form2 has read.</summary>
        public static Bitmap Original(Form2 form)
        {
            return (Bitmap)typeof(Form2).GetField("_original", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>True once an image is disposed: GDI+ then refuses to tell its size.</summary>
        public static bool Released(Image image)
        {
            try { return image.Width < 0; }
            catch (ArgumentException) { return true; }
        }

        public static String Title(Form2 form) { return form.Text.Replace(" - 日刊工業新聞縮刷版", ""); }

        /// <summary>Raises a control's Click, as a mouse click on it does.</summary>
        public static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
            Pump(50);
        }

        public static void Click(Form2 form, string controlName)
        {
            Click(Find<Control>(form, controlName));
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>Chooses an item of the form's context menu by its text.</summary>
        public static void Menu(Form2 form, string text)
        {
            form.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
            Pump(50);
        }

        public static ToolStripItem MenuItem(Form2 form, string text)
        {
            return form.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        /// <summary>
        /// Drags the page with the left button from one panel point to another (the handlers read
        /// the cursor's screen position), then releases it.
        /// </summary>
        public static void Drag(Form2 form, Point from, Point to)
        {
            PictureBox page = Page(form);
            Panel panel = Panel(form);
            Cursor.Position = panel.PointToScreen(from);
            Raise(page, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X - page.Left, from.Y - page.Top, 0));
            Thread.Sleep(60);
            Cursor.Position = panel.PointToScreen(to);
            Raise(page, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X - page.Left, to.Y - page.Top, 0));
            Raise(page, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X - page.Left, to.Y - page.Top, 0));
            Pump(50);
        }

        /// <summary>Real X input (the keyboard's Ctrl key) through xdotool.</summary>
        public static void Xdotool(string arguments)
        {
            using (Process xdotool = Process.Start("xdotool", arguments)) { xdotool.WaitForExit(); }
            Pump(100);
        }

        public static void Wheel(Form2 form, int delta)
        {
            Raise(Page(form), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, delta));
            Pump(50);
        }

        /// <summary>
        /// Runs an action, answering each modal box that it shows (a message box, the print dialog)
        /// with the button of that text; returns the messages, or the titles of other dialogs.
        /// onBox runs while a box is up, before it is answered.
        /// </summary>
        public static List<string> Messages(Action action, string button = "OK", Action<Form> onBox = null)
        {
            var texts = new List<string>();
            var answered = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    if (!answered.Add(box)) { continue; }
                    FieldInfo message = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    texts.Add(message != null ? (string)message.GetValue(box) : box.Text);
                    if (onBox != null) { onBox(box); }
                    All<Button>(box).First(b => b.Text == button).PerformClick();
                }
            };
            timer.Start();
            try { action(); Pump(50); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>The controls of a type under a parent, named or not.</summary>
        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            return parent.Controls.OfType<T>().Concat(parent.Controls.Cast<Control>().SelectMany(All<T>));
        }
    }
}
