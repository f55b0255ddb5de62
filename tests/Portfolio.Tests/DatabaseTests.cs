using System;
using AppData;
using AWLdTHKOwg3g7rbmKq;
using B24eRQWRi5B0Insq81;
using mjH52CCyco8CBNqlGi;
using Xunit;

namespace Portfolio.Tests
{
    // The rules of the Access stand-in (stubs/OleDb) and of the schema steps that the start rests on.
    public class DatabaseTests
    {
        // A command of the stand-in on the program's connection; its class is not named here, since
        // System.Data has one of the same name.
        static dynamic Command(string sql)
        {
            Type type = typeof(ConnectionHolder).Assembly.GetType("System.Data.OleDb.OleDbCommand");
            return Activator.CreateInstance(type, sql, ConnectionHolder.Connection);
        }

        [Fact]
        public void ParametersBindByPositionAndEachMarkerNeedsOne()
        {
            TestDatabase.Create();
            dynamic command = Command("SELECT @b - @a");
            command.Parameters.AddWithValue("@a", 10);
            command.Parameters.AddWithValue("@b", 3);
            Assert.Equal(7, command.ExecuteScalar());

            command = Command("SELECT ? + @a");
            command.Parameters.AddWithValue("@a", 1);
            Assert.Throws<InvalidOperationException>(() => command.ExecuteScalar());
        }

        [Fact]
        public void WholeNumbersComeBackAsInt32AndDatesAsDateTime()
        {
            TestDatabase.Create();
            ConnectionHolder.CmdExecuteScalar("CREATE TABLE Deals ([ID] COUNTER PRIMARY KEY, [Amount] LONG, [Price] DOUBLE, [DealDate] DATETIME)");
            DateTime date = new DateTime(2024, 3, 20, 9, 30, 0);
            dynamic insert = Command("INSERT INTO Deals ([Amount], [Price], [DealDate]) VALUES (@Amount, @Price, @DealDate)");
            insert.Parameters.AddWithValue("@Amount", 5);
            insert.Parameters.AddWithValue("@Price", 2.0);
            insert.Parameters.AddWithValue("@DealDate", date);
            Assert.Equal(1, insert.ExecuteNonQuery());

            Assert.Equal(1, ConnectionHolder.CmdExecuteScalar("SELECT [ID] FROM Deals"));
            Assert.Equal(5, ConnectionHolder.CmdExecuteScalar("SELECT MAX([Amount]) FROM Deals"));
            Assert.Equal(1, ConnectionHolder.CmdExecuteScalar("SELECT COUNT(*) FROM Deals"));
            Assert.Equal(2.0, ConnectionHolder.CmdExecuteScalar("SELECT [Price] FROM Deals"));
            Assert.Equal(date, ConnectionHolder.CmdExecuteScalar("SELECT [DealDate] FROM Deals"));
            Assert.Equal(date, ConnectionHolder.CmdExecuteScalar("SELECT MAX([DealDate]) FROM Deals"));
            Assert.IsType<DateTime>(ConnectionHolder.CmdExecuteScalar("SELECT NOW()"));
            Assert.Equal(DBNull.Value, ConnectionHolder.CmdExecuteScalar("SELECT MAX([Amount]) FROM Deals WHERE [ID] = 0"));
            Assert.Null(ConnectionHolder.CmdExecuteScalar("DELETE FROM Deals"));
        }

        [Fact]
        public void AccessSyntaxIsAccepted()
        {
            TestDatabase.Create();
            ConnectionHolder.CmdExecuteScalar("CREATE TABLE Deals ([ID] COUNTER PRIMARY KEY, [Name] TEXT(50), [DealDate] DATETIME)");
            ConnectionHolder.CmdExecuteScalar("INSERT INTO Deals ([Name], [DealDate]) VALUES ('a', #03/20/2024#)");
            ConnectionHolder.CmdExecuteScalar("INSERT INTO Deals ([Name], [DealDate]) VALUES ('b''s', CDATE('2024-03-21'))");
            Assert.Equal("b's", ConnectionHolder.CmdExecuteScalar("SELECT TOP 1 [Name] FROM Deals ORDER BY [ID] DESC"));
            Assert.Equal("a-x", ConnectionHolder.CmdExecuteScalar("SELECT [Name] & '-' & 'x' FROM Deals WHERE [DealDate] < #2024/03/21#"));
            Assert.Equal("yes", ConnectionHolder.CmdExecuteScalar("SELECT IIF([ID] > 1, 'yes', 'no') FROM [Deals] WHERE [Name] = 'b''s'"));
            Assert.Equal(new DateTime(2024, 3, 21), ConnectionHolder.CmdExecuteScalar("SELECT [DealDate] FROM Deals WHERE [ID] = 2"));
        }

        [Fact]
        public void AnOlderDatabaseGetsItsMissingColumnsAndTheVersionStamp()
        {
            TestDatabase.NewPath();
            Assert.True(DatabaseSession.TIh587CC4d());
            ConnectionHolder.CmdExecuteScalar("CREATE TABLE DBInfo ([Version] LONG, [Licence] MEMO)");
            ConnectionHolder.CmdExecuteScalar("INSERT INTO DBInfo ([Version], [Licence]) VALUES (0, 'kept')");
            ConnectionHolder.CmdExecuteScalar("CREATE TABLE Users ([ID] COUNTER PRIMARY KEY, [UserName] TEXT(50))");
            ConnectionHolder.CmdExecuteScalar("INSERT INTO Users ([UserName]) VALUES ('old')");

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
            ConnectionHolder.CmdExecuteScalar("UPDATE DBInfo SET [Version] = " + (AppSettings.n2VE641def + 1));
            Assert.True(DatabaseSession.TIh587CC4d());
            Assert.False(DatabaseSession.giv5hC5hqJ);
            Assert.Single(Dialogs.Answer(() => Assert.False(DatabaseSession.wga5tDXrLO())));
        }
    }
}
