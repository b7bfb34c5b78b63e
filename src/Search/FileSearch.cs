/*
 * Walks a folder tree on a background thread, collecting every file and the total size, then runs
 * each file through the filters and reports counts, per-file outcomes and matches to the
 * ResultForm. The thread starts when the form is shown. FormIsClosing sets a stop flag and cuts
 * short the file being read, and the form may also ask to skip that file. Folder and file errors
 * are logged and the search goes on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using IXNOVIA.Search.Filter;

namespace IXNOVIA.Search
{
  // Counts the files under a folder, then runs each through the filters on a
  // background thread, reporting to the ResultForm as it goes.
  public class FileSearch
  {
    public readonly ResultForm Form;
    public readonly Thread Thread;

    private string _folder;
    private Filters _filters;
    private FileContainsStringFilter _contentFilter;
    private volatile bool _stop;
    /// <summary>
    /// Written by the search thread and read by SkipFile, which the form calls, hence volatile.
    /// </summary>
    private volatile string _currentFile;

    public FileSearch(ResultForm form, string folder, Filters filters, FileContainsStringFilter contentFilter)
    {
      Form = form;
      _folder = folder;
      _filters = filters;
      _contentFilter = contentFilter;

      if (contentFilter != null)
        contentFilter.ProgressThroughFile = form.OnProgressThroughFile;
      form.SkipFile = SkipFile;
      form.FormIsClosing += Stop;

      Thread = new Thread(Run) { IsBackground = true };
      form.Shown += delegate { Thread.Start(); };
    }

    private void SkipFile(string filename)
    {
      // A skip request naming any file other than the one being read is ignored.
      if (filename == _currentFile && _contentFilter != null)
        _contentFilter.SkipFile();
    }

    private void Stop()
    {
      _stop = true;
      if (_contentFilter != null)
        _contentFilter.SkipFile();
    }

    private void Run()
    {
      try
      {
        var files = new List<FileInfo>();
        long totalSize = 0;
        // A stack makes the walk depth-first; each popped folder's subfolders are pushed.
        var folders = new Stack<DirectoryInfo>();
        folders.Push(new DirectoryInfo(_folder));

        while (folders.Count > 0 && !_stop)
        {
          var folder = folders.Pop();
          try
          {
            foreach (var subfolder in folder.GetDirectories())
              folders.Push(subfolder);
            foreach (var file in folder.GetFiles())
            {
              files.Add(file);
              totalSize += file.Length;
            }
          }
          catch (Exception ex)
          {
            Form.GetLogger().Log("FileSearch", folder.FullName + ": " + ex.Message);
          }
          // Sent after every folder, including ones that failed, so the count grows while the walk
          // runs.
          Form.OnRevisedFileCount(files.Count);
        }
        Form.OnGotFileCount(files.Count, totalSize);

        foreach (var file in files)
        {
          _currentFile = file.FullName;
          Form.OnStatusChanged(file.FullName);

          var filteredFile = new FilteredFile { file = file };
          var result = new Filters.PassesAllFiltersResult();
          try
          {
            result = _filters.PassesAllFilters(ref filteredFile);
          }
          catch (Exception ex)
          {
            Form.GetLogger().Log("FileSearch", file.FullName + ": " + ex.Message);
          }
          // Checked after filtering, so a file cut short by Stop is not reported and no completion
          // follows.
          if (_stop)
            return;

          // A file left unread is still reported as finished, flagged as skipped.
          bool skipped = _contentFilter != null && _contentFilter.Skipped;
          if (result.RequiredInspectionOfFile)
            Form.OnFinishedExaminingFile(file, skipped);
          Form.OnFinishedFilterFile(file, skipped);
          if (result.PassedAll)
            Form.OnFoundMatchingFile(filteredFile);
        }

        if (!_stop)
          Form.OnSearchComplete();
      }
      catch (Exception ex)
      {
        // Once the window is closing, what could not reach it is let go.
        if (!_stop)
          Form.GetLogger().Log("FileSearch", ex.Message);
      }
    }
  }
}
