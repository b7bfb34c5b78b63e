/*
 * Drives the result window end to end. Each test writes a small folder tree, starts a search
 * through Program.CreateSearch and shows the form. It then pumps messages on the test thread until
 * the search thread stops or a condition holds, and inspects controls it finds by name. Parallel
 * runs are off, and the tests touch process-wide state such as the clipboard, PATH and
 * Application.OpenForms. Some tests also call sh, chmod, ln and xdotool on a live display.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using H3.GUI;
using IXNOVIA.Search;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXNOVIA.Tests
{
    // Each test runs the search as Program starts it, on a folder of its own, and
    // pumps the window's messages on the test's thread.
    public class ResultFormTests : IDisposable
    {
        /// <summary>
        /// A fresh random folder under the temp directory, so each test instance searches only the
        /// files it wrote.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Set by Start; Dispose dereferences it, so every test must start a search.
        /// </summary>
        private FileSearch _search;

        public ResultFormTests()
        {
            // The three files total 58 bytes (a.txt 28, b.txt 8, c.log 22), which is the size the
            // window titles assert; a.txt holds the term once, c.log twice in different case and
            // b.txt never.
            Directory.CreateDirectory(Path.Combine(_folder, "sub"));
            File.WriteAllText(Path.Combine(_folder, "a.txt"), "alpha\nthe needle here\nomega\n");
            File.WriteAllText(Path.Combine(_folder, "b.txt"), "nothing\n");
            File.WriteAllText(Path.Combine(_folder, "sub", "c.log"), "x\nNEEDLE twice needle\n");
        }

        public void Dispose()
        {
            _search.Form.Dispose();
            // The recursive delete also removes files a test added, such as big.txt or run.sh.
            Directory.Delete(_folder, true);
        }

        private void Start(params string[] args)
        {
            // The folder is always the first argument, and the term and options like /case follow
            // it.
            _search = Program.CreateSearch(new[] { _folder }.Concat(args).ToArray());
            _search.Form.Show();
        }

        private ResultForm Run(params string[] args)
        {
            Start(args);
            WaitForEnd();
            return _search.Form;
        }

        private void WaitForEnd()
        {
            // Done once the search thread's state has the Stopped flag set.
            Pump(() => (_search.Thread.ThreadState & System.Threading.ThreadState.Stopped) != 0);
        }

        // Starts a search whose big file holds the term at its end, and waits until it is being read.
        private void StartOnBigFile()
        {
            string big = WriteBigFile();
            Start("needle");
            Pump(() => StatusItem("statusStrip1", "filenameLabel").Text == big);
        }

        /// <summary>
        /// Polls the condition while the form handles its queued messages, and fails the test after
        /// 20 seconds so a hung search cannot block the run.
        /// </summary>
        private static void Pump(Func<bool> until)
        {
            var watch = Stopwatch.StartNew();
            while (!until())
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "timed out");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        private ListView List
        {
            // Searches child controls recursively by name; indexing the first match throws if the
            // form has no such control.
            get { return (ListView)_search.Form.Controls.Find("listView1", true)[0]; }
        }

        private string[] Listed(int column)
        {
            return List.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        private ListViewItem Select(string name)
        {
            // Single throws unless exactly one item has that text; selecting adds to the current
            // selection, so two calls leave two items selected.
            ListViewItem item = List.Items.Cast<ListViewItem>().Single(i => i.Text == name);
            item.Selected = true;
            return item;
        }

        private ToolStripItem StatusItem(string strip, string name)
        {
            return ((ToolStrip)_search.Form.Controls.Find(strip, true)[0]).Items[name];
        }

        private string WriteBigFile()
        {
            string path = Path.Combine(_folder, "big.txt");
            using (var writer = new StreamWriter(path))
            {
                // One million 40-character lines put the term past roughly 40 MB, so the search is
                // still reading this file long enough for a test to act on it.
                for (int i = 0; i < 1000000; i++)
                    writer.WriteLine("a line of forty characters, more or less");
                writer.WriteLine("needle");
            }
            return path;
        }

        // An executable that holds the term and leaves a file behind when started.
        private string WriteScript(string marker)
        {
            string path = Path.Combine(_folder, "run.sh");
            // The '# needle' line makes the script a search hit, and running it creates the marker
            // file.
            File.WriteAllText(path, "#!/bin/sh\n# needle\ntouch '" + marker + "'\n");
            // The script must be executable for Process.Start to run it.
            Process.Start("chmod", "+x " + path).WaitForExit();
            return path;
        }

        // Moves the pointer and presses keys on the display, then lets the window answer.
        private static void XDoTool(string commands)
        {
            Process.Start("xdotool", commands).WaitForExit();
            // The pause gives the display time to deliver the events before they are pumped.
            Thread.Sleep(300);
            Application.DoEvents();
        }

        [Fact]
        public void SearchForTermListsOnlyFilesHoldingItWithTheirInstances()
        {
            ResultForm form = Run("needle");

            // The default search ignores case, so c.log counts both NEEDLE and needle, and b.txt
            // is left out.
            Assert.Equal(new[] { "a.txt 1", "c.log 2" }, List.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).OrderBy(s => s));
            Assert.Equal("Instances of 'needle'", List.Columns[1].Text);
            Assert.Equal("2 files found - 58 B examined - needle", form.Text);
            // The total bar holds 1000 once the search has finished.
            Assert.Equal(1000, ((ProgressBar)form.Controls.Find("totalProgressBar", true)[0]).Value);
            // Waits until every listed item has been given an image index.
            Pump(() => List.Items.Cast<ListViewItem>().All(i => i.ImageIndex >= 0));
        }

        [Fact]
        public void SearchWithoutTermListsEveryFile()
        {
            // A folder that does not exist yields no search.
            Assert.Null(Program.CreateSearch(new[] { Path.Combine(_folder, "missing") }));

            ResultForm form = Run();

            Assert.Equal(new[] { "a.txt", "b.txt", "c.log" }, Listed(0).OrderBy(s => s));
            // Without a term, the title reports the total size instead of the examined bytes and
            // leaves out the term.
            Assert.Equal("3 files found - 58 B total size", form.Text);
        }

        [Fact]
        public void CaseSensitiveSearchFindsOnlyTheExactCase()
        {
            Run("NEEDLE", "/case");

            Assert.Equal(new[] { "c.log" }, Listed(0));
            // Only the upper-case NEEDLE in c.log matches, which gives one instance.
            Assert.Equal(new[] { "1" }, Listed(1));
        }

        [Fact]
        public void SelectedFileShowsItsFoundLinesWithTheTermHighlighted()
        {
            Run("needle");
            Select("c.log");

            var text = (RichTextBox)_search.Form.Controls.Find("richTextBox1", true)[0];
            // The panel shows the found line with its neighbours, followed by a blank line and a
            // row of underscores.
            Assert.StartsWith("x\nNEEDLE twice needle\n\n____", text.Text);
            // Selecting the last lower-case match checks that the term is coloured red.
            text.Select(text.Text.LastIndexOf("needle"), 6);
            Assert.Equal(Color.Red.ToArgb(), text.SelectionColor.ToArgb());
        }

        [Fact]
        public void ColumnClickSortsAndASecondClickReverses()
        {
            // e.txt adds a row with 10 instances, so text ordering would put 10 between 1 and 2.
            File.WriteAllText(Path.Combine(_folder, "e.txt"), string.Concat(Enumerable.Repeat("needle ", 10)));
            Run("needle");
            // OnColumnClick is protected, so reflection raises the click as a user's click would.
            var onColumnClick = typeof(ListView).GetMethod("OnColumnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            onColumnClick.Invoke(List, new object[] { new ColumnClickEventArgs(1) });
            Assert.Equal(new[] { "1", "2", "10" }, Listed(1));

            onColumnClick.Invoke(List, new object[] { new ColumnClickEventArgs(1) });
            // Clicking the same column again reverses the order.
            Assert.Equal(new[] { "10", "2", "1" }, Listed(1));
        }

        [Fact]
        public void SkipThisFileLeavesTheShownFileOut()
        {
            StartOnBigFile();

            ((ToolStripSplitButton)StatusItem("statusStrip1", "stripButton")).PerformButtonClick();
            // The title gains 'files found' once the search finishes.
            Pump(() => _search.Form.Text.Contains("files found"));

            Assert.DoesNotContain("big.txt", Listed(0));
            // The skipped file's bytes are not counted in the examined size, which stays at 58 B.
            Assert.Equal("2 files found - 58 B examined - needle", _search.Form.Text);
        }

        [Fact]
        public void ContextMenuStartsTheProgramsAndCopiesThePaths()
        {
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            // Prepends the stubs folder to PATH, so the programs the menu items start are looked
            // up there first.
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Run("needle");
            Select("a.txt");
            Select("c.log");
            ToolStripItemCollection menu = List.ContextMenuStrip.Items;

            // These two items only need to run without throwing.
            menu["openContainingFolderToolStripMenuItem"].PerformClick();
            menu["openWithNotepadToolStripMenuItem"].PerformClick();
            menu["copyFilePathsToolStripMenuItem"].PerformClick();

            string[] paths = List.SelectedItems.Cast<ListViewItem>().Select(i => ((FilteredFile)i.Tag).file.FullName).ToArray();
            Assert.Equal(2, paths.Length);
            // The copied paths are joined with CRLF, one for each selected file.
            Assert.Equal(string.Join("\r\n", paths), Clipboard.GetText());

            List.SelectedItems.Clear();
            menu["copyFilePathsToolStripMenuItem"].PerformClick();
            // With nothing selected, copying leaves the clipboard as it was.
            Assert.Equal(string.Join("\r\n", paths), Clipboard.GetText());
        }

        [Fact]
        public void DoubleClickStartsTheFileAndLogsAFailure()
        {
            string marker = Path.Combine(_folder, "started");
            string script = WriteScript(marker);
            Run("needle");
            Select("run.sh");
            var onDoubleClick = typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            onDoubleClick.Invoke(List, new object[] { EventArgs.Empty });
            // The first double-click runs the script, which creates the marker.
            Pump(() => File.Exists(marker));

            File.Delete(script);
            // With the script gone, the start fails and the failure shows as one log entry.
            onDoubleClick.Invoke(List, new object[] { EventArgs.Empty });
            Assert.Equal("View log (1)", StatusItem("statusStrip2", "viewLogLabel").Text);
        }

        [Fact]
        public void ControlRightClickOpensTheShellMenuForTheSelectedFiles()
        {
            string marker = Path.Combine(_folder, "started");
            WriteScript(marker);
            Run("needle");
            ListViewItem item = Select("run.sh");
            // A point inside the item, in screen coordinates, for xdotool.
            Point point = List.PointToScreen(new Point(item.Bounds.X + 10, item.Bounds.Y + 5));

            // A right click with Control held opens the shell menu for the selection.
            XDoTool(string.Format("mousemove {0} {1} keydown ctrl click 3", point.X, point.Y));
            // After Control is released, the pointer moves onto the menu's first item, which for
            // run.sh starts the script.
            XDoTool("keyup ctrl mousemove_relative 30 10 click 1");

            Pump(() => File.Exists(marker));
        }

        [Fact]
        public void ErrorsDuringASearchShowInTheLogWindow()
        {
            string broken = Path.Combine(_folder, "broken.txt");
            // A symlink to a missing target makes reading that file fail, and the failure is
            // logged.
            Process.Start("ln", "-s nowhere " + broken).WaitForExit();
            Run("needle");

            ToolStripItem viewLog = StatusItem("statusStrip2", "viewLogLabel");
            Assert.Equal("View log (1)", viewLog.Text);
            viewLog.PerformClick();
            LogForm log = Application.OpenForms.OfType<LogForm>().Single(f => f.Visible);
            var entries = (ListView)log.Controls.Find("listView", true)[0];
            Assert.Contains(broken, entries.Items[0].SubItems[1].Text);

            // Closing the log only hides it, so the same form reappears on the next click and the
            // test disposes it itself.
            log.Close();
            Assert.False(log.Visible);
            viewLog.PerformClick();
            Assert.True(log.Visible);
            log.Dispose();
        }

        [Fact]
        public void ClosingTheWindowDuringASearchStopsIt()
        {
            StartOnBigFile();
            // Opening the log first lets the test see any error raised after the window closes.
            StatusItem("statusStrip2", "viewLogLabel").PerformClick();
            LogForm log = Application.OpenForms.OfType<LogForm>().Single(f => f.Visible);

            // Closing the form while the big file is being read must end the search thread.
            _search.Form.Close();
            WaitForEnd();

            // Nothing tried to reach the closed window.
            Assert.Empty(((ListView)log.Controls.Find("listView", true)[0]).Items);
            log.Dispose();
        }
    }
}
