/*
 * Names CustomSortedList<int, FileMetaInfo> as its own type without adding members.
 */
using MileNix.Collections.Generic;
using MileNix.Linq;

namespace MileNix.IO
{
    public class FileMetaInfoCollection : CustomSortedList<int, FileMetaInfo>
    {
    }
}
