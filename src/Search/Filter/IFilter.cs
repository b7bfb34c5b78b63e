/*
 * A per-file test whose details can be fetched after it runs.
 */
using System.IO;
using IXNOVIA.Search.Filter.Result;

namespace IXNOVIA.Search.Filter
{
  public interface IFilter
  {
    bool FilePassesFilter(FileInfo file);

    IFilterResult GetFilterResult();
  }
}
