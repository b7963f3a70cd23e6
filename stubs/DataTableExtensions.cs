// Stand-in for DataTable.AsDataView() from System.Data.DataSetExtensions, which throws
// PlatformNotSupportedException under Mono. Being in namespace CYMEMEX, the pages find it first.
using System.Data;

namespace CYMEMEX
{
    public static class DataTableExtensions
    {
        public static DataView AsDataView(this DataTable table)
        {
            return new DataView(table);
        }
    }
}
