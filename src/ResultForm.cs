/*
 * Shows search results and progress for a search that runs on other threads and calls the public
 * On… methods, each of which runs its work on the UI thread through a synchronous Invoke. Each
 * match becomes a list view row whose Tag holds its FilteredFile; selecting a row fills the rich
 * text box with the found lines and highlights the search string in them. The byte counters
 * _totalSizeOfFiles, _totalProcessedSoFar and _totalExaminedSoFar are shared by the progress
 * handlers and drive the overall bar and the window title. OnGotFileCount sets the total used as
 * the divisor and the bar's 1000 maximum, and SearchTerm must be non-null before any title update
 * reads its length. All messages go through a combined logger that feeds the log form and the
 * "View log" label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using IXNOVIA.Search;
using IXNOVIA.Search.Filter;
using IXNOVIA.Search.Filter.Result;
using H3.GUI;
using H3.Logging;

namespace IXNOVIA
{
    public partial class ResultForm : Form
    {
        public ResultForm()
        {
            InitializeComponent();
            logForm = new LogForm();
            IntPtr handle = logForm.Handle; // Required or sometimes Invoke() causes DeadLock

            // Each message logged through _logger reaches both the log form's logger and a
            // LabelLogger bound to viewLogLabel with the "{COUNT}" template.
            MultiLogger multi = new MultiLogger();
            multi.Add(logForm.GetLogger());
            LabelLogger label = new LabelLogger(viewLogLabel, "View log ({COUNT})");
            multi.Add(label);

            this._logger = multi;
        }

        /// <summary>
        /// Write-only; it just sets the text of the folder label in the lower status strip.
        /// </summary>
        public string FolderLabel
        {
            set { folderLabel.Text = value; }
        }

        public string SearchTerm
        {
            get { return _searchTerm; }
            set
            {
                _searchTerm = value;
                // The label is cleared first so an empty term leaves it blank; a null value throws
                // at the Length check below.
                searchTermLabel.Text = "";

                if (_searchTerm.Length > 0)
                    searchTermLabel.Text = string.Format("[Search term: {0}]", value);
            }
        }


        /// <summary>
        /// Called while files are still being counted; Invoke blocks the caller until the title has
        /// been updated.
        /// </summary>
        public void OnRevisedFileCount(int numberOfFilesToExamine)
        {
            Invoke((MethodInvoker)delegate
            {
                this.Text = string.Format("Getting file count: {0}", FormatWithThousands(numberOfFilesToExamine));
            });
        }

        public void OnGotFileCount(int numberOfFilesToExamine, long totalSize)
        {
            Invoke((MethodInvoker)delegate
            {
                // The total size stored here is the divisor for every later percentage.
                this.Text = string.Format("Count complete. There are {0} files to examine.", FormatWithThousands(numberOfFilesToExamine));
                _totalSizeOfFiles = totalSize;

                // A maximum of 1000 makes the bar per-mille: OnFinishedFilterFile sets its Value
                // in thousandths of _totalSizeOfFiles.
                totalProgressBar.Maximum = 1000;
            });
        }

        /// <summary>
        /// Runs only inside Invoke'd delegates. Example: 250 bytes processed of 1000 gives 25.0,
        /// shown as "25%". With an empty search term it shows the row count and processed size
        /// instead of a percentage.
        /// </summary>
        private void UpdateSearchProgressTitle()
        {
            var dblPercentProcessed = ((_totalProcessedSoFar / (double)_totalSizeOfFiles) * 100);

            if (_searchTerm.Length == 0)
                this.Text = string.Format("{0} files found - {1}", FormatWithThousands(listView1.Items.Count),
                    FormatSize(_totalProcessedSoFar));
            else
                this.Text = string.Format("{0}% - {1} - {2} examined", dblPercentProcessed.ToString("F0"), _searchTerm,
                    FormatSize(_totalExaminedSoFar));
        }


        /// <summary>
        /// A skipped file still refreshes the title but adds nothing to the examined total.
        /// </summary>
        public void OnFinishedExaminingFile(FileInfo fi, bool fileWasSkipped)
        {
            MethodInvoker action = delegate
            {
                if (fileWasSkipped == false)
                    _totalExaminedSoFar += fi.Length;

                UpdateSearchProgressTitle();
            };

            // Any exception thrown by Invoke, including one raised inside the delegate, is logged
            // and swallowed so the calling thread carries on.
            try
            {
                Invoke(action);
            }
            catch (Exception ex)
            {
                _logger.Log("ResultForm.OnFinishedExaminingFile", ex.Message);
            }
        }

        /// <summary>
        /// Every file's length counts here, skipped or not. Example: 300 bytes of a 1200-byte total
        /// gives 250, so the bar stands at 250 of 1000.
        /// </summary>
        public void OnFinishedFilterFile(FileInfo fi, bool fileWasSkipped)
        {
            MethodInvoker action = delegate
            {
                _totalProcessedSoFar += fi.Length;
                var dblPercentProcessed = ((_totalProcessedSoFar / (double)_totalSizeOfFiles) * 1000);
                totalProgressBar.Value = Convert.ToInt32(dblPercentProcessed);

                UpdateSearchProgressTitle();
            };

            try
            {
                Invoke(action);
            }
            catch (Exception ex)
            {
                _logger.Log("OnFinishedFilterFile", ex.Message);
                // On failure the bar is set to its 1000 maximum.
                totalProgressBar.Value = 1000;
            }
        }

        /// <summary>
        /// One icon goes into each image list per call, so both lists keep the same count and the
        /// item's index, the last position, points at matching small and large icons. If either
        /// icon is null neither is added, keeping the lists in step.
        /// </summary>
        public void OnGotIcons(ListViewItem lvItem, Icon smallIcon, Icon largeIcon)
        {
            Invoke((MethodInvoker)delegate
            {
                if (smallIcon == null || largeIcon == null)
                    return;

                smallImageList.Images.Add(smallIcon);
                largeImageList.Images.Add(largeIcon);
                lvItem.ImageIndex = smallImageList.Images.Count - 1;
            });
        }

        public void OnFoundMatchingFile(FilteredFile filteredFile)
        {
            MethodInvoker action = delegate
            {
                ListViewItem lvItem = new ListViewItem();

                // TerminateThread of each GetFileIcon is subscribed to FormIsClosing, so one
                // handler accumulates per match and all of them are called when the form closes.
                GetFileIcon gfi = new GetFileIcon(filteredFile.file.FullName, lvItem, listView1, _logger);
                FormIsClosing += gfi.TerminateThread;

                lvItem.Text = filteredFile.file.Name;
                // Sub-items must follow the column order: Instances, Size, Folder, Extension,
                // Creation Date, Last Modified. The "0" is overwritten below when a string-match
                // result exists.
                lvItem.SubItems.Add("0");
                lvItem.SubItems.Add(FormatSize(filteredFile.file.Length));
                lvItem.SubItems.Add(filteredFile.file.DirectoryName);
                lvItem.SubItems.Add(Path.GetExtension(filteredFile.file.Name));
                lvItem.SubItems.Add(filteredFile.file.CreationTime.ToString());
                lvItem.SubItems.Add(filteredFile.file.LastWriteTime.ToString());
                // Every other handler casts Tag back to FilteredFile, so each row must carry one.
                lvItem.Tag = filteredFile;
                listView1.Items.Add(lvItem);

                for (int i = 0; i < filteredFile.filterResults.Count; i++)
                {
                    IFilterResult filterResult = filteredFile.filterResults.GetItem(i);
                    if (filterResult is FileContainsStringResult)
                    {
                        FileContainsStringResult result = (FileContainsStringResult)filterResult;

                        // Only for the first row is the Instances header renamed after the
                        // filter's search string, passed through StringHelper.Left with 10 and
                        // "...".
                        if (listView1.Items.Count == 1)
                        {
                            FileContainsStringFilter filter = (FileContainsStringFilter)result.GetFilter();

                            listView1.Columns[AUTO_HIGHLIGHT_COLUMN_INDEX].Text = "Instances of '" + StringHelper.Left(filter.StringToLookFor, 10, "...") + "'";
                        }

                        lvItem.SubItems[AUTO_HIGHLIGHT_COLUMN_INDEX].Text = result.TimesFoundInWholeFile.ToString();
                    }
                }

                // Columns are sized once here, after the first row, and again in OnSearchComplete.
                if (listView1.Items.Count == 1)
                {
                    if (this.IsDisposed)
                        return;

                    listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    listView1.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
                }
            };

            try
            {
                Invoke(action);
            }
            catch (Exception ex)
            {
                _logger.Log("ResultForm.OnFoundMatchingFile", ex.Message);
            }
        }

        /// <summary>
        /// The text set here is what stripButton_ButtonClick passes to SkipFile.
        /// </summary>
        public void OnStatusChanged(string status)
        {
            Invoke((MethodInvoker)delegate
            {
                filenameLabel.Text = status;
            });
        }

        /// <summary>
        /// Sets the final title, clears the status text and resets the per-file bar.
        /// </summary>
        public void OnSearchComplete()
        {
            Invoke((MethodInvoker)delegate
            {
                listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                listView1.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);

                if (_searchTerm.Length == 0)
                    this.Text = string.Format("{0} files found - {1} total size", FormatWithThousands(listView1.Items.Count), FormatSize(_totalProcessedSoFar));
                else
                    this.Text = string.Format("{0} files found - {1} examined - {2}", FormatWithThousands(listView1.Items.Count), FormatSize(_totalExaminedSoFar), _searchTerm);

                filenameLabel.Text = "";
                fileProgressBar.Value = 0;
            });
        }

        /// <summary>
        /// N0 rounds to whole numbers and groups thousands by the current culture, e.g. 1234567
        /// gives "1,234,567" under an English culture.
        /// </summary>
        public string FormatWithThousands(double n)
        {
            return string.Format("{0:N0}", n);
        }

        /// <summary>
        /// Binary thresholds: 1000 gives "1,000 B", 1536 gives "1.50 KB", 1048576 gives "1.00 MB";
        /// anything larger stays in MB.
        /// </summary>
        private string FormatSize(double fileSize)
        {
            if (fileSize < 1024)
                return string.Format("{0:N0} B", fileSize);
            if (fileSize < 1048576)
                return string.Format("{0:N2} KB", fileSize / 1024);

            return string.Format("{0:N2} MB", fileSize / 1048576);
        }

        /// <summary>
        /// Each search resumes one character after the previous match start, so overlapping matches
        /// are all reported: "aaa" searched for "aa" yields 0 and 1. The count argument always
        /// spans the rest of the string.
        /// </summary>
        public List<int> FindAll(string wholeString, string lookingFor, bool caseSensitive)
        {
            List<int> instances = new List<int>();

            int startIndex = -1;

            while (true)
            {
                if (caseSensitive)
                {
                    startIndex = wholeString.IndexOf(lookingFor, startIndex + 1,
                        wholeString.Length - startIndex - 1);
                }
                else
                {
                    startIndex = wholeString.IndexOf(lookingFor, startIndex + 1, wholeString.Length - startIndex - 1,
                        StringComparison.OrdinalIgnoreCase);
                }

                if (startIndex == -1)
                    break;

                instances.Add(startIndex);
            }

            return instances;
        }

        #region delegates
        /// <summary>
        /// SkipFile receives the current status label text; FormIsClosing is raised from the
        /// FormClosing handler with no arguments.
        /// </summary>
        public delegate void SkipFileSignature(string Filename);
        public SkipFileSignature SkipFile;

        public delegate void FormClosingSignature();
        public FormClosingSignature FormIsClosing;
        #endregion

        /// <summary>
        /// Index 1 is the Instances column, whose header and cells OnFoundMatchingFile overwrites.
        /// </summary>
        private const int AUTO_HIGHLIGHT_COLUMN_INDEX = 1;
        /// <summary>
        /// Bytes of files actually examined, i.e. not skipped.
        /// </summary>
        private long _totalExaminedSoFar;
        /// <summary>
        /// Bytes of every file reported through OnFinishedFilterFile.
        /// </summary>
        private long _totalProcessedSoFar;
        /// <summary>
        /// Total bytes from the file count, the divisor for percentages.
        /// </summary>
        private long _totalSizeOfFiles;
        private ILogger _logger;
        private LogForm logForm;
        private string _searchTerm;

        /// <summary>
        /// percent is a fraction from 0 to 1, scaled to the 0–100 range of the bar; out-of-range
        /// values are ignored.
        /// </summary>
        public void OnProgressThroughFile(double percent)
        {
            MethodInvoker action = delegate
            {
                if (percent >= 0 && percent <= 1)
                {
                    if (this.IsDisposed)
                        return;

                    fileProgressBar.Value = (int)(percent * 100);
                }
            };

            try
            {
                Invoke(action);
            }
            catch (Exception ex)
            {
                _logger.Log("ResultForm.OnProgressThroughFile", ex.Message);
            }
        }

        /// <summary>
        /// Each match is selected and recoloured in turn, so the text box is left with the last
        /// match selected.
        /// </summary>
        public void HighlightString(RichTextBox textbox, string lookingFor, bool caseSensitive)
        {
            List<int> instances = FindAll(textbox.Text, lookingFor, caseSensitive);

            foreach (int startIndex in instances)
            {
                // Select the match
                textbox.Select(startIndex, lookingFor.Length);

                // Change the color of the selection
                textbox.SelectionColor = Color.Red;

                textbox.SelectionBackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// \n and \t pass because IsWhiteSpace accepts them, while other control characters are
        /// dropped.
        /// </summary>
        private bool IsGoodChar(char c)
        {
            return (Char.IsLetterOrDigit(c) || Char.IsPunctuation(c) || Char.IsSeparator(c) || Char.IsWhiteSpace(c) ||
                Char.IsSymbol(c));
        }

        public string StripUnreadableCharacters(string s)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in s)
                if (IsGoodChar(c))
                    result.Append(c);
            return result.ToString();
        }

        private void stripButton_ButtonClick_2(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Acts only for the first selected item when it becomes selected, so extra items in a
        /// multi-select do not redraw the text box.
        /// </summary>
        private void listView1_ItemSelectionChanged_1(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected == false)
                return;

            if (listView1.SelectedItems.Count == 0)
                return;

            if (e.Item != listView1.SelectedItems[0])
                return;

            FilteredFile filteredFile = (FilteredFile)e.Item.Tag;

            richTextBox1.Text = "";
            // Text is replaced for each string-match result, so when there are several, only the
            // last one stays displayed.
            foreach (IFilterResult filterResult in filteredFile.filterResults)
            {
                if (filterResult is FileContainsStringResult)
                {
                    FileContainsStringResult result = (FileContainsStringResult)filterResult;
                    var filter = (FileContainsStringFilter)result.GetFilter();

                    StringBuilder sb = new StringBuilder();
                    // The result enumerates groups of lines; each group is printed line by line
                    // and followed by a separator.
                    foreach (string[] foundLines in result)
                    {
                        foreach (string foundLine in foundLines)
                        {
                            // NUL characters are removed before the general filter.
                            string readableString = foundLine.Replace("\0", "");
                            readableString = StripUnreadableCharacters(readableString);
                            sb.Append(readableString + "\n");
                        }
                        sb.Append("\n_____________________________________________________________________\n\n");
                    }
                    richTextBox1.Text = sb.ToString();

                    // Highlighting must come after Text is assigned, because assigning Text
                    // discards earlier formatting.
                    HighlightString(richTextBox1, filter.StringToLookFor, filter.CaseSensitive);
                }
            }
        }

        /// <summary>
        /// Nothing happens unless a SkipFile handler is attached.
        /// </summary>
        private void stripButton_ButtonClick(object sender, EventArgs e)
        {
            if (SkipFile != null)
                SkipFile(filenameLabel.Text);
        }

        private void ResultForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (FormIsClosing != null)
                FormIsClosing();
        }

        /// <summary>
        /// Explorer's /select argument opens a new window with the file selected; the path is
        /// quoted to allow spaces.
        /// </summary>
        private void openContainingFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                var filteredFile = (FilteredFile) listView1.SelectedItems[0].Tag;

                var proc = new Process
                {
                    StartInfo = { FileName = "explorer.exe", Arguments = @"/n, /select, " + "\"" + filteredFile.file.FullName + "\"" }
                };

                proc.Start();
            }
        }

        /// <summary>
        /// Opens the first selected file in Notepad, quoting the path.
        /// </summary>
        private void openWithNotepadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                var filteredFile = (FilteredFile)listView1.SelectedItems[0].Tag;

                var proc = new Process
                {
                    StartInfo = { FileName = "notepad.exe", Arguments = "\"" + filteredFile.file.FullName + "\"" }
                };

                proc.Start();
            }
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ctrl or Shift alone suppresses this menu, because listView1_MouseUp shows the shell menu
        /// for that case; the equality test means Ctrl+Shift together does not match.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (Form.ModifierKeys == Keys.Control || Form.ModifierKeys == Keys.Shift)
                e.Cancel = true;
        }

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            
        }

        /// <summary>
        /// Starts a process using the file path itself as the program name; a launch failure is
        /// logged instead of being thrown.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                var filteredFile = (FilteredFile)listView1.SelectedItems[0].Tag;

                var proc = new Process();
                proc.StartInfo.FileName = filteredFile.file.FullName;

                try
                {
                    proc.Start();
                }
                catch (Exception ex)
                {
                    _logger.Log("listView1_DoubleClick", ex.Message);
                }
            }
        }

        public ILogger GetLogger()
        {
            return _logger;
        }

        /// <summary>
        /// Paths of all selected rows are joined with CRLF; the clipboard is left untouched when
        /// nothing is selected.
        /// </summary>
        private void copyFilePathsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filePathsForClipboard = "";
            foreach (ListViewItem lvItem in listView1.SelectedItems)
            {
                var filteredFile = (FilteredFile)lvItem.Tag;

                if (filePathsForClipboard.Length == 0)
                    filePathsForClipboard = filteredFile.file.FullName;
                else
                    filePathsForClipboard += "\r\n" + filteredFile.file.FullName;
            }
            if (filePathsForClipboard.Length > 0)
                Clipboard.SetText(filePathsForClipboard);
        }

        /// <summary>
        /// The log form is created once in the constructor and only shown and raised here.
        /// </summary>
        private void logLink_Click(object sender, EventArgs e)
        {
            logForm.Show();
            logForm.BringToFront();
        }

        /// <summary>
        /// Right-click with exactly Ctrl or exactly Shift builds a shell context menu for every
        /// selected file at the cursor position; errors are logged.
        /// </summary>
        private void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (Form.ModifierKeys == Keys.Control || Form.ModifierKeys == Keys.Shift)
                    {
                        // Get file.
                        var files = new List<FileInfo>();
                        foreach (ListViewItem lvItem in listView1.SelectedItems)
                        {
                            var filteredFile = (FilteredFile)lvItem.Tag;
                            files.Add(filteredFile.file);
                        }

                        // Create instance of the shell context menu.
                        var fileMenu = new ShellContextMenu();

                        // Show file menu.
                        fileMenu.ShowContextMenu(files.ToArray(), this.PointToScreen(new Point(e.X, e.Y)));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Log("contextMenuStrip1_Opening", ex.Message);
            }            
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clicking any column cycles the shared sort order: None to Ascending, then it alternates
        /// between Descending and Ascending, whichever column was clicked.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            FilteredFile selectedFilteredFile = null;
            if (listView1.SelectedItems.Count > 0)
                selectedFilteredFile = (FilteredFile)listView1.SelectedItems[0].Tag;

            if (listView1.Sorting == SortOrder.None)
                listView1.Sorting = SortOrder.Ascending;
            else
            {
                if (listView1.Sorting == SortOrder.Ascending)
                    listView1.Sorting = SortOrder.Descending;
                else
                {
                    if (listView1.Sorting == SortOrder.Descending)
                        listView1.Sorting = SortOrder.Ascending;
                }
            }

            // Assigning a new comparer makes the list sort again by the clicked column.
            listView1.ListViewItemSorter = new ListViewItemComparer(e.Column, listView1.Sorting);


            // After sorting, the row that held the earlier first selection is selected and focused
            // again.
            foreach (ListViewItem lvItem in listView1.SelectedItems)
            {
                var filteredFile = (FilteredFile)lvItem.Tag;
                if (filteredFile == selectedFilteredFile)
                {
                    lvItem.Selected = true;
                    lvItem.Focused = true;
                }
            }
        }
    }
}
