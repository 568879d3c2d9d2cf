/*
 * Base class for rows that save themselves through Instances.Database; Exsists turns true after
 * the first write that affects a row and is never cleared here.
 */
using System.Resources;
using SQLite;

namespace Eltadex.Xamarin.Base.SQLite
{
    public abstract class SQLiteTableRow
    {
        /// <summary>
        /// Ignore keeps this flag out of the table's columns.
        /// </summary>
        [Ignore]
        public bool Exsists { get; protected set; }

        public bool Update()
        {
            bool affected = false;
            Instances.Database.Run(c => affected = c.InsertOrReplace(this) > 0);
            Exsists = Exsists || affected;
            return affected;
        }

        public bool Insert()
        {
            bool affected = false;
            Instances.Database.Run(c => affected = c.Insert(this) > 0);
            Exsists = Exsists || affected;
            return affected;
        }
    }
}
