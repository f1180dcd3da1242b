namespace CDviewer
{
    partial class SearchDate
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

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dateList = new System.Windows.Forms.ListBox();
            this.kijiListBox = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dateList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.kijiListBox);
            this.splitContainer1.Size = new System.Drawing.Size(304, 771);
            this.splitContainer1.SplitterDistance = 250;
            this.splitContainer1.TabIndex = 0;
            // 
            // dateList
            // 
            this.dateList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateList.IntegralHeight = false;
            this.dateList.Location = new System.Drawing.Point(0, 0);
            this.dateList.Name = "dateList";
            this.dateList.Size = new System.Drawing.Size(304, 250);
            this.dateList.TabIndex = 0;
            this.dateList.SelectedIndexChanged += new System.EventHandler(this.dateList_SelectedIndexChanged);
            // 
            // kijiListBox
            // 
            this.kijiListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kijiListBox.IntegralHeight = false;
            this.kijiListBox.Location = new System.Drawing.Point(0, 0);
            this.kijiListBox.Name = "kijiListBox";
            this.kijiListBox.Size = new System.Drawing.Size(304, 517);
            this.kijiListBox.TabIndex = 0;
            this.kijiListBox.SelectedIndexChanged += new System.EventHandler(this.kijiListBox_SelectedIndexChanged);
            // 
            // SearchDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "SearchDate";
            this.Size = new System.Drawing.Size(304, 771);
            this.Load += new System.EventHandler(this.SearchDate_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListBox dateList;
        private System.Windows.Forms.ListBox kijiListBox;
    }
}
