namespace CDviewer
{
    partial class Form2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.helpButton = new System.Windows.Forms.PictureBox();
            this.homeButton = new System.Windows.Forms.PictureBox();
            this.buttonSearch = new System.Windows.Forms.PictureBox();
            this.buttonNextPage = new System.Windows.Forms.PictureBox();
            this.buttonPrevPage = new System.Windows.Forms.PictureBox();
            this.plusButton = new System.Windows.Forms.PictureBox();
            this.minusButton = new System.Windows.Forms.PictureBox();
            this.fitButton = new System.Windows.Forms.PictureBox();
            this.printButton = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ズームインToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.画面幅に合わせて表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ズームアウトToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.次のページへ移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.前のページへ移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.次の日へ移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.前の日へ移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表紙へ移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプへ移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.searchTab = new System.Windows.Forms.TabControl();
            this.tabKeyword = new System.Windows.Forms.TabPage();
            this.searchBox1 = new CDviewer.SearchBox();
            this.tabDate = new System.Windows.Forms.TabPage();
            this.searchDate1 = new CDviewer.SearchDate();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonNextPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPrevPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plusButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minusButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fitButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.searchTab.SuspendLayout();
            this.tabKeyword.SuspendLayout();
            this.tabDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.helpButton);
            this.panel1.Controls.Add(this.homeButton);
            this.panel1.Controls.Add(this.splitContainer);
            this.panel1.Controls.Add(this.buttonSearch);
            this.panel1.Controls.Add(this.buttonNextPage);
            this.panel1.Controls.Add(this.buttonPrevPage);
            this.panel1.Controls.Add(this.plusButton);
            this.panel1.Controls.Add(this.minusButton);
            this.panel1.Controls.Add(this.fitButton);
            this.panel1.Controls.Add(this.printButton);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1181, 798);
            this.panel1.TabIndex = 1;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            this.panel1.Resize += new System.EventHandler(this.Panel1_Resize);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(13, 77);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 23);
            this.button1.TabIndex = 11;
            this.button1.Text = "デバッグ版用テスト";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.Button1_Click_1);
            // 
            // helpButton
            // 
            this.helpButton.Image = global::CDviewer.Properties.Resources.help_normal;
            this.helpButton.Location = new System.Drawing.Point(130, 11);
            this.helpButton.Margin = new System.Windows.Forms.Padding(0);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(50, 50);
            this.helpButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.helpButton.TabIndex = 10;
            this.helpButton.TabStop = false;
            this.toolTip1.SetToolTip(this.helpButton, "ヘルプページを表示します");
            this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);
            this.helpButton.MouseEnter += new System.EventHandler(this.HelpButton_MouseEnter);
            this.helpButton.MouseLeave += new System.EventHandler(this.HelpButton_MouseLeave);
            // 
            // homeButton
            // 
            this.homeButton.Image = global::CDviewer.Properties.Resources.home_normal;
            this.homeButton.Location = new System.Drawing.Point(71, 11);
            this.homeButton.Margin = new System.Windows.Forms.Padding(0);
            this.homeButton.Name = "homeButton";
            this.homeButton.Size = new System.Drawing.Size(50, 50);
            this.homeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.homeButton.TabIndex = 9;
            this.homeButton.TabStop = false;
            this.toolTip1.SetToolTip(this.homeButton, "表紙に戻ります");
            this.homeButton.Click += new System.EventHandler(this.HomeButton_Click);
            this.homeButton.MouseEnter += new System.EventHandler(this.HomeButton_MouseEnter);
            this.homeButton.MouseLeave += new System.EventHandler(this.HomeButton_MouseLeave);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Image = global::CDviewer.Properties.Resources.search_normal;
            this.buttonSearch.Location = new System.Drawing.Point(15, 11);
            this.buttonSearch.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(50, 50);
            this.buttonSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.buttonSearch.TabIndex = 7;
            this.buttonSearch.TabStop = false;
            this.toolTip1.SetToolTip(this.buttonSearch, "検索画面を表示/非表示にします");
            this.buttonSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.buttonSearch.MouseEnter += new System.EventHandler(this.ButtonSearch_MouseEnter);
            this.buttonSearch.MouseLeave += new System.EventHandler(this.ButtonSearch_MouseLeave);
            // 
            // buttonNextPage
            // 
            this.buttonNextPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonNextPage.Image = global::CDviewer.Properties.Resources.move_next_normal;
            this.buttonNextPage.Location = new System.Drawing.Point(15, 296);
            this.buttonNextPage.Margin = new System.Windows.Forms.Padding(0);
            this.buttonNextPage.Name = "buttonNextPage";
            this.buttonNextPage.Size = new System.Drawing.Size(28, 114);
            this.buttonNextPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.buttonNextPage.TabIndex = 7;
            this.buttonNextPage.TabStop = false;
            this.toolTip1.SetToolTip(this.buttonNextPage, "次のページへ");
            this.buttonNextPage.Click += new System.EventHandler(this.buttonNextPage_Click);
            this.buttonNextPage.MouseEnter += new System.EventHandler(this.buttonNextPage_MouseEnter);
            this.buttonNextPage.MouseLeave += new System.EventHandler(this.buttonNextPage_MouseLeave);
            // 
            // buttonPrevPage
            // 
            this.buttonPrevPage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonPrevPage.Image = global::CDviewer.Properties.Resources.move_prev_normal;
            this.buttonPrevPage.Location = new System.Drawing.Point(1144, 296);
            this.buttonPrevPage.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPrevPage.Name = "buttonPrevPage";
            this.buttonPrevPage.Size = new System.Drawing.Size(28, 114);
            this.buttonPrevPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.buttonPrevPage.TabIndex = 6;
            this.buttonPrevPage.TabStop = false;
            this.toolTip1.SetToolTip(this.buttonPrevPage, "前のページへ");
            this.buttonPrevPage.Click += new System.EventHandler(this.buttonPrevPage_Click);
            this.buttonPrevPage.MouseEnter += new System.EventHandler(this.buttonPrevPage_MouseEnter);
            this.buttonPrevPage.MouseLeave += new System.EventHandler(this.buttonPrevPage_MouseLeave);
            // 
            // plusButton
            // 
            this.plusButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.plusButton.BackColor = System.Drawing.Color.Transparent;
            this.plusButton.Image = global::CDviewer.Properties.Resources.plus_normal;
            this.plusButton.Location = new System.Drawing.Point(1110, 613);
            this.plusButton.Margin = new System.Windows.Forms.Padding(0);
            this.plusButton.Name = "plusButton";
            this.plusButton.Size = new System.Drawing.Size(50, 55);
            this.plusButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.plusButton.TabIndex = 5;
            this.plusButton.TabStop = false;
            this.toolTip1.SetToolTip(this.plusButton, "紙面を拡大します\r\nCtrlキーを押しながらマウスホイールを上回転でも拡大できます");
            this.plusButton.Click += new System.EventHandler(this.plusButton_Click);
            this.plusButton.MouseEnter += new System.EventHandler(this.plusButton_MouseEnter);
            this.plusButton.MouseLeave += new System.EventHandler(this.plusButton_MouseLeave);
            // 
            // minusButton
            // 
            this.minusButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.minusButton.BackColor = System.Drawing.Color.Transparent;
            this.minusButton.Image = global::CDviewer.Properties.Resources.minus_normal;
            this.minusButton.Location = new System.Drawing.Point(1110, 721);
            this.minusButton.Margin = new System.Windows.Forms.Padding(0);
            this.minusButton.Name = "minusButton";
            this.minusButton.Size = new System.Drawing.Size(50, 56);
            this.minusButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.minusButton.TabIndex = 4;
            this.minusButton.TabStop = false;
            this.toolTip1.SetToolTip(this.minusButton, "紙面を縮小します\r\nCtrlキーを押しながらマウスホイールを下回転でも縮小できます");
            this.minusButton.Click += new System.EventHandler(this.minusButton_Click);
            this.minusButton.MouseEnter += new System.EventHandler(this.minusButton_MouseEnter);
            this.minusButton.MouseLeave += new System.EventHandler(this.minusButton_MouseLeave);
            // 
            // fitButton
            // 
            this.fitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.fitButton.BackColor = System.Drawing.Color.Transparent;
            this.fitButton.Image = global::CDviewer.Properties.Resources.fit_normal;
            this.fitButton.Location = new System.Drawing.Point(1110, 668);
            this.fitButton.Margin = new System.Windows.Forms.Padding(0);
            this.fitButton.Name = "fitButton";
            this.fitButton.Size = new System.Drawing.Size(50, 53);
            this.fitButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.fitButton.TabIndex = 3;
            this.fitButton.TabStop = false;
            this.toolTip1.SetToolTip(this.fitButton, "紙面を横幅に合わせます");
            this.fitButton.Click += new System.EventHandler(this.fitButton_Click);
            this.fitButton.MouseEnter += new System.EventHandler(this.fitButton_MouseEnter);
            this.fitButton.MouseLeave += new System.EventHandler(this.fitButton_MouseLeave);
            // 
            // printButton
            // 
            this.printButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.printButton.BackColor = System.Drawing.Color.Transparent;
            this.printButton.Image = global::CDviewer.Properties.Resources.print_normal;
            this.printButton.Location = new System.Drawing.Point(15, 721);
            this.printButton.Margin = new System.Windows.Forms.Padding(0);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(50, 50);
            this.printButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.printButton.TabIndex = 4;
            this.printButton.TabStop = false;
            this.toolTip1.SetToolTip(this.printButton, "印刷します");
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            this.printButton.MouseEnter += new System.EventHandler(this.printButton_MouseEnter);
            this.printButton.MouseLeave += new System.EventHandler(this.printButton_MouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDoubleClick);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ズームインToolStripMenuItem,
            this.画面幅に合わせて表示ToolStripMenuItem,
            this.ズームアウトToolStripMenuItem,
            this.toolStripMenuItem1,
            this.次のページへ移動ToolStripMenuItem,
            this.前のページへ移動ToolStripMenuItem,
            this.次の日へ移動ToolStripMenuItem,
            this.前の日へ移動ToolStripMenuItem,
            this.表紙へ移動ToolStripMenuItem,
            this.ヘルプへ移動ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(185, 208);
            // 
            // ズームインToolStripMenuItem
            // 
            this.ズームインToolStripMenuItem.Name = "ズームインToolStripMenuItem";
            this.ズームインToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ズームインToolStripMenuItem.Text = "ズームイン";
            this.ズームインToolStripMenuItem.Click += new System.EventHandler(this.ズームインToolStripMenuItem_Click);
            // 
            // 画面幅に合わせて表示ToolStripMenuItem
            // 
            this.画面幅に合わせて表示ToolStripMenuItem.Name = "画面幅に合わせて表示ToolStripMenuItem";
            this.画面幅に合わせて表示ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.画面幅に合わせて表示ToolStripMenuItem.Text = "画面幅に合わせて表示";
            this.画面幅に合わせて表示ToolStripMenuItem.Click += new System.EventHandler(this.画面幅に合わせて表示ToolStripMenuItem_Click);
            // 
            // ズームアウトToolStripMenuItem
            // 
            this.ズームアウトToolStripMenuItem.Name = "ズームアウトToolStripMenuItem";
            this.ズームアウトToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ズームアウトToolStripMenuItem.Text = "ズームアウト";
            this.ズームアウトToolStripMenuItem.Click += new System.EventHandler(this.ズームアウトToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(181, 6);
            // 
            // 次のページへ移動ToolStripMenuItem
            // 
            this.次のページへ移動ToolStripMenuItem.Name = "次のページへ移動ToolStripMenuItem";
            this.次のページへ移動ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.次のページへ移動ToolStripMenuItem.Text = "次のページへ移動";
            this.次のページへ移動ToolStripMenuItem.Click += new System.EventHandler(this.次のページへ移動ToolStripMenuItem_Click);
            // 
            // 前のページへ移動ToolStripMenuItem
            // 
            this.前のページへ移動ToolStripMenuItem.Name = "前のページへ移動ToolStripMenuItem";
            this.前のページへ移動ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.前のページへ移動ToolStripMenuItem.Text = "前のページへ移動";
            this.前のページへ移動ToolStripMenuItem.Click += new System.EventHandler(this.前のページへ移動ToolStripMenuItem_Click);
            // 
            // 次の日へ移動ToolStripMenuItem
            // 
            this.次の日へ移動ToolStripMenuItem.Name = "次の日へ移動ToolStripMenuItem";
            this.次の日へ移動ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.次の日へ移動ToolStripMenuItem.Text = "次の日へ移動";
            this.次の日へ移動ToolStripMenuItem.Click += new System.EventHandler(this.次の日へ移動ToolStripMenuItem_Click);
            // 
            // 前の日へ移動ToolStripMenuItem
            // 
            this.前の日へ移動ToolStripMenuItem.Name = "前の日へ移動ToolStripMenuItem";
            this.前の日へ移動ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.前の日へ移動ToolStripMenuItem.Text = "前の日へ移動";
            this.前の日へ移動ToolStripMenuItem.Click += new System.EventHandler(this.前の日へ移動ToolStripMenuItem_Click);
            // 
            // 表紙へ移動ToolStripMenuItem
            // 
            this.表紙へ移動ToolStripMenuItem.Name = "表紙へ移動ToolStripMenuItem";
            this.表紙へ移動ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.表紙へ移動ToolStripMenuItem.Text = "表紙へ移動";
            this.表紙へ移動ToolStripMenuItem.Click += new System.EventHandler(this.表紙へ移動ToolStripMenuItem_Click);
            // 
            // ヘルプへ移動ToolStripMenuItem
            // 
            this.ヘルプへ移動ToolStripMenuItem.Name = "ヘルプへ移動ToolStripMenuItem";
            this.ヘルプへ移動ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ヘルプへ移動ToolStripMenuItem.Text = "ヘルプへ移動";
            this.ヘルプへ移動ToolStripMenuItem.Click += new System.EventHandler(this.ヘルプへ移動ToolStripMenuItem_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Enabled = false;
            this.splitContainer.Location = new System.Drawing.Point(130, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.searchTab);
            this.splitContainer.Size = new System.Drawing.Size(972, 798);
            this.splitContainer.SplitterDistance = 312;
            this.splitContainer.TabIndex = 8;
            this.splitContainer.Visible = false;
            // 
            // searchTab
            // 
            this.searchTab.Controls.Add(this.tabKeyword);
            this.searchTab.Controls.Add(this.tabDate);
            this.searchTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchTab.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchTab.Location = new System.Drawing.Point(0, 0);
            this.searchTab.Margin = new System.Windows.Forms.Padding(0);
            this.searchTab.Name = "searchTab";
            this.searchTab.SelectedIndex = 0;
            this.searchTab.Size = new System.Drawing.Size(312, 798);
            this.searchTab.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.searchTab.TabIndex = 0;
            // 
            // tabKeyword
            // 
            this.tabKeyword.Controls.Add(this.searchBox1);
            this.tabKeyword.Location = new System.Drawing.Point(4, 23);
            this.tabKeyword.Margin = new System.Windows.Forms.Padding(0);
            this.tabKeyword.Name = "tabKeyword";
            this.tabKeyword.Size = new System.Drawing.Size(304, 771);
            this.tabKeyword.TabIndex = 0;
            this.tabKeyword.Text = "キーワード検索";
            this.tabKeyword.UseVisualStyleBackColor = true;
            // 
            // searchBox1
            // 
            this.searchBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.searchBox1.Location = new System.Drawing.Point(0, 0);
            this.searchBox1.Margin = new System.Windows.Forms.Padding(0);
            this.searchBox1.Name = "searchBox1";
            this.searchBox1.Size = new System.Drawing.Size(304, 771);
            this.searchBox1.TabIndex = 1;
            this.searchBox1.Visible = false;
            // 
            // tabDate
            // 
            this.tabDate.Controls.Add(this.searchDate1);
            this.tabDate.Location = new System.Drawing.Point(4, 23);
            this.tabDate.Margin = new System.Windows.Forms.Padding(0);
            this.tabDate.Name = "tabDate";
            this.tabDate.Size = new System.Drawing.Size(304, 771);
            this.tabDate.TabIndex = 1;
            this.tabDate.Text = "日付";
            this.tabDate.UseVisualStyleBackColor = true;
            // 
            // searchDate1
            // 
            this.searchDate1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.searchDate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchDate1.Location = new System.Drawing.Point(0, 0);
            this.searchDate1.Name = "searchDate1";
            this.searchDate1.Size = new System.Drawing.Size(304, 771);
            this.searchDate1.TabIndex = 0;
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1181, 798);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(200, 198);
            this.Name = "Form2";
            this.Text = "Form2";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.ResizeEnd += new System.EventHandler(this.Form2_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.Form2_ResizeEnd);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonNextPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPrevPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plusButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minusButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fitButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.searchTab.ResumeLayout(false);
            this.tabKeyword.ResumeLayout(false);
            this.tabDate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox minusButton;
        private System.Windows.Forms.PictureBox fitButton;
        private System.Windows.Forms.PictureBox printButton;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox plusButton;
        private System.Windows.Forms.PictureBox buttonPrevPage;
        private System.Windows.Forms.PictureBox buttonNextPage;
        private System.Windows.Forms.PictureBox buttonSearch;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ズームインToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 画面幅に合わせて表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ズームアウトToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 次の日へ移動ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 前の日へ移動ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表紙へ移動ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプへ移動ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 次のページへ移動ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 前のページへ移動ToolStripMenuItem;
        private System.Windows.Forms.PictureBox helpButton;
        private System.Windows.Forms.PictureBox homeButton;
        private System.Windows.Forms.TabControl searchTab;
        private System.Windows.Forms.TabPage tabKeyword;
        private System.Windows.Forms.TabPage tabDate;
        private SearchDate searchDate1;
        private SearchBox searchBox1;
        private System.Windows.Forms.Button button1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
