/*
 * A list of rows of type T tied to a Database, whose Dispose passes through to that database.
 */
using System;
using System.Collections.Generic;
namespace Eltadex.Xamarin.Base.SQLite
{
    public class SQLiteTable<T> : List<T> where T:SQLiteTableRow,IDisposable
    {
        private readonly Database _db;

        public SQLiteTable(Database db)
        {
            _db = db;
        }

        public void Dispose()
        {
            _db.Dispose();
        }
    }
}
