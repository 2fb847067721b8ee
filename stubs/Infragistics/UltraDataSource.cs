// Stand-in for the Infragistics UltraDataSource: a schema holder (band key, columns and their types)
// that binds as an empty list of rows with those columns (a DataView over a DataTable).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>
    /// Holds a band key and typed columns; the first GetList builds a DataTable named by the key
    /// (else "Band 0"), skipping repeated keys, and returns its empty DefaultView; EndInit drops
    /// the table so GetList rebuilds it.
    /// </summary>
    public class UltraDataColumn
    {
        public UltraDataColumn(string key) { Key = key; }
        public string Key { get; }
        public Type DataType { get; set; } = typeof(string);
    }

    public class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>
    {
        private readonly List<UltraDataColumn> columns = new List<UltraDataColumn>();
        public int Count => columns.Count;
        public UltraDataColumn this[int index] => columns[index];
        public void AddRange(object[] range) { foreach (UltraDataColumn c in range) columns.Add(c); }
        public UltraDataColumn Add(string key) { var c = new UltraDataColumn(key); columns.Add(c); return c; }
        public IEnumerator<UltraDataColumn> GetEnumerator() => columns.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => columns.GetEnumerator();
    }

    public class UltraDataBand
    {
        public string Key { get; set; }
        public UltraDataColumnsCollection Columns { get; } = new UltraDataColumnsCollection();
    }

    public class UltraDataSource : Component, IListSource, ISupportInitialize
    {
        private DataTable table;
        public UltraDataSource() { }
        public UltraDataSource(IContainer container) { container?.Add(this); }
        public UltraDataBand Band { get; } = new UltraDataBand();
        public bool ContainsListCollection => false;
        public IList GetList()
        {
            if (table == null)
            {
                table = new DataTable(Band.Key ?? "Band 0");
                foreach (var c in Band.Columns)
                    if (!table.Columns.Contains(c.Key)) table.Columns.Add(c.Key, c.DataType ?? typeof(string));
            }
            return table.DefaultView;
        }
        public void BeginInit() { }
        public void EndInit() { table = null; }
    }
}
