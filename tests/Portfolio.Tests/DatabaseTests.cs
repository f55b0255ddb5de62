/*
 * Checks how the version stamp of an opened database decides whether the program can start. An
 * older database is brought up to date by CreateMissingTables and then AddMissingColumns, which
 * keep existing rows and stamp the current version. A newer database is refused with one message.
 * Open reads the stamp, so the test opens again after making the old tables.
 */
using AppData;
using AppState;
using B24eRQWRi5B0Insq81;
using Xunit;

namespace Portfolio.Tests
{
    // The rules of the schema steps that the start rests on.
    public class DatabaseTests
    {
        [Fact]
        public void AnOlderDatabaseGetsItsMissingColumnsAndTheVersionStamp()
        {
            TestDatabase.NewPath();
            // The first Open on the new path gives an empty database in which to build the old
            // tables.
            Assert.True(DatabaseSession.Open());
            ConnectionHolder.ExecuteScalar("CREATE TABLE DBInfo ([Version] LONG, [Licence] MEMO)");
            TestDatabase.Value("INSERT INTO DBInfo ([Version], [Licence]) VALUES (@Version, @Licence)", 0, "kept");
            ConnectionHolder.ExecuteScalar("CREATE TABLE Users ([ID] COUNTER PRIMARY KEY, [UserName] TEXT(50))");
            TestDatabase.Value("INSERT INTO Users ([UserName]) VALUES (@UserName)", "old");

            Assert.True(DatabaseSession.Open());
            Assert.True(DatabaseSession.SchemaIsOlder);
            // After the second Open, bZF5pjjkoH holds the Licence text stored in DBInfo.
            Assert.Equal("kept", DatabaseSession.bZF5pjjkoH);
            Assert.True(DatabaseSession.IsVersionSupported());
            Assert.True(LicenseValidator.CreateMissingTables(DatabaseSession.Connection, AppSettings.SchemaVersion));
            Assert.True(DatabaseSession.AddMissingColumns());
            // The existing table keeps its rows (no seed user added) and gets the new column.
            Assert.Equal(1, ConnectionHolder.ExecuteScalar("SELECT COUNT(*) FROM Users WHERE [Password] IS NULL"));
            Assert.Equal(AppSettings.SchemaVersion, ConnectionHolder.ExecuteScalar("SELECT [Version] FROM DBInfo"));
        }

        [Fact]
        public void ADatabaseOfANewerProgramIsRefused()
        {
            TestDatabase.Create();
            TestDatabase.Value("UPDATE DBInfo SET [Version] = @Version", AppSettings.SchemaVersion + 1);
            Assert.True(DatabaseSession.Open());
            Assert.False(DatabaseSession.SchemaIsOlder);
            // IsVersionSupported returns false and shows exactly one message.
            Assert.Single(Dialogs.Answer(() => Assert.False(DatabaseSession.IsVersionSupported())));
        }
    }
}
