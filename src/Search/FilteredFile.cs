/*
 * Pairs one file with the filter results gathered for it.
 */
using System.IO;
using IXNOVIA.Search.Filter.Result;

namespace IXNOVIA.Search
{
  public class FilteredFile
  {
    public FileInfo file;

    public FilterResults filterResults = new FilterResults();
  }
}
