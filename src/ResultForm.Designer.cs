namespace IXNOVIA
{
    partial class ResultForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultForm));
            this.largeImageList = new System.Windows.Forms.ImageList(this.components);
            this.smallImageList = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusCurrentFile = new System.Windows.Forms.ToolStripStatusLabel();
            this.fileProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.stripButton = new System.Windows.Forms.ToolStripSplitButton();
            this.skipThisFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filenameLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.totalProgressBar = new System.Windows.Forms.ProgressBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listView1 = new System.Windows.Forms.ListView();
            this.FileColumn = new System.Windows.Forms.ColumnHeader();
            this.InstancesColumn = new System.Windows.Forms.ColumnHeader();
            this.SizeColumn = new System.Windows.Forms.ColumnHeader();
            this.FolderColumn = new System.Windows.Forms.ColumnHeader();
            this.ExtensionColumn = new System.Windows.Forms.ColumnHeader();
            this.CreationDateColumn = new System.Windows.Forms.ColumnHeader();
            this.LastModifiedColumn = new System.Windows.Forms.ColumnHeader();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openContainingFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openWithNotepadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyFilePathsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.folderLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.searchTermLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.viewLogLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // largeImageList
            // 
            this.largeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.largeImageList.ImageSize = new System.Drawing.Size(32, 32);
            this.largeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // smallImageList
            // 
            this.smallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.smallImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.statusStrip1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.totalProgressBar, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 520);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(792, 46);
            this.tableLayoutPanel1.TabIndex = 26;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusCurrentFile,
            this.fileProgressBar,
            this.stripButton,
            this.filenameLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 24);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(792, 22);
            this.statusStrip1.TabIndex = 39;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // statusCurrentFile
            // 
            this.statusCurrentFile.Name = "statusCurrentFile";
            this.statusCurrentFile.Size = new System.Drawing.Size(0, 17);
            // 
            // fileProgressBar
            // 
            this.fileProgressBar.Name = "fileProgressBar";
            this.fileProgressBar.Size = new System.Drawing.Size(200, 16);
            // 
            // stripButton
            // 
            this.stripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.stripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.skipThisFolderToolStripMenuItem});
            this.stripButton.Image = ((System.Drawing.Image)(resources.GetObject("stripButton.Image")));
            this.stripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButton.Name = "stripButton";
            this.stripButton.Size = new System.Drawing.Size(79, 20);
            this.stripButton.Text = "Skip this file";
            this.stripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.stripButton.ToolTipText = "Skip this file";
            this.stripButton.ButtonClick += new System.EventHandler(this.stripButton_ButtonClick);
            // 
            // skipThisFolderToolStripMenuItem
            // 
            this.skipThisFolderToolStripMenuItem.Name = "skipThisFolderToolStripMenuItem";
            this.skipThisFolderToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.skipThisFolderToolStripMenuItem.Text = "Skip this folder";
            // 
            // filenameLabel
            // 
            this.filenameLabel.Name = "filenameLabel";
            this.filenameLabel.Size = new System.Drawing.Size(496, 17);
            this.filenameLabel.Spring = true;
            this.filenameLabel.Text = "Filename";
            this.filenameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // totalProgressBar
            // 
            this.totalProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalProgressBar.Location = new System.Drawing.Point(1, 3);
            this.totalProgressBar.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.totalProgressBar.Name = "totalProgressBar";
            this.totalProgressBar.Size = new System.Drawing.Size(790, 16);
            this.totalProgressBar.TabIndex = 40;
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
            this.splitContainer1.Panel1.Controls.Add(this.listView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.richTextBox1);
            this.splitContainer1.Size = new System.Drawing.Size(792, 520);
            this.splitContainer1.SplitterDistance = 181;
            this.splitContainer1.TabIndex = 27;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FileColumn,
            this.InstancesColumn,
            this.SizeColumn,
            this.FolderColumn,
            this.ExtensionColumn,
            this.CreationDateColumn,
            this.LastModifiedColumn});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.LargeImageList = this.largeImageList;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(792, 181);
            this.listView1.SmallImageList = this.smallImageList;
            this.listView1.TabIndex = 9;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged_1);
            // 
            // FileColumn
            // 
            this.FileColumn.Text = "File";
            // 
            // InstancesColumn
            // 
            this.InstancesColumn.Text = "Instances";
            // 
            // SizeColumn
            // 
            this.SizeColumn.Text = "Size";
            // 
            // FolderColumn
            // 
            this.FolderColumn.Text = "Folder";
            // 
            // ExtensionColumn
            // 
            this.ExtensionColumn.Text = "Extension";
            // 
            // CreationDateColumn
            // 
            this.CreationDateColumn.Text = "Creation Date";
            // 
            // LastModifiedColumn
            // 
            this.LastModifiedColumn.Text = "Last Modified";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.richTextBox1.ForeColor = System.Drawing.Color.Lime;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(792, 313);
            this.richTextBox1.TabIndex = 14;
            this.richTextBox1.Text = "";
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openContainingFolderToolStripMenuItem,
            this.openWithNotepadToolStripMenuItem,
            this.copyFilePathsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(195, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // openContainingFolderToolStripMenuItem
            // 
            this.openContainingFolderToolStripMenuItem.Image = global::IXNOVIA.Properties.Resources.folder;
            this.openContainingFolderToolStripMenuItem.Name = "openContainingFolderToolStripMenuItem";
            this.openContainingFolderToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.openContainingFolderToolStripMenuItem.Text = "Open containing folder";
            this.openContainingFolderToolStripMenuItem.Click += new System.EventHandler(this.openContainingFolderToolStripMenuItem_Click);
            // 
            // openWithNotepadToolStripMenuItem
            // 
            this.openWithNotepadToolStripMenuItem.Image = global::IXNOVIA.Properties.Resources.notepad;
            this.openWithNotepadToolStripMenuItem.Name = "openWithNotepadToolStripMenuItem";
            this.openWithNotepadToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.openWithNotepadToolStripMenuItem.Text = "Open with notepad";
            this.openWithNotepadToolStripMenuItem.Click += new System.EventHandler(this.openWithNotepadToolStripMenuItem_Click);
            // 
            // copyFilePathsToolStripMenuItem
            // 
            this.copyFilePathsToolStripMenuItem.Name = "copyFilePathsToolStripMenuItem";
            this.copyFilePathsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.copyFilePathsToolStripMenuItem.Text = "Copy file paths";
            this.copyFilePathsToolStripMenuItem.Click += new System.EventHandler(this.copyFilePathsToolStripMenuItem_Click);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.folderLabel,
            this.searchTermLabel,
            this.viewLogLabel});
            this.statusStrip2.Location = new System.Drawing.Point(0, 498);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(792, 22);
            this.statusStrip2.TabIndex = 28;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // folderLabel
            // 
            this.folderLabel.Name = "folderLabel";
            this.folderLabel.Size = new System.Drawing.Size(60, 17);
            this.folderLabel.Text = "folderLabel";
            // 
            // searchTermLabel
            // 
            this.searchTermLabel.Name = "searchTermLabel";
            this.searchTermLabel.Size = new System.Drawing.Size(88, 17);
            this.searchTermLabel.Text = "searchTermLabel";
            // 
            // viewLogLabel
            // 
            this.viewLogLabel.IsLink = true;
            this.viewLogLabel.Name = "viewLogLabel";
            this.viewLogLabel.Size = new System.Drawing.Size(49, 17);
            this.viewLogLabel.Text = "View Log";
            this.viewLogLabel.Click += new System.EventHandler(this.logLink_Click);
            // 
            // ResultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ResultForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search Results";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ResultForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList smallImageList;
        private System.Windows.Forms.ImageList largeImageList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader FileColumn;
        private System.Windows.Forms.ColumnHeader FolderColumn;
        private System.Windows.Forms.ColumnHeader ExtensionColumn;
        private System.Windows.Forms.ColumnHeader SizeColumn;
        private System.Windows.Forms.ColumnHeader CreationDateColumn;
        private System.Windows.Forms.ColumnHeader LastModifiedColumn;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusCurrentFile;
        private System.Windows.Forms.ToolStripProgressBar fileProgressBar;
        private System.Windows.Forms.ToolStripSplitButton stripButton;
        private System.Windows.Forms.ToolStripMenuItem skipThisFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel filenameLabel;
        private System.Windows.Forms.ProgressBar totalProgressBar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openContainingFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openWithNotepadToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel folderLabel;
        private System.Windows.Forms.ToolStripMenuItem copyFilePathsToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader InstancesColumn;
        private System.Windows.Forms.ToolStripStatusLabel searchTermLabel;
        private System.Windows.Forms.ToolStripStatusLabel viewLogLabel;

    }
}
