/*
 * Reads a file line by line, counting ordinal matches of a string and storing the lines around
 * each matching line. Progress is reported as a fraction, and SkipFile() ends the read after the
 * current line; a skipped file never passes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IXNOVIA.Search.Filter.Result;

namespace IXNOVIA.Search.Filter
{
  public class FileContainsStringFilter : IFilter
  {
    public delegate void ProgressSignature(double percent);
    public ProgressSignature ProgressThroughFile;

    private volatile bool _skip;
    private FileContainsStringResult _result;

    public FileContainsStringFilter(string stringToLookFor, bool caseSensitive)
    {
      StringToLookFor = stringToLookFor;
      CaseSensitive = caseSensitive;
    }

    public string StringToLookFor { get; private set; }

    public bool CaseSensitive { get; private set; }

    // True when the last file was left unread through SkipFile().
    public bool Skipped { get; private set; }

    public void SkipFile()
    {
      _skip = true;
    }

    public bool FilePassesFilter(FileInfo file)
    {
      // Cleared for each file so a skip of the previous file doesn't stop this one.
      _skip = false;
      _result = new FileContainsStringResult(this);
      var comparison = CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

      using (var reader = new StreamReader(file.FullName))
      {
        string line, previous = null;
        List<string> foundLines = null;
        int percentRead = -1;

        while (!_skip && (line = reader.ReadLine()) != null)
        {
          // A pending group takes this line as its after-line and is stored.
          if (foundLines != null)
          {
            foundLines.Add(line);
            _result.Add(foundLines.ToArray());
            foundLines = null;
          }

          int times = 0;
          // The next search starts one past the last hit, so overlapping hits count: "aa" is found
          // twice in "aaa".
          for (int i = line.IndexOf(StringToLookFor, comparison); i >= 0; i = line.IndexOf(StringToLookFor, i + 1, comparison))
            times++;

          if (times > 0)
          {
            _result.TimesFoundInWholeFile += times;
            foundLines = new List<string>();
            if (previous != null)
              foundLines.Add(previous);
            foundLines.Add(line);
          }
          previous = line;

          // The base stream's position moves by whole buffers, so the percentage can run ahead of
          // the line; Math.Max guards against a zero length.
          int percent = (int)(100 * reader.BaseStream.Position / Math.Max(1, reader.BaseStream.Length));
          if (percent != percentRead && ProgressThroughFile != null)
            ProgressThroughFile(percent / 100.0);
          percentRead = percent;
        }

        // A match on the last line is stored without an after-line.
        if (foundLines != null)
          _result.Add(foundLines.ToArray());
      }

      Skipped = _skip;
      return !Skipped && _result.TimesFoundInWholeFile > 0;
    }

    public IFilterResult GetFilterResult()
    {
      return _result;
    }
  }
}
