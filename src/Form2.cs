/*
 * Shows page images from a data folder in a panel that can be scrolled and zoomed, with page, day,
 * cover and help navigation, printing, overlay buttons that hide themselves, and highlighting of
 * article areas. The constructor finds the data folder, builds the sorted file-name list Images
 * and loads its first entry. LoadImage keeps the full-size bitmap in _original, and ZoomTo renders
 * a scaled copy, _resized, into pictureBox1, whose Left/Top inside panel1 act as the scroll
 * offset. Drag, wheel, button and resize handlers move or rescale that box, then call オーバースクロール復元
 * to pull it back inside the panel. KijiLoad is the public entry that loads a page and paints an
 * article area over _resized. When env.インストール版 is true, a BackgroundWorker polls env for a disc
 * change and restarts the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CDviewer.Properties;

namespace CDviewer
{
    public partial class Form2 : Form
    {
        // ステート系総括型
        class ZoomInfo
        {
            /// <summary>
            /// How the zoom is chosen: fit the whole page (内接), fit the panel width (横あわせ), or keep
            /// an explicit ratio set by zoom in/out (ズーム率指定). panel1_SizeChanged and LoadImage
            /// branch on this value.
            /// </summary>
            public enum TypeC
            {
                内接, 横あわせ, ズーム率指定
            };
            /// <summary>
            /// Starts as 内接, so the first page is shown whole; zoomIn, zoomOut and ZoomFit change
            /// it.
            /// </summary>
            public TypeC Type = TypeC.内接;
            /// <summary>
            /// Amount added to or taken from ズーム率 on each zoom in/out, for example 0.6 becomes 0.8.
            /// </summary>
            public double ZOOM_CHANGE_STEP = 0.2;
            /// <summary>
            /// Upper clamp applied in ZoomTo; 2 means twice the original pixel size.
            /// </summary>
            public double ZOOM_RATIO_MAX = 2;
            /// <summary>
            /// Lower clamp applied in ZoomTo; it is recomputed whenever the panel or the page size
            /// changes.
            /// </summary>
            public double 最小ズーム率;
            /// <summary>
            /// Current display scale of _original; _resized is _original multiplied by this value,
            /// and getCurrentDisplayArea, getCursorPoint and the markup code divide or multiply by
            /// it to map between the two.
            /// </summary>
            public double ズーム率 = 1;
            /// <summary>
            /// Returns the ratio that fits the whole bitmap in the panel, which is the smaller of
            /// the width ratio and the height ratio. Example: panel 1000x800 and image 2000x3000
            /// give 0.5 and 0.267, so 0.267 is stored. With no bitmap loaded it falls back to 0.01.
            /// </summary>
            public double calc最小ズーム率(Bitmap _original, Panel _panel) {
                最小ズーム率 = 0.01;
                if (_original == null) { return 最小ズーム率;}
                if ((double)_panel.Width / _original.Width <= (double)_panel.Height / _original.Height) {
                    最小ズーム率 = (double)_panel.Width / _original.Width;
                } else {
                    最小ズーム率 = (double)_panel.Height / _original.Height;
                }
                return 最小ズーム率;
            }
            /// <summary>
            /// Sets ズーム率 directly to panel width / image width (1000 / 2000 = 0.5), so the
            /// following ZoomTo call sees an unchanged ratio.
            /// </summary>
            public double calc横幅合わせ(Bitmap _original, Panel _panel) {
                ズーム率 = (double)_panel.Width / _original.Width;
                return ズーム率;
            }
        }
        /// <summary>
        /// Throttles drag scrolling: pictureBox1_MouseMove skips events that arrive less than 50 ms
        /// after the last applied move.
        /// </summary>
        private  Stopwatch mouseMove_sw = new Stopwatch();

        #region 定数定義

        /// <summary>
        /// Selects whether getCurrentDisplayArea returns pixels of _original or of the scaled
        /// _resized.
        /// </summary>
        private enum SIZE_MODE { original = 0, resized = 1 };

        #endregion 定数定義

        #region メンバ宣言

        // ステートメンバー

        private PageInfo _pageInfo;

        /// <summary>
        /// Full-size page bitmap; it is replaced and disposed only in LoadImage, and it is the
        /// source for every zoom and for printing.
        /// </summary>
        private Bitmap _original;
        /// <summary>
        /// Scaled copy that pictureBox1 shows; ZoomTo replaces it, and the markup methods clone it
        /// so that the unmarked version stays available.
        /// </summary>
        private Bitmap _resized;
        /// <summary>
        /// True while the left button is held on the picture box; MouseMove also clears it briefly
        /// while it applies a move.
        /// </summary>
        private bool flg_Drag_Scroll = false;
        /// <summary>
        /// Used as a pair of points: X/Y hold pictureBox1's Left/Top at mouse down, and
        /// Width/Height hold the mouse position in panel1 coordinates at that moment.
        /// </summary>
        private Rectangle Drag_Scroll_Start_Pos = default(Rectangle);
        /// <summary>
        /// Mouse position relative to pictureBox1 at the last applied drag step, used for the
        /// 5-pixel jitter check.
        /// </summary>
        private Point prev_mouse_pos = default(Point);
        /// <summary>
        /// File names (not paths) in display order; page, day, home and help navigation all index
        /// into this list.
        /// </summary>
        public List<String> Images = null;
        public  string Data_Dir = "";
        /// <summary>
        /// Compared with the lower-cased extension of each file, so upper-case extensions are
        /// accepted as well.
        /// </summary>
        private readonly List<String> accept_extentions = new List<string>() { ".png", ".jpg", ".nkn" };

        /// <summary>
        /// Set in the constructor before any image is loaded; LoadImage, makeImageList and the
        /// worker all read its インストール版 flag.
        /// </summary>
        private installEnv env;
        private ZoomInfo _zoomInfo;

        // ボタン非表示用
        private readonly System.Windows.Forms.Timer hideTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Milliseconds without mouse movement before the overlay buttons are hidden.
        /// </summary>
        private const int HIDE_BUTTON_TIME = 3000;

        /// <summary>
        /// True while the overlay buttons are hidden; the Tick handler and HideTimer_Reset read it
        /// so that they only hide or show on a real change of state.
        /// </summary>
        private bool isHideButton = false;
        /// <summary>
        /// Last screen cursor position seen by the hide logic; only a change from this value
        /// restarts the countdown.
        /// </summary>
        private Point buttonHide_prev_mouse_Pos = default(Point);
        /// <summary>
        /// Starts true to match appearSearchBox, which opens the search panel on Load;
        /// btnSearch_Click toggles it and ButtonSearch_MouseLeave picks the button image from it.
        /// </summary>
        public bool SearchBox_isDisplayd = true;

        // マウスカーソル変更用
        private enum mouse_cursor_style { Default,MoveNext,MovePrev}
        /// <summary>
        /// Decided while dragging by マウスカーソル変更 and acted on at mouse up, where MoveNext or MovePrev
        /// turns the page instead of scrolling.
        /// </summary>
        private mouse_cursor_style Current_Mouse_Cursor_Style = mouse_cursor_style.Default;
        #endregion メンバ宣言

        #region コンストラクタ

        /// <summary>
        /// Builds the zoom state, the controls, the data folder and the file list, then shows the
        /// first file and starts the hide timer.
        /// </summary>
        public Form2()
        {
            // Created before InitializeComponent because handlers wired there, such as
            // panel1_SizeChanged, read _zoomInfo as soon as they run.
            _zoomInfo = new ZoomInfo();
            InitializeComponent();
            // The wheel handler is attached here in code rather than in InitializeComponent.
            this.pictureBox1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseWheel);
            try
            {
                env = new installEnv();
                if (env.インストール版)
                {
                    // In this mode the data folder comes from env, and the disc-watch handlers are
                    // attached; they start in Form2_Load.
                    Data_Dir = env.CD_Data_Dir();
                    
                    backgroundWorker1.DoWork += this.backgroundWorker1_DoWork;
                    backgroundWorker1.RunWorkerCompleted += this.backgroundWorker1_RunWorkerCompleted;
                }
                else
                {
                    // Throws ApplicationException when the program is not started from an optical
                    // drive root or from the expected folder, or when the data folder is missing.
                    Data_Dir = getDataDir();
                }

                // An empty list makes First throw InvalidOperationException on the next line, so
                // at least one matching file is required.
                Images = makeImageList(Data_Dir);
                LoadImage(Images.First());
                // Runs after the first LoadImage, so _pageInfo is set before TimerHideButton_Show
                // can ever read it.
                TimerHideButton_Init();               

                
            }
            catch (ApplicationException)
            {
                // Rethrows unchanged, so whoever creates the form receives the startup error
                // message.
                throw;
            }
        }

        #endregion コンストラクタ

        #region Form 処理

       
        /// <summary>
        /// Starts disc polling when env.インストール版 is true, then opens the search panel, which
        /// reparents panel1 into the split container.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            if (env.インストール版)
            {
                backgroundWorker1.RunWorkerAsync(); // CD排出検知ループ開始
            }

            appearSearchBox();

        }

        /// <summary>
        /// Runs on the worker thread and ends only when env reports a disc change, checking every 5
        /// seconds; ending the method raises RunWorkerCompleted.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (env.インストール版)
            {
                while (true)
                {
                    if (env.IsCDChanged())
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(5000);
                }
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread, so showing a MessageBox here is allowed;
        /// after the user confirms, the application restarts.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (env.インストール版)
            {
                if(MessageBox.Show("ディスクが取り出されました。\nアプリケーションを再起動します。",
                "警告",MessageBoxButtons.OK,MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    Application.Restart();
                }
            }
        }
        #region HideTimer処理

        /// <summary>
        /// Records the current cursor, sets the 3-second interval and begins the countdown; it is
        /// meant to be called once, since each call adds another Tick handler and more MouseMove
        /// handlers.
        /// </summary>
        private void TimerHideButton_Init()
        {
            this.isHideButton = false;
            this.buttonHide_prev_mouse_Pos = Cursor.Position;
            this.hideTimer.Interval = HIDE_BUTTON_TIME;
            // Stops the timer so it fires only once per countdown; HideTimer_Reset starts it again
            // on the next real mouse move.
            this.hideTimer.Tick += delegate(Object sender, EventArgs e)
            {
                hideTimer.Stop();
                if (!this.isHideButton) { this.TimerHideButton_Hide(); }
            };
            //Panelに対するMouseMoveイベントをByPass
            this.panel1.MouseMove += HideButtonMouseMove;
            // Both panel1 and pictureBox1 feed the hide logic, because movement over the picture
            // box is not reported to the panel beneath it.
            this.pictureBox1.MouseMove += HideButtonMouseMove;
            this.hideTimer.Start();
        
        }


        /// <summary>
        /// Only a change in screen position counts, so a MouseMove event without an actual cursor
        /// change does not bring the buttons back.
        /// </summary>
        private void HideButtonMouseMove(Object sender, MouseEventArgs e)
        {
            if (this.buttonHide_prev_mouse_Pos != Cursor.Position)
            {
                this.HideTimer_Reset();
            }
        }

        /// <summary>
        /// Restarts the 3-second countdown and shows the buttons first if they are hidden; the
        /// page-arrow clicks call it too.
        /// </summary>
        private void HideTimer_Reset()
        {
            this.buttonHide_prev_mouse_Pos = Cursor.Position;
            hideTimer.Stop();
            if (isHideButton){ TimerHideButton_Show();}
            hideTimer.Start();
        }


        /// <summary>
        /// Hides all nine overlay buttons; the flag is set first so the Tick handler and
        /// HideTimer_Reset see the new state.
        /// </summary>
        private void TimerHideButton_Hide()
        {
            this.isHideButton = true;
            this.buttonSearch.Hide();
            this.buttonNextPage.Hide();
            this.buttonPrevPage.Hide();
            this.plusButton.Hide();
            this.fitButton.Hide();
            this.minusButton.Hide();
            this.printButton.Hide();
            this.homeButton.Hide();
            this.helpButton.Hide();
        }

        /// <summary>
        /// Page arrows follow _pageInfo instead of being shown unconditionally, so a page without a
        /// next or previous page keeps that arrow hidden.
        /// </summary>
        private void TimerHideButton_Show()
        {
            this.isHideButton = false;
            this.buttonSearch.Show();
            this.buttonNextPage.Visible = _pageInfo.haveNextPage;
            this.buttonPrevPage.Visible = _pageInfo.havePrevPage;
            this.plusButton.Show();
            this.fitButton.Show();
            this.minusButton.Show();
            this.printButton.Show();
            this.homeButton.Show();
            this.helpButton.Show();
        }

        #endregion HideTimer処理

        #endregion Form 処理

        #region 初期処理

        /// <summary>
        /// Lists the files directly in the folder, sorted by full path, keeps only accepted
        /// extensions and returns bare file names; in the installed mode env may add entries to the
        /// list in place through ref.
        /// </summary>
        private List<String> makeImageList(String fol)
        {
            List<String> files = Directory.EnumerateFiles(fol)
                .OrderBy(x => x)
                .Where(x => accept_extentions.Any(y => y == Path.GetExtension(x).ToLower()))
                .Select(x => Path.GetFileName(x)).ToList();
            if (env.インストール版)
            {
                env.AppendInstallHeadAndHelp(ref files, accept_extentions);
            }
            return files;
        }

        /// <summary>
        /// Accepts two start locations: the root of an optical drive, or a folder with the fixed
        /// name tested below; otherwise it throws.
        /// </summary>
        private string getDataDir()
        {
            String Root_Dir = AppDomain.CurrentDomain.BaseDirectory;
            Boolean flg = false;
            // デバッグ実行防止
            if (Root_Dir.Length == 3 && Root_Dir.EndsWith(@":\"))
            {
                // Example: a base directory of "E:\" has length 3 and ends with ":\", so drive "E"
                // is checked for DriveType.CDRom.
                DriveInfo di = new DriveInfo(Root_Dir.Substring(0, 1));
                if (di.DriveType == DriveType.CDRom)
                {
                    flg = true;
                }
            }
            else if (Path.GetFileName(Path.GetDirectoryName(Root_Dir)) == "Cytavik_CDviewer")
            {
                // BaseDirectory ends with a separator, so GetDirectoryName strips only that
                // separator and GetFileName returns the program folder's own name.
                flg = true;
            }
            if (!flg)
            {
                throw new ApplicationException("起動ファイルが見つかりません");
            }

            // The data folder must be the "data" subfolder next to the executable.
            String Data_Dir = Path.Combine(Root_Dir, @"data");
            if (!Directory.Exists(Data_Dir))
            {
                throw new ApplicationException("データフォルダが見つかりません");
            }
            return Data_Dir;
        }

        #endregion 初期処理

        #region マウスホイール等処理
        /// <summary>
        /// With Ctrl held, the wheel zooms around the cursor; with no modifier it scrolls 50 pixels
        /// per notch; with other modifiers it does nothing.
        /// </summary>
        private void pictureBox1_MouseWheel(Object sender, MouseEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                // A positive Delta means wheel up, which zooms in; pictureBox1 coordinates are
                // passed so ZoomTo keeps the image point under the cursor fixed.
                if (e.Delta > 0)
                {
                    zoomIn(pictureBox1.PointToClient(Cursor.Position));
                }
                else
                {
                    zoomOut(pictureBox1.PointToClient(Cursor.Position));
                }
            }
            else if (Control.ModifierKeys == 0)
            {
                if(e.Delta > 0)
                {
                    // Scrolls up only while the image top is above the panel top; for example Top
                    // -20 becomes +30 and is then pulled back to 0.
                    if(pictureBox1.Top < 0)
                    pictureBox1.Top += 50;
                }
                else
                {
                    // Scrolls down only while the image bottom is below the panel bottom.
                    if(pictureBox1.Height + pictureBox1.Top - panel1.Height > 0)
                    pictureBox1.Top -= 50;
                }
                // Corrects any overshoot of the 50-pixel step, with the short animation.
                オーバースクロール復元(true);
            }
        }
        
        /// <summary>
        /// A double click zooms in one step around the clicked point.
        /// </summary>
        private void pictureBox1_MouseDoubleClick(Object sender, MouseEventArgs e)
        {
            zoomIn(pictureBox1.PointToClient(Cursor.Position));
        }

        #endregion マウスホイール処理

        /// <summary>
        /// Returns the first list entry whose name starts with "help"; if none exists it shows an
        /// error and returns the current file name, so the caller reloads the same page.
        /// </summary>
        private String getHelpPage()
        {
            String helpFile = Images.Find(n => n.StartsWith("help")); //ヘルプページを探す
            if (helpFile == null) { MessageBox.Show("ヘルプページはありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); return _pageInfo.FileName; }
            return helpFile;
        }

        #region イメージの読み込み

        /// <summary>
        /// Loads a file name relative to Data_Dir (or a rooted path, which Path.Combine returns
        /// unchanged), rebuilds page info, rescales, and updates the title and navigation; it
        /// returns false only when the file does not exist.
        /// </summary>
        private Boolean LoadImage(String file)
        {
            //リサイズイベントの限界突破
            int imgWidth, imgHeight;
            // The previous page's size is kept so the minimum zoom is recomputed only when the new
            // page differs in size.
            if (_original != null) { imgWidth = _original.Width; imgHeight = _original.Height; }
            else { imgWidth = 0; imgHeight = 0; }
            
            //開く画像のページ情報取得
            _pageInfo = new PageInfo(file, Images);
            
            //画像ファイルの指定
            string filePath = Path.Combine(Data_Dir, file);
            if(env.インストール版)
            {
                // In this mode env may map the path to another file before the existence check.
                filePath = env.AltanateImagePath(filePath);
            }
            if (!File.Exists(filePath))
            {
                MessageBox.Show("指定された記事画像が見つかりません");
                return false;
            }
            // The previous page is released once the new one is read.
            Bitmap previousOriginal = _original;
            // The new bitmap is assigned before the old one is disposed, so _original never refers
            // to a disposed bitmap.
            _original = new Bitmap(filePath);
            if (previousOriginal != null) { previousOriginal.Dispose(); }

            //リサイズイベントを限界突破していた場合は再指定
            if (imgWidth != _original.Width || imgHeight != _original.Height)
            {
                // Example: a different page size with Type 内接 resets the zoom to the new fit
                // ratio; with other types the current ratio is kept and ZoomTo clamps it.
                _zoomInfo.calc最小ズーム率(_original, panel1);

                if (_zoomInfo.Type == ZoomInfo.TypeC.内接)
                {
                    _zoomInfo.ズーム率 = _zoomInfo.最小ズーム率;
                }
            }
            
            // Rendering at the current ratio with no center point keeps the view on the same
            // relative spot of the new page; this also replaces any article highlight.
            ZoomTo(_zoomInfo.ズーム率);
            //画像のサイズ調整と表示

            String title = _pageInfo.GetFull();
            // The window title is the full page description from PageInfo followed by a fixed
            // suffix.
            this.Text = title + " - 日刊工業新聞縮刷版";

            //ボタン表示制御
            buttonNextPage.Visible = _pageInfo.haveNextPage;
            // Arrow visibility is set here even if the buttons are hidden by the timer;
            // TimerHideButton_Show reapplies the same rule.
            buttonPrevPage.Visible = _pageInfo.havePrevPage;

            this.次のページへ移動ToolStripMenuItem.Enabled = _pageInfo.haveNextPage;
            // Context menu items follow the same next/previous availability as the arrow buttons.
            this.前のページへ移動ToolStripMenuItem.Enabled = _pageInfo.havePrevPage;

            return true;
        }

        #endregion イメージの読み込み

        #region ドラッグ等マウス処理

        /// <summary>
        /// Starts a drag on the left button: it saves the box position and the mouse position in
        /// panel coordinates, shows the move cursor and starts the throttle stopwatch.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (!flg_Drag_Scroll && e.Button == MouseButtons.Left)
            {
                flg_Drag_Scroll = true;
                pictureBox1.Cursor = Cursors.SizeAll;

                // Panel coordinates are used because the picture box moves during the drag, while
                // panel1 stays fixed.
                var mousePos = panel1.PointToClient(Cursor.Position);
                Drag_Scroll_Start_Pos = new Rectangle(pictureBox1.Left, pictureBox1.Top
                    , mousePos.X, mousePos.Y);
                // Stored in pictureBox1 coordinates, to match e.Location in MouseMove.
                prev_mouse_pos = e.Location;
                mouseMove_sw.Start();
            }
        }

        /// <summary>
        /// Moves the picture box with the mouse, at most once every 50 ms and only after a change
        /// of more than 5 pixels from the last applied step.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (flg_Drag_Scroll && e.Button == MouseButtons.Left)
            {
                if (mouseMove_sw.ElapsedMilliseconds < 50)
                {
                    return;
                }
                // The flag is cleared while the move is applied and set again afterward, so a
                // MouseMove handled during the repositioning is ignored.
                flg_Drag_Scroll = false;
                if (Math.Abs(prev_mouse_pos.X - e.Location.X) > 5 // クリックの揺れを無視
                    || Math.Abs(prev_mouse_pos.Y - e.Location.Y) > 5)
                {
                    var mousePos = panel1.PointToClient(Cursor.Position);

                    // Decides, before moving, whether releasing at this point would turn the page.
                    マウスカーソル変更(mousePos);

                    // New position = start position + mouse shift since the press. Example: start
                    // Left -300 and mouse pressed at x 500; at x 620 Left becomes -180.
                    pictureBoxScroll(
                        Drag_Scroll_Start_Pos.X + (mousePos.X - Drag_Scroll_Start_Pos.Width),
                        Drag_Scroll_Start_Pos.Y + (mousePos.Y - Drag_Scroll_Start_Pos.Height));
                    prev_mouse_pos = e.Location;
                    // Restarts the 50 ms throttle window from this applied step.
                    mouseMove_sw.Restart();
                }
                flg_Drag_Scroll = true;
            }
        }

        /// <summary>
        /// Chooses the drag cursor from how far the mouse has moved since the press, in panel
        /// coordinates; a large rightward drag arms the next page and a large leftward drag arms
        /// the previous page.
        /// </summary>
        private void マウスカーソル変更(Point p)
        {
            if (_pageInfo.haveNextPage)
            {
                // When the left edge of the image was already visible at the press, a 200-pixel
                // rightward drag is enough.
                if (Drag_Scroll_Start_Pos.Left >= 0)
                {
                    if ((p.X - Drag_Scroll_Start_Pos.Width) > 200)
                    {
                        // A new Cursor is built from the resource handle each time the cursor
                        // switches.
                        this.pictureBox1.Cursor = new Cursor(Resources.Cursor_Next.Handle);
                        this.Current_Mouse_Cursor_Style = mouse_cursor_style.MoveNext;
                        return;
                    }
                }
                else if ((p.X - Drag_Scroll_Start_Pos.Width) > Math.Abs(Drag_Scroll_Start_Pos.X) + 200)
                {
                    this.pictureBox1.Cursor = new Cursor(Resources.Cursor_Next.Handle);
                    this.Current_Mouse_Cursor_Style = mouse_cursor_style.MoveNext;
                    return;
                }
            }
            if (_pageInfo.havePrevPage)
            {
                // When the right edge of the image was already inside the panel at the press, a
                // 200-pixel leftward drag is enough.
                if (Drag_Scroll_Start_Pos.Left + _resized.Width <= panel1.Width)
                {
                    if ((Drag_Scroll_Start_Pos.Width - p.X) > 200)
                    {
                        this.pictureBox1.Cursor = new Cursor(Resources.Cursor_Prev.Handle);
                        this.Current_Mouse_Cursor_Style = mouse_cursor_style.MovePrev;
                        return;
                    }
                }
                else if ((Drag_Scroll_Start_Pos.Width - p.X) > _resized.Width + Drag_Scroll_Start_Pos.X + 200)
                {
                    this.pictureBox1.Cursor = new Cursor(Resources.Cursor_Prev.Handle);
                    this.Current_Mouse_Cursor_Style = mouse_cursor_style.MovePrev;
                    return;
                }
            }
            // Any position that arms neither page resets the cursor and the armed state.
            this.pictureBox1.Cursor = Cursors.Default;
            this.Current_Mouse_Cursor_Style = mouse_cursor_style.Default;
        }

        /// <summary>
        /// Places the picture box directly at panel coordinates X/Y; a negative value means the
        /// image is scrolled past that panel edge.
        /// </summary>
        private void pictureBoxScroll(int X, int Y, Boolean animate = false)
        {
            this.pictureBox1.Top = Y;
            this.pictureBox1.Left = X;
        }

        /// <summary>
        /// Ends a drag: an armed style turns the page and resets the cursor; otherwise the image is
        /// pulled back inside the panel.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (flg_Drag_Scroll && e.Button == MouseButtons.Left)
            {
                flg_Drag_Scroll = false;
                // Stopping the stopwatch pauses it; MouseDown's Start continues from the stored
                // time, so the first move of the next drag is not throttled.
                mouseMove_sw.Stop();
                if (Current_Mouse_Cursor_Style == mouse_cursor_style.MoveNext)
                {
                    // The page change reloads and rescales the image, so no overscroll correction
                    // is needed afterward.
                    Page_Change_Next();
                    pictureBox1.Cursor = Cursors.Default;
                    Current_Mouse_Cursor_Style = mouse_cursor_style.Default;
                    return;
                }
                else if (Current_Mouse_Cursor_Style == mouse_cursor_style.MovePrev)
                {
                    Page_Change_Prev();
                    pictureBox1.Cursor = Cursors.Default;
                    Current_Mouse_Cursor_Style = mouse_cursor_style.Default;
                    return;
                }
                else
                {
                    pictureBox1.Cursor = Cursors.Default;
                    Current_Mouse_Cursor_Style = mouse_cursor_style.Default;
                    オーバースクロール復元(true);
                }
            }
        }

        /// <summary>
        /// Pulls the picture box back so it never leaves empty space on a side where the image is
        /// larger than the panel, and centers it on an axis where the image is smaller. Example
        /// with panel height 800: box 1200 and Top 30 gives 0; box 600 and Top 30 gives 100; box
        /// 1200 and Top -500 gives -400.
        /// </summary>
        private void オーバースクロール復元(Boolean animation = true)
        {
            Point scroll = new Point(pictureBox1.Left, pictureBox1.Top);// 移動先

            //縦=======
            if (pictureBox1.Top > 0)//下げ過ぎ
            {
                // The image is taller than the panel and its top is pushed down, so it is aligned
                // to the top.
                if (pictureBox1.Height > panel1.Height) // はみ出す場合
                {
                    scroll.Y = 0;
                }
                else if (panel1.Height >= pictureBox1.Height)//はみ出さない場合
                {
                    // The image fits vertically, so it is centered: (800 - 600) / 2 = 100.
                    scroll.Y = (panel1.Height - pictureBox1.Height) / 2;
                }
            }
            else if (pictureBox1.Height + pictureBox1.Top < panel1.Height)//上げ過ぎ
            {
                if (panel1.Height > pictureBox1.Height)//上げ過ぎ、かつ、はみ出さない
                {
                    scroll.Y = (panel1.Height - pictureBox1.Height) / 2;
                }
                else//上げ過ぎ、かつ、はみ出す
                {
                    // The image is taller but its bottom is above the panel bottom, so it is
                    // aligned to the bottom.
                    scroll.Y = panel1.Height - pictureBox1.Height;
                }
            }

            //横=======
            if (pictureBox1.Left > 0)//左へずらし過ぎ
            {
                // The horizontal rules mirror the vertical ones: align to the left edge, center,
                // or align to the right edge.
                if (pictureBox1.Width > panel1.Width)//画像の方が長い
                {
                    scroll.X = 0;
                }
                else if (panel1.Width >= pictureBox1.Width) //　画像が短い
                {
                    scroll.X = (panel1.Width - pictureBox1.Width) / 2;
                }
            }
            else if (pictureBox1.Width + pictureBox1.Left < panel1.Width)//右へずらし過ぎ
            {
                if (panel1.Width > pictureBox1.Width)
                {
                    scroll.X = (panel1.Width - pictureBox1.Width) / 2;
                }
                else
                {
                    scroll.X = panel1.Width - pictureBox1.Width;
                }
            }

            //スクロール
            if (pictureBox1.Top != scroll.Y || pictureBox1.Left != scroll.X)
            {
                // Start position for the animation steps; the target is in scroll.
                int top = pictureBox1.Top;
                int left = pictureBox1.Left;
                if (animation)
                {
                    // Three intermediate steps at 1/4, 2/4 and 3/4 of the distance, for example
                    // Left 0 to 100 goes 25, 50, 75, then 100; each step repaints and sleeps 15 ms
                    // on the UI thread.
                    for (int i = 1; i < 4; i++)
                    {
                        this.pictureBoxScroll(left + (scroll.X - left) * i / 4, top + (scroll.Y - top) * i / 4);
                        pictureBox1.Refresh();
                        System.Threading.Thread.Sleep(15);
                    }
                }
                // The final position is always set, with or without animation.
                this.pictureBoxScroll(scroll.X, scroll.Y);
            }
        }

        #endregion ドラッグ等マウス処理

        #region 表示位置調整処理

        /// <summary>
        /// Fits the whole page in the panel and centers it on the axis with spare room.
        /// </summary>
        private void calc内接(out int Left, out int Top, out int Width, out int Height)
        {
            // Compares aspect ratios: a relatively wider image fills the panel width and is
            // centered vertically, otherwise it fills the height and is centered horizontally.
            Top = 0; Left = 0;
            double ratio_original = (double)_original.Width / _original.Height;
            double ratio_disp = (double)panel1.Width / panel1.Height;
            if (ratio_original >= ratio_disp)
            {
                Width = panel1.Width;
                Height = (int)((double)_original.Height * panel1.Width / _original.Width);

                Top = (panel1.Height - Height) / 2;
            }
            else
            {
                // Example: panel 1000x800 and image 2000x3000 give width 533, height 800 and Left
                // (1000 - 533) / 2 = 233.
                Width = (int)((double)_original.Width * panel1.Height / _original.Height);
                Height = panel1.Height;

                Left = (panel1.Width - Width) / 2;
            }
        }

        #region ズーム率による調整

        /// <summary>
        /// Renders _original at zoom_ratio into a new _resized and positions it so that a fixed
        /// point stays put: the point under the panel center when center is empty, otherwise
        /// center, given in pictureBox1 coordinates. The ratio is clamped between 最小ズーム率 and
        /// ZOOM_RATIO_MAX, and the position is then corrected by オーバースクロール復元.
        /// </summary>
        private void ZoomTo(double zoom_ratio, Point center = default(Point), Boolean animation = false)
        {
            int newWidth = 0, newHeight = 0;
            int centerX_newZoom = 0, centerY_newZoom = 0;

            // Nothing is drawn until a page is loaded; during form construction this is the case.
            if(_original == null) { return; }

            if(zoom_ratio > _zoomInfo.ZOOM_RATIO_MAX) { 
                zoom_ratio = _zoomInfo.ZOOM_RATIO_MAX;
                // Already at the maximum, so a further zoom in does nothing, without a redraw.
                if (_zoomInfo.ズーム率 == _zoomInfo.ZOOM_RATIO_MAX) { return; }
            }
            if (zoom_ratio < _zoomInfo.最小ズーム率)
            {
                zoom_ratio = _zoomInfo.最小ズーム率;
                // Below the minimum the whole-page fit is used; calc内接 returns the centered
                // Left/Top in the two offset variables.
                calc内接(out centerX_newZoom, out centerY_newZoom, out newWidth, out newHeight);
            }
            else
            {
                newWidth = (int)(_original.Width * zoom_ratio);
                newHeight = (int)(_original.Height * zoom_ratio);
                // Point.Empty is the "no center" value, so a real point at (0,0) is also treated
                // as the panel center.
                if (center == Point.Empty)
                {
                    center.X = panel1.Width / 2;
                    center.Y = panel1.Height / 2;
                    // Image point under the panel center, scaled by new/old ratio, then placed
                    // back at the center. Example: panel width 1000, Left -200, zoom 0.5 to 0.7:
                    // (500 + 200) x 1.4 = 980, so Left becomes -(980 - 500) = -480.
                    centerY_newZoom = (int)((center.Y + (pictureBox1.Top * -1)) * zoom_ratio / this._zoomInfo.ズーム率 - (panel1.Height / 2)) * -1;
                    centerX_newZoom = (int)((center.X + (pictureBox1.Left * -1)) * zoom_ratio / this._zoomInfo.ズーム率 - (panel1.Width / 2)) * -1;
                }
                else
                {
                    // Keeps the given point at the same place in the panel. Example: center.X 300,
                    // Left -100, zoom 1 to 1.2: 360 - 200 = 160, so Left becomes -160 and the
                    // point stays at panel x 200.
                    centerY_newZoom = (int)((center.Y) * zoom_ratio / this._zoomInfo.ズーム率 - (center.Y + pictureBox1.Top)) * -1;
                    centerX_newZoom = (int)((center.X) * zoom_ratio / this._zoomInfo.ズーム率 - (center.X + pictureBox1.Left)) * -1;
                }
            }

            // Guards against a zero-size Bitmap, which would throw, for example when a minimum
            // ratio of a tiny panel rounds the size down to 0.
            if (newWidth < 1 || newHeight < 1) { return; }

            // The bitmap of the previous size is released once the new one is shown.
            Bitmap previousResized = _resized;
            // The previous bitmap is disposed only after the picture box shows the new one, so the
            // control never paints a disposed image.
            _resized = new Bitmap(newWidth, newHeight);
            Graphics gr = Graphics.FromImage(_resized);
            gr.InterpolationMode = InterpolationMode.HighQualityBicubic;

            gr.DrawImage(_original, 0, 0, newWidth, newHeight);
            gr.Dispose();
            pictureBox1.Image = _resized;
            if (previousResized != null) { previousResized.Dispose(); }

            // Stored before scrolling, so later zoom steps and the markup code use the clamped
            // ratio.
            this._zoomInfo.ズーム率 = zoom_ratio;

            this.pictureBoxScroll(centerX_newZoom,
                centerY_newZoom);

            オーバースクロール復元(animation);

        }

        /// <summary>
        /// An empty point means the panel center in ZoomTo; callers pass the cursor position for
        /// wheel and double-click zoom.
        /// </summary>
        private void zoomIn(Point p = new Point()/*センターは記事領域*/)
        {
            this._zoomInfo.Type = ZoomInfo.TypeC.ズーム率指定;
            this.ZoomTo(this._zoomInfo.ズーム率 + _zoomInfo.ZOOM_CHANGE_STEP, p, true);
        }

        private void zoomOut(Point p = new Point()/*センターは記事領域*/)
        {
            this._zoomInfo.Type = ZoomInfo.TypeC.ズーム率指定;
            this.ZoomTo(this._zoomInfo.ズーム率 - _zoomInfo.ZOOM_CHANGE_STEP, p, true);
        }

        /// <summary>
        /// Because calc横幅合わせ already stores the new ratio, ZoomTo sees new/old = 1 and keeps
        /// Left/Top, leaving オーバースクロール復元 to align the widened image.
        /// </summary>
        private void ZoomFit(Point p = new Point()/*センターは記事領域*/)
        {
            this._zoomInfo.Type = ZoomInfo.TypeC.横あわせ;

            this._zoomInfo.calc横幅合わせ(this._original, this.panel1);
            this.ZoomTo(this._zoomInfo.ズーム率, p, true); //横に合わせてズーム→横スクロールだけ拡張
        }

        /// <summary>
        /// Returns the visible part of the image: the top-left is how far the box is scrolled past
        /// the panel, and the size is the box size when its far edge lies within the panel,
        /// otherwise the panel size. In original mode each value is divided by the zoom, for
        /// example Top -400 at zoom 0.5 gives 800.
        /// </summary>
        private Rectangle getCurrentDisplayArea(SIZE_MODE smode = SIZE_MODE.original)
        {
            int result_Top = 0, result_Left = 0, result_Width = 0, result_Height = 0;

            // 左上の位置を求める。
            if (pictureBox1.Top < 0) { result_Top = Math.Abs(pictureBox1.Top); }
            if (pictureBox1.Left < 0) { result_Left = Math.Abs(pictureBox1.Left); }
            // 右下を求める。Widthをいじって
            if (panel1.Width >= (pictureBox1.Left + pictureBox1.Width)) //pictureBoxの横幅より大きい
            {
                result_Width = pictureBox1.Width;
            }
            else
            {
                result_Width = panel1.Width;
            }
            if (panel1.Height >= (pictureBox1.Top + pictureBox1.Height)) //pictureBoxの縦より大きい
            {
                result_Height = pictureBox1.Height;
            }
            else
            {
                result_Height = panel1.Height;
            }

            // もしオリジナルサイズ参照値が必要であれば変換
            if (smode == SIZE_MODE.original)
            {
                double ratio = _zoomInfo.ズーム率;
                result_Top = (int)(result_Top / ratio);
                result_Left = (int)(result_Left / ratio);
                result_Width = (int)(result_Width / ratio);
                result_Height = (int)(result_Height / ratio);
            }

            return new Rectangle(result_Left, result_Top, result_Width, result_Height);
        }

        /// <summary>
        /// Returns half of (Width - Left) and half of (Height - Top) of the display area, in the
        /// chosen units.
        /// </summary>
        private Point getDispCenterPoint(SIZE_MODE smode = SIZE_MODE.original)
        {
            Rectangle area = getCurrentDisplayArea(smode);
            return new Point((area.Width - area.Left) / 2, (area.Height - area.Top) / 2);
        }

        #endregion ズーム率による調整

        #region 記事領域移動

        /// <summary>
        /// Converts the cursor to pixel coordinates of _original by dividing by the zoom, or
        /// returns (-1, -1) when the cursor is outside either the panel or the picture box.
        /// </summary>
        private Point getCursorPoint()
        {
            Point currentMousePoint = this.pictureBox1.PointToClient(Cursor.Position);
            if (panel1.ClientRectangle.Contains(panel1.PointToClient(Cursor.Position)))
            {
                if (pictureBox1.ClientRectangle.Contains(currentMousePoint))
                {
                    double ratio = this._zoomInfo.ズーム率;
                    int result_X = (int)(currentMousePoint.X / ratio);
                    int result_Y = (int)(currentMousePoint.Y / ratio);
                    return new Point(result_X, result_Y);
                }
            }
            return new Point(-1, -1);
        }

        #endregion 記事領域移動

        #endregion 表示位置調整処理

        #region ボタン/メニューイベント処理

        /// <summary>
        /// The pressed image is painted through DoEvents before the zoom runs; afterward the hover
        /// image is set because the cursor is still over the button.
        /// </summary>
        private void plusButton_Click(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.plus_reverse;
            Application.DoEvents();
            this.zoomIn(new Point());
            ((PictureBox)sender).Image = Resources.plus_hover;
        }

        private void fitButton_Click(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.fit_reverse;
            Application.DoEvents();
            this.ZoomFit();
            ((PictureBox)sender).Image = Resources.fit_hover;
        }

        private void minusButton_Click(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.minus_reverse;
            Application.DoEvents();
            this.zoomOut(new Point());
            ((PictureBox)sender).Image = Resources.minus_hover;
        }

        /// <summary>
        /// Wired to both ResizeEnd and SizeChanged of the form, so the image is pulled back into
        /// place after any size change.
        /// </summary>
        private void Form2_ResizeEnd(object sender, EventArgs e)
        {
            this.オーバースクロール復元(true);
        }

        /// <summary>
        /// 画像があれば次のページへ移動
        /// </summary>
        private void buttonNextPage_Click(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.move_next_reverse;
            // Lets the pressed image paint before the page loads.
            Application.DoEvents();

            Page_Change_Next();

            ((PictureBox)sender).Image = Resources.move_next_normal;
            // Clicking counts as activity, so the buttons stay visible for another 3 seconds.
            this.HideTimer_Reset();
        }

        private void Page_Change_Next()
        {
            Page_Change(1);
        }

        private void buttonPrevPage_Click(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.move_prev_reverse;
            Application.DoEvents();
            Page_Change_Prev();
            ((PictureBox)sender).Image = Resources.move_prev_normal;
            this.HideTimer_Reset();
        }

        private void Page_Change_Prev()
        {
            Page_Change(-1);
        }

        /// <summary>
        /// Finds the current file by linear search and loads the neighbor at shift, with a message
        /// at either end. Example: 10 entries, current index 9 and shift 1 give 10 == Count, so the
        /// last-page message is shown.
        /// </summary>
        private void Page_Change(int shift)
        {
            for (int i = 0; i < Images.Count; i++)
            {
                if (Images[i] == _pageInfo.FileName)
                {
                    if (shift > 0 && i + shift == Images.Count)
                    {
                        MessageBox.Show("最後のページです");
                        return;
                    }
                    if (shift < 0 && shift + i < 0)
                    {
                        MessageBox.Show("最初のページです");
                        return;
                    }
                    LoadImage(Images[i + shift]);
                    return;
                }
            }
            // Reached only when the current file name is not in Images.
            throw new ApplicationException("リストに画像がありません");
        }

        /// <summary>
        /// Loads the first entry when its name contains "head"; otherwise it shows an error and
        /// reloads the current page, which also redraws it without any article highlight.
        /// </summary>
        private void HomeButton_Click(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.home_reverse;
            Application.DoEvents();
            //表紙ページがあるか確認
            if (!Regex.IsMatch(Images.First(), @"head"))
            {
                MessageBox.Show("表紙ページはありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LoadImage(_pageInfo.FileName);
            }
            else { LoadImage(Images.First()); }
            ((PictureBox)sender).Image = Resources.home_normal;
        }

        /// <summary>
        /// getHelpPage returns the current page when no help page exists, so this reloads the same
        /// page in that case.
        /// </summary>
        private void HelpButton_Click(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.help_reverse;
            Application.DoEvents();
            LoadImage(getHelpPage());
            ((PictureBox)sender).Image = Resources.help_normal;
        }

        /// <summary>
        /// Recomputes the fit ratio for the new panel size and re-applies the zoom according to
        /// Type; an explicit ratio is only raised when it falls below the new minimum.
        /// </summary>
        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            // Skipped while minimized, so the zoom is not recomputed against the collapsed panel
            // size.
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }
            this._zoomInfo.calc最小ズーム率(this._original,this.panel1);
            if(this._zoomInfo.Type == ZoomInfo.TypeC.内接)
            {
                this.ZoomTo(this._zoomInfo.最小ズーム率);
            }
            else if(this._zoomInfo.Type == ZoomInfo.TypeC.横あわせ)
            {
                this.ZoomFit();
            }
            else if(this._zoomInfo.ズーム率 < this._zoomInfo.最小ズーム率)
            {
                this.ZoomTo(this._zoomInfo.最小ズーム率);
            }
        }

        /// <summary>
        /// Shows the print dialog and prints the current page on one sheet with 30/100-inch margins
        /// on every side.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.print_reverse;
            Application.DoEvents();
            ((PictureBox)sender).Image = Resources.print_hover;
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
            PrintDialog pDialog = new PrintDialog();
            pDialog.Document = pd;
            Margins margins = new Margins(30, 30, 30, 30);
            pd.DefaultPageSettings.Margins = margins;
            if (pDialog.ShowDialog() == DialogResult.OK)
            {
                pd.Print();
            }
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The full-size bitmap, not the zoomed copy, is scaled to fill the margin rectangle.
            e.Graphics.DrawImage(_original, e.MarginBounds);
        }

        /// <summary>
        /// "検索ボタン"と実質的には，"SplitContainerのパネル1の表示，非表示"を行うだけ。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Collapsing Panel1 widens Panel2 and panel1 inside it, which raises
            // panel1_SizeChanged and rescales the image.
            if (SearchBox_isDisplayd)
            {
                splitContainer.Panel1Collapsed = true;
                buttonSearch.Image = Resources.search_normal;
                SearchBox_isDisplayd = false;
            }
            else
            {
                splitContainer.Panel1Collapsed = false;
                buttonSearch.Image = Resources.search_reverse;
                SearchBox_isDisplayd = true;
            }
            // Corrects the image position after the width change.
            this.オーバースクロール復元(true);
        }

        /// <summary>
        /// Moves splitContainer out of panel1 onto the form and then puts panel1 inside
        /// splitContainer.Panel2; the order matters, because panel1 cannot become a child of a
        /// container that is still inside it.
        /// </summary>
        private void appearSearchBox() {
            this.buttonSearch.Image = Resources.search_reverse;
            this.searchBox1.Visible = true;
            this.splitContainer.Parent = this;
            this.splitContainer.Visible = true;
            this.splitContainer.Enabled = true;
            this.splitContainer.Dock = DockStyle.Fill;
            this.panel1.Parent = this.splitContainer.Panel2;
            this.SearchBox_isDisplayd = true;       
        }

        /// <summary>
        /// Loads file when it differs from the current page and then highlights area; nothing is
        /// highlighted when the load fails.
        /// </summary>
        public void KijiLoad(String file, String area)
        {
            Boolean flgLoaded = true;
            if (file != _pageInfo.FileName)
            {
                // LoadImage combines with Data_Dir again; when this result is rooted, Path.Combine
                // returns it unchanged.
                file = Path.Combine(Data_Dir, file);
                flgLoaded = this.LoadImage(file);
            }
            if (flgLoaded)
            {
                記事マークアップ(area);
            }
        }

        /// <summary>
        /// Parses area as entries separated by ':' of the form R..P..M..L plus four 4-digit values
        /// (left, top, right, bottom in thousandths of the page), builds a region from the entries
        /// with P1, fills it with translucent yellow on a clone of _resized, and scrolls to its
        /// bounding box.
        /// </summary>
        private void 記事マークアップ(String area)
        {
            if (is旧形式領域情報(area))
            {
                旧形式マークアップ(area); return;
            }

            // Regex達
            Regex rc2 = new Regex(@"R([0-9]+)P([0-9]+)M([0-9]+)" +
                                    @"L([0-9]{4})([0-9]{4})([0-9]{4})([0-9]{4})", RegexOptions.IgnoreCase);
            // Graphics
            Bitmap dispBmp = (Bitmap)_resized.Clone();
            // Drawing on a clone keeps _resized unmarked, so the next ZoomTo or LoadImage removes
            // the highlight.
            Graphics gr = Graphics.FromImage(dispBmp);

            Region result = null;

            //最初の領域を保持しておく
            Rectangle fRect = default(Rectangle);
            //個々の領域をループ
            foreach (String oneArea in area.Split(':'))
            {
                Match m = rc2.Match(oneArea);
                if (!m.Success)
                {
                    // A malformed entry aborts the whole markup with ApplicationException.
                    throw new ApplicationException("記事領域情報が不正です(" + oneArea + ")");
                }
                if (m.Groups[2].Value == "1")
                {
                    // Thousandths to display pixels. Example: width 3000, zoom 0.5 and L value
                    // 0400 give 400 x 3000 x 0.5 / 1000 = 600.
                    int x = (int)(int.Parse(m.Groups[4].Value) * this._original.Width * _zoomInfo.ズーム率 / 1000d);//左上
                    int y = (int)(int.Parse(m.Groups[5].Value) * this._original.Height * _zoomInfo.ズーム率 / 1000d);//左上
                    int w = (int)((int.Parse(m.Groups[6].Value) - int.Parse(m.Groups[4].Value)) * this._original.Width * _zoomInfo.ズーム率 / 1000d);//Width
                    int h = (int)((int.Parse(m.Groups[7].Value) - int.Parse(m.Groups[5].Value)) * this._original.Height * _zoomInfo.ズーム率 / 1000d);//Height
                    
                    //カット部分の帯
                    Rectangle oneRect = new Rectangle(x, y, w, h);
                    int tmpInt;

                    switch (m.Groups[3].Value)
                    {
                        case "1":
                            // M1 starts a new region and bounding box, so it must come before any
                            // M4 or M3 entry, which act on that region.
                            result = new Region(oneRect);
                            fRect = oneRect;

                            break;
                        case "4": //結合

                            // M4 adds the rectangle and grows fRect to the union bounding box.
                            // Example: (100,100,50,50) with (120,80,100,40) becomes
                            // (100,80,120,70).
                            result.Union(oneRect);
                            tmpInt = fRect.Y <= y ? fRect.Y : y;
                            fRect.Height = fRect.Height + fRect.Y > y + h ? fRect.Height + fRect.Y - tmpInt : y + h - tmpInt;
                            fRect.Y = tmpInt;

                            tmpInt = fRect.X > x ? x : fRect.X;
                            fRect.Width = fRect.Width + fRect.X > x + w ? fRect.Width + fRect.X - tmpInt : x + w - tmpInt;
                            fRect.X = tmpInt;
                            break;
                        case "3": //補完
                            // M3 cuts the rectangle out of the region but leaves fRect unchanged.
                            result.Exclude(oneRect);
                            break;
                        default: throw new ApplicationException("記事領域結合パターンが不正です(M" + m.Groups[3].Value + ")");
                    }
                }
            }

            // Alpha 64 of 255 lets the page show through the yellow.
            SolidBrush brush = new SolidBrush(Color.FromArgb(64, 255, 255, 0));
            gr.FillRegion(brush, result);
            brush.Dispose();
            result.Dispose();
            gr.Dispose();

            // The marked clone is shown, while _resized stays as the unmarked base.
            pictureBox1.Image = dispBmp;
            
            スクロールto記事領域(fRect);
        }

        /// <summary>
        /// Scrolls so that r (display pixels) is in view: an axis where r fits in the panel is
        /// centered, a taller area is shown from 50 pixels above its top, and a wider area is
        /// aligned with 50 pixels to spare at the panel's right edge; the result is then corrected
        /// without animation.
        /// </summary>
        private void スクロールto記事領域(Rectangle r)
        {
            if (panel1.Height < r.Height && panel1.Width < r.Width)
            {
                pictureBox1.Left = (r.Left + r.Width + 50 - panel1.Width) * -1;
                pictureBox1.Top = (r.Top - 50) * -1;
            }
            else if (panel1.Height < r.Height)
            {
                pictureBox1.Left = panel1.Width / 2 - r.Left - r.Width / 2;
                pictureBox1.Top = (r.Top - 50) * -1;
            }
            else if (panel1.Width < r.Width)
            {
                pictureBox1.Left = (r.Left + r.Width + 50 - panel1.Width) * -1;
                pictureBox1.Top = panel1.Height / 2 - r.Top - r.Height / 2;
            }
            else
            {
                pictureBox1.Left = panel1.Width / 2 - r.Left - r.Width / 2;
                pictureBox1.Top = panel1.Height / 2 - r.Top - r.Height / 2;
            }
            this.オーバースクロール復元(false);
        }

        /// <summary>
        /// Treats area as the old format when it does not start with "R" and contains two
        /// 1-to-3-digit numbers separated by a comma.
        /// </summary>
        private Boolean is旧形式領域情報(String area)
        {
            if (!area.StartsWith("R") && new Regex(@"[0-9]{1,3},[0-9]{1,3}").IsMatch(area)) { return true; }
            return false;
        }

        /// <summary>
        /// Old format: the first "x,y" pair is a point in hundredths of the page size; it centers
        /// that point and plays a shrinking ring animation around it for about 1.2 seconds, ending
        /// with the clean image.
        /// </summary>
        private void 旧形式マークアップ(String area)
        {
            Bitmap dispBmp = (Bitmap)_resized.Clone();
            Graphics gr = Graphics.FromImage(dispBmp);

            // Regex達
            Regex rc = new Regex(@"([0-9]{1,3}),([0-9]{1,3})");

            Match m = rc.Match(area);
            if (!m.Success)
            {
                // Only a message is shown for a bad point; no exception is thrown here.
                MessageBox.Show("領域情報が不正です:" + area);
                return;
            }

            // Example: width 3000, zoom 0.5 and x 40 give 40 x 3000 x 0.5 / 100 = 600.
            int x = (int)(int.Parse(m.Groups[1].Value) * this._original.Width * _zoomInfo.ズーム率 / 100d);//左上
            int y = (int)(int.Parse(m.Groups[2].Value) * this._original.Height * _zoomInfo.ズーム率 / 100d);//左上

            // A 1x1 rectangle fits the panel on both axes, so the point is centered.
            スクロールto記事領域(new Rectangle(x, y, 1, 1));

            // A 124-pixel square covers the largest ring (radius 60) plus its pen width, so
            // copying this area back from _resized erases the previous frame.
            Rectangle offsetRect = new Rectangle(x - 62, y - 62, 124, 124);

            // The wait cursor covers the animation, which blocks the UI thread with sleeps.
            Application.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
            gr.DrawEllipse(new System.Drawing.Pen(Color.FromArgb(255, 255, 64, 0), 3), x - 60, y - 60, 120, 120);
            pictureBox1.Image = dispBmp;

            // DoEvents paints the current frame before the thread sleeps.
            Application.DoEvents();
            System.Threading.Thread.Sleep(400);

            //全面ぬりつぶし
            gr.DrawImage(_resized, offsetRect, offsetRect, GraphicsUnit.Pixel);
            gr.DrawEllipse(new System.Drawing.Pen(Color.FromArgb(128, 255, 64, 0), 2), x - 60, y - 60, 120, 120);
            gr.DrawEllipse(new System.Drawing.Pen(Color.FromArgb(255, 255, 64, 0), 3), x - 40, y - 40, 80, 80);
            pictureBox1.Image = dispBmp;
            Application.DoEvents();
            System.Threading.Thread.Sleep(200);

            gr.DrawImage(_resized, offsetRect, offsetRect, GraphicsUnit.Pixel);
            gr.DrawEllipse(new System.Drawing.Pen(Color.FromArgb(64, 255, 64, 0), 1), x - 60, y - 60, 120, 120);
            gr.DrawEllipse(new System.Drawing.Pen(Color.FromArgb(128, 255, 64, 0), 2), x - 40, y - 40, 80, 80);
            gr.DrawEllipse(new System.Drawing.Pen(Color.FromArgb(255, 255, 64, 0), 3), x - 20, y - 20, 40, 40);
            pictureBox1.Image = dispBmp;
            Application.DoEvents();

            System.Threading.Thread.Sleep(200);

            gr.DrawImage(_resized, offsetRect, offsetRect, GraphicsUnit.Pixel);
            gr.DrawEllipse(new System.Drawing.Pen(Color.FromArgb(64, 255, 64, 0), 1), x - 40, y - 40, 80, 80);
            gr.DrawEllipse(new System.Drawing.Pen(Color.FromArgb(128, 255, 64, 0), 2), x - 20, y - 20, 40, 40);
            gr.DrawEllipse(new System.Drawing.Pen(Color.FromArgb(255, 255, 64, 0), 3), x - 2, y - 2, 4, 4);
            pictureBox1.Image = dispBmp;
            Application.DoEvents();
            System.Threading.Thread.Sleep(200);

            gr.DrawImage(_resized, offsetRect, offsetRect, GraphicsUnit.Pixel);
            gr.DrawEllipse(new System.Drawing.Pen(Color.FromArgb(64, 255, 64, 0), 1), x - 20, y - 20, 40, 40);
            gr.DrawEllipse(new System.Drawing.Pen(Color.FromArgb(128, 255, 64, 0), 2), x - 2, y - 2, 4, 4);
            pictureBox1.Image = dispBmp;
            Application.DoEvents();
            System.Threading.Thread.Sleep(200);

            gr.DrawImage(_resized, offsetRect, offsetRect, GraphicsUnit.Pixel);
            gr.DrawEllipse(new System.Drawing.Pen(Color.FromArgb(64, 255, 64, 0), 2), x - 2, y - 2, 4, 4);
            pictureBox1.Image = dispBmp;
            Application.DoEvents();
            System.Threading.Thread.Sleep(200);

            // The last frame restores the square from _resized, leaving no ring.
            gr.DrawImage(_resized, offsetRect, offsetRect, GraphicsUnit.Pixel);
            pictureBox1.Image = dispBmp;
            gr.Dispose();

            Application.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }

        #endregion ボタン/メニューイベント処理

        #region 動的制御メソッド
        /// <summary>
        /// The hover and normal image swaps on enter and leave make these picture boxes look like
        /// buttons.
        /// </summary>
        private void plusButton_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.plus_hover;
        }

        private void plusButton_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.plus_normal;
        }

        private void fitButton_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.fit_hover;
        }

        private void fitButton_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.fit_normal;
        }

        private void minusButton_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.minus_hover;
        }

        private void minusButton_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.minus_normal;
        }

        private void printButton_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.print_hover;
        }

        private void printButton_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.print_normal;
        }

        private void buttonNextPage_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.move_next_hover;
        }

        private void buttonNextPage_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.move_next_normal;
        }

        private void buttonPrevPage_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.move_prev_hover;
        }

        private void buttonPrevPage_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.move_prev_normal;
        }

        private void HomeButton_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.home_hover;
        }

        private void HomeButton_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.home_normal;
        }

        private void HelpButton_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.help_hover;
        }

        private void HelpButton_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.help_normal;
        }

        private void ButtonSearch_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Resources.search_hover;
        }

        /// <summary>
        /// On leave, the reverse image stays while the search panel is open, so the button shows
        /// the open state.
        /// </summary>
        private void ButtonSearch_MouseLeave(object sender, EventArgs e)
        {
            if (SearchBox_isDisplayd)
            {
                ((PictureBox)sender).Image = Resources.search_reverse;
            }
            else
            {
                ((PictureBox)sender).Image = Resources.search_normal;
            }
        }

        /// <summary>
        /// Keeps both page arrows vertically centered in the panel. Example: height 798 and button
        /// height 114 give Top 342.
        /// </summary>
        private void Panel1_Resize(object sender, EventArgs e)
        {
            Size size = panel1.ClientRectangle.Size;
            int tops = (size.Height - buttonNextPage.Height) / 2;
            buttonNextPage.Top = tops;
            buttonPrevPage.Top = tops;
        }

        #endregion 動的制御メソッド

        #region コンテキストメニュー処理
        /// <summary>
        /// Moves to the first page of the previous day, taking the day from the first 8 characters
        /// of the file name; cover pages have no previous day.
        /// </summary>
        private void Page_Change_Day_Prev()
        {
            if (_pageInfo.FileName.Substring(0, 5) == "_head") { MessageBox.Show("前の日はありません"); return; }
            if (_pageInfo.FileName.Substring(0, 4) == "help")
            {
                // The last newspaper page ("*-*"), after any cover pages and before the help pages.
                string lastDay = Images.FindLast(n => n.Contains("-")).Substring(0, 8);
                // From a help page, the day of the last entry containing "-" is used, and its
                // first file on disk in sorted order is loaded by full path.
                string[] FilePathInDir = System.IO.Directory.GetFiles(Data_Dir, lastDay + "*");
                Array.Sort(FilePathInDir);
                this.LoadImage(FilePathInDir[0]);
                return;
            }
            String _nowDay = _pageInfo.FileName.Substring(0, 8); //20131114305M.nkn→20131114
            // Starts one entry before the current page; without a cover entry it starts at the
            // current page itself, which has the same day and is skipped.
            int i = Images.IndexOf(_pageInfo.FileName) - 1;
            // 1ファイル目がheadページでなければループの始点を一つ下げる
            if (!Regex.IsMatch(Images.First(), @"head")) { i++; }

            for (int n = i; n >= 0; n--)
            {
                // The first entry found going back with a different 8-character prefix belongs to
                // the previous day, unless it is a cover entry.
                if (_nowDay != Images[n].Substring(0, 8))
                {
                    if (Images[n].Substring(0, 5) != "_head")
                    {
                        string prevDay = Images[n].Substring(0, 8);
                        // Loads the lowest sorted file of that day from the folder, so the day
                        // opens at its first page.
                        string[] FilePathInDir = System.IO.Directory.GetFiles(Data_Dir, prevDay + "*");
                        Array.Sort(FilePathInDir);
                        this.LoadImage(FilePathInDir[0]);
                        return;
                    }
                    else { MessageBox.Show("前の日はありません"); return; }
                }
            }
            MessageBox.Show("前の日はありません");
        }

        /// <summary>
        /// Moves to the first entry with a different 8-character day after the current page; from a
        /// cover page this is the next page, and help pages end the search.
        /// </summary>
        private void Page_Change_Day_Next()
        {
            if (_pageInfo.FileName.Substring(0, 5) == "_head") { this.Page_Change_Next(); return; }
            if (_pageInfo.FileName.Substring(0, 4) == "help") { MessageBox.Show("次の日はありません"); return; }
            String _nowDay = _pageInfo.FileName.Substring(0, 8); //20131114305M.nkn →　20131114
            int i = Images.IndexOf(_pageInfo.FileName) + 1;

            // Because Images is sorted, the first entry with a different day is the first page of
            // the next day.
            for (int n = i; n < Images.Count; n++)
            {
                if (_nowDay != Images[n].Substring(0, 8))
                {
                    if (Images[n].Substring(0, 4) != "help") { LoadImage(Images[n]); return; }
                    else { MessageBox.Show("次の日はありません"); return; }
                }
            }
            MessageBox.Show("次の日はありません");
        }

        private void ズームインToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zoomIn(new Point());
        }

        private void 画面幅に合わせて表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ZoomFit();
        }

        private void ズームアウトToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zoomOut(new Point());
        }

        private void 次の日へ移動ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Page_Change_Day_Next();
        }

        private void 前の日へ移動ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Page_Change_Day_Prev();
        }

        /// <summary>
        /// Same cover check as HomeButton_Click: without a cover entry the current page is reloaded
        /// after an error message.
        /// </summary>
        private void 表紙へ移動ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //表紙ページがあるか確認
            if (!Regex.IsMatch(Images.First(), @"head"))
            {
                MessageBox.Show("表紙ページはありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LoadImage(_pageInfo.FileName); return;
            }
            else { LoadImage(Images.First()); }
        }

        private void ヘルプへ移動ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadImage(this.getHelpPage());
        }

        private void 次のページへ移動ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Page_Change_Next();
        }

        private void 前のページへ移動ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Page_Change_Prev();
        }

        private void Button1_Click_1(object sender, EventArgs e)
        {

        }
        #endregion コンテキストメニュー処理
    }
}
