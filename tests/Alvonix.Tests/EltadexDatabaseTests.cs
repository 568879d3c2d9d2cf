/*
 * Tests the Eltadex Database wrapper over SQLite. Each test gets a fresh temporary file with the
 * Note table populated, and Dispose deletes that file. Run and RunAsync execute work on a
 * connection and return what the work returns. When the work throws, the tests expect its inserts
 * to be rolled back and the exception to reach the caller. The later tests use the shared
 * Instances.Database for SQLiteTableRow rows and for a Singleton.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Eltadex.Xamarin;
using Eltadex.Xamarin.Base.SQLite;
using Eltadex.Xamarin.Objects;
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

        public class Reminder : SQLiteTableRow, IDisposable
        {
            [PrimaryKey]
            public int Id { get; set; }

            public string Text { get; set; }

            public void Dispose()
            {
            }
        }

        public class Preference : Singleton<Preference>
        {
            [PrimaryKey]
            public int Id { get; set; }

            public string Voice { get; set; }
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so the new GUID gives every test its own
        /// database file.
        /// </summary>
        readonly string path = Path.Combine(Path.GetTempPath(), "eltadex-" + Guid.NewGuid().ToString("N") + ".db");
        readonly Database db;

        public EltadexDatabaseTests()
        {
            db = new Database(path);
            // Creates the Note table that the inserts below write to.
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
                // The count is taken inside the same work, after both inserts, so it is 2.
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
            // The insert made before the throw is undone, leaving zero rows.
            Assert.Equal(0, db.Run(c => c.Table<Note>().Count()));
        }

        [Fact]
        public async System.Threading.Tasks.Task RunAsyncFaultsAndRollsBackOnError()
        {
            await Assert.ThrowsAsync<SQLiteException>(() => db.RunAsync(c =>
            {
                c.Insert(new Note { Text = "lost" });
                // The table named here does not exist, so SQLite throws. The error faults the
                // returned task, and the insert before it is rolled back.
                c.Execute("insert into Missing values (1)");
            }));

            Assert.Equal(0, db.Run(c => c.Table<Note>().Count()));
        }

        [Fact]
        public void RowsAreInsertedUpdatedAndDeletedOnTheDevicesDatabase()
        {
            Instances.Database.Populate(typeof(Reminder));
            // Instances.Database is shared beyond this test, so any Reminder rows already there
            // are cleared first.
            Instances.Database.Run(c => c.DeleteAll<Reminder>());
            var first = new Reminder { Id = 1, Text = "call" };

            Assert.True(first.Insert());
            Assert.True(first.Exsists);
            // A second row with the same primary key makes Insert throw rather than return false.
            Assert.Throws<SQLiteException>(() => new Reminder { Id = 1, Text = "again" }.Insert());
            first.Text = "call back";
            Assert.True(first.Update());
            // Update on a row that was never inserted still returns true and stores it, as the
            // "write" read-back shows.
            Assert.True(new Reminder { Id = 2, Text = "write" }.Update());
            var table = new SQLiteTable<Reminder>(Instances.Database);
            table.AddRange(Instances.Database.Run(c => c.Table<Reminder>().OrderBy(r => r.Id).ToList()));
            Assert.Equal(new[] { "call back", "write" }, table.Select(r => r.Text));

            // table[0] is the row with Id 1, so deleting it leaves only Id 2.
            Instances.Database.Run(c => c.Delete(table[0]));
            Assert.Equal(new[] { 2 }, Instances.Database.Run(c => c.Table<Reminder>().Select(r => r.Id).ToList()));
        }

        [Fact]
        public void ASingletonIsSavedReadBackAndDeleted()
        {
            Instances.Database.Populate(typeof(Preference));
            var saved = new Preference { Id = 1, Voice = "en-GB" };

            // SaveAsync makes the object the Instance at once but writes it in the background, so
            // the stored row is polled for up to 10 seconds.
            saved.SaveAsync();

            Assert.Same(saved, Preference.Instance);
            Assert.True(SpinWait.SpinUntil(() => Instances.Database.Run(c => c.Find<Preference>(1))?.Voice == "en-GB", 10000));
            // Delete clears Instance and removes the row from the table.
            Preference.Instance.Delete();
            Assert.Null(Preference.Instance);
            Assert.Equal(0, Instances.Database.Run(c => c.Table<Preference>().Count()));
        }
    }
}
