/*
 * Runs sqlite-net work against one database file, opening a fresh connection for each call and
 * closing it afterwards. A single static lock is shared by every Database instance, so all calls,
 * including the async ones on pool threads, run one at a time.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SQLite;
using System.Collections.Generic;

namespace Eltadex.Xamarin.Base.SQLite
{
    public class Database : IDisposable
    {
        private readonly string _path;

        private static readonly object _locker = new object();

        public Database(string path)
        {
            _path = path;
        }

        public void Populate(params Type[] types)
        {
            Populate(types.ToList());
        }

        public void Populate(List<Type> tables)
        {
            lock (_locker)
            {
                using (var db = new SQLiteConnection(_path, SQLiteOpenFlags.Create | SQLiteOpenFlags.ReadWrite))
                {
                    foreach (var t in tables)
                        db.CreateTable(t);
                }
            }
        }

        /// <summary>
        /// func runs inside RunInTransaction, so its work commits together; retVal is captured in
        /// the lambda and returned after the connection is closed and the lock released.
        /// </summary>
        public T Run<T>(Func<SQLiteConnection, T> func)
        {
            T retVal = default(T);
            lock (_locker)
            {
                using (var newCon = new SQLiteConnection(_path, false))
                    newCon.RunInTransaction(() => retVal = func(newCon));
            }
            return retVal;
        }



        public Task RunAsync(Action<SQLiteConnection> statements)
        {
            return Task.Factory.StartNew(() => Run(statements));
        }

        public Task<T> RunAsync<T>(Func<SQLiteConnection, T> func)
        {
            return Task<T>.Factory.StartNew(() => Run(func));
        }


        /// <summary>
        /// Wraps the action as a function returning null so that it takes the same lock and
        /// transaction path.
        /// </summary>
        public void Run(Action<SQLiteConnection> statements)
        {
            Func<SQLiteConnection, object> func = c =>
            {
                statements(c);
                return null;
            };
            Run(func);
        }

        public void Dispose()
        {
        }
    }
}
