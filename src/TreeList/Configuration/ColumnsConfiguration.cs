/*
 * Pairs a key with its column settings; the XML manager uses the key as the table name and row
 * element name.
 */
using System.Collections.Generic;

namespace SelroTro.Komponenty.TreeList.Configuration
{
    public class ColumnsConfiguration
    {
        public ColumnsConfiguration(string key, IEnumerable<ColumnConfiguration> columns)
        {
            Key = key;
            Columns = columns;
        }

        public string Key { get; }

        public IEnumerable<ColumnConfiguration> Columns { get; }
    }
}
