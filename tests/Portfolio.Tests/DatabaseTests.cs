using AppData;
using AWLdTHKOwg3g7rbmKq;
using B24eRQWRi5B0Insq81;
using mjH52CCyco8CBNqlGi;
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
            Assert.True(DatabaseSession.TIh587CC4d());
            ConnectionHolder.CmdExecuteScalar("CREATE TABLE DBInfo ([Version] LONG, [Licence] MEMO)");
            TestDatabase.Value("INSERT INTO DBInfo ([Version], [Licence]) VALUES (@Version, @Licence)", 0, "kept");
            ConnectionHolder.CmdExecuteScalar("CREATE TABLE Users ([ID] COUNTER PRIMARY KEY, [UserName] TEXT(50))");
            TestDatabase.Value("INSERT INTO Users ([UserName]) VALUES (@UserName)", "old");

            Assert.True(DatabaseSession.TIh587CC4d());
            Assert.True(DatabaseSession.giv5hC5hqJ);
            Assert.Equal("kept", DatabaseSession.bZF5pjjkoH);
            Assert.True(DatabaseSession.wga5tDXrLO());
            Assert.True(LicenseValidator.h4mGlKn57D(DatabaseSession.Vsq51BfWJY, AppSettings.n2VE641def));
            Assert.True(DatabaseSession.wu55MxgpGM());
            // The existing table keeps its rows (no seed user added) and gets the new column.
            Assert.Equal(1, ConnectionHolder.CmdExecuteScalar("SELECT COUNT(*) FROM Users WHERE [Password] IS NULL"));
            Assert.Equal(AppSettings.n2VE641def, ConnectionHolder.CmdExecuteScalar("SELECT [Version] FROM DBInfo"));
        }

        [Fact]
        public void ADatabaseOfANewerProgramIsRefused()
        {
            TestDatabase.Create();
            TestDatabase.Value("UPDATE DBInfo SET [Version] = @Version", AppSettings.n2VE641def + 1);
            Assert.True(DatabaseSession.TIh587CC4d());
            Assert.False(DatabaseSession.giv5hC5hqJ);
            Assert.Single(Dialogs.Answer(() => Assert.False(DatabaseSession.wga5tDXrLO())));
        }
    }
}
