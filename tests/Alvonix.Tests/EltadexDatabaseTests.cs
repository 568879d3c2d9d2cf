using System;
using System.IO;
using System.Linq;
using Eltadex.Xamarin.Base.SQLite;
using SQLite;
using Xunit;

namespace Alvonix.Tests
{
    public class EltadexDatabaseTests : IDisposable
    {
        public class Note
        {
            [PrimaryKey, AutoIncrement]
            public int Id { get; set; }

            public string Text { get; set; }
        }

        readonly string path = Path.Combine(Path.GetTempPath(), "eltadex-" + Guid.NewGuid().ToString("N") + ".db");
        readonly Database db;

        public EltadexDatabaseTests()
        {
            db = new Database(path);
            db.Populate(typeof(Note));
        }

        public void Dispose()
        {
            File.Delete(path);
        }

        [Fact]
        public async System.Threading.Tasks.Task RunStoresRowsAndReturnsWhatTheWorkReturns()
        {
            db.Run(c => c.Insert(new Note { Text = "first" }));
            var count = await db.RunAsync(c =>
            {
                c.Insert(new Note { Text = "second" });
                return c.Table<Note>().Count();
            });

            Assert.Equal(2, count);
            Assert.Equal(new[] { "first", "second" }, db.Run(c => c.Table<Note>().OrderBy(n => n.Id).Select(n => n.Text).ToList()));
        }

        [Fact]
        public void FailingWorkIsRolledBackAndItsErrorReachesTheCaller()
        {
            var error = Assert.Throws<InvalidOperationException>(() => db.Run(c =>
            {
                c.Insert(new Note { Text = "lost" });
                throw new InvalidOperationException("stop");
            }));

            Assert.Equal("stop", error.Message);
            Assert.Equal(0, db.Run(c => c.Table<Note>().Count()));
        }

        [Fact]
        public async System.Threading.Tasks.Task RunAsyncFaultsAndRollsBackOnError()
        {
            await Assert.ThrowsAsync<SQLiteException>(() => db.RunAsync(c =>
            {
                c.Insert(new Note { Text = "lost" });
                c.Execute("insert into Missing values (1)");
            }));

            Assert.Equal(0, db.Run(c => c.Table<Note>().Count()));
        }
    }
}
