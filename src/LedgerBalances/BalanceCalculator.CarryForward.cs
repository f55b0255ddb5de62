/*
 * Carries balance figures forward by one day. Each of the five public methods runs a select for
 * the given date, copies the rows into SalesRow values and inserts one new record per row dated
 * the following day. Every method works in three phases, in order: drain and close the reader,
 * read a starting id with a scalar query, then insert records numbered consecutively from that id.
 * The two ratio methods write a header record and a linked detail record for each source row, the
 * detail carrying Amount divided by BaseAmount. All SQL text and all column and parameter names
 * come from StringResources.StringTable, and every command runs on the inherited Connection.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Runtime.CompilerServices;

namespace LedgerBalances
{
    internal partial class BalanceCalculator : AppData.ConnectionHolder
    {
        /// <summary>
        /// Copies the portfolio, security and amount of each source row for date into a new record
        /// dated one day later. The other four methods follow the same shape with more columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBasicStats(DateTime date)
        {
            // If the select returns no rows, this list stays empty, the insert loop does nothing
            // and the starting id goes unused.
            List<SalesRow> rows = new List<SalesRow>();
            string sql = StringResources.StringTable.GetString(89814);
            OleDbCommand command = new OleDbCommand(sql, Connection);
            // OleDb binds parameters by position, so the order of the AddWithValue calls must
            // match the placeholder order in the SQL text. The parameter names do not drive the
            // binding.
            command.Parameters.AddWithValue(StringResources.StringTable.GetString(82800), date);
            OleDbDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    // Starting from default(SalesRow) leaves the fields this method does not read,
                    // such as Code and the extra values, at their default values.
                    SalesRow row;
                    row = default(SalesRow);
                    // Each value is read through ToString and then parsed. A null column, which
                    // DBNull turns into an empty string, or text that does not parse in the
                    // current culture throws here; the reader still closes, but nothing is
                    // inserted.
                    row.PortfolioId = int.Parse(reader[StringResources.StringTable.GetString(89118)].ToString());
                    row.SecurityId = int.Parse(reader[StringResources.StringTable.GetString(83204)].ToString());
                    row.Amount = double.Parse(reader[StringResources.StringTable.GetString(89138)].ToString());
                    rows.Add(row);
                }
            }
            finally
            {
                // The reader is drained into the list and closed before any insert runs, also when
                // a parse throws, so no reader is still open on this shared connection while later
                // commands execute.
                reader.Close();
            }
            // Stays 0 if the scalar call below throws, including when its result cannot be unboxed
            // to int, such as DBNull, because the empty catch swallows it. Numbering then starts
            // at 1.
            int nextId = 0;
            try
            {
                nextId = (int)AppData.ConnectionHolder.ExecuteScalar(StringResources.StringTable.GetString(90148));
            }
            catch
            {
            }
            for (int i = 0; i < rows.Count; i++)
            {
                // Incrementing before each insert treats the scalar result as the last id already
                // taken: with 41 returned and three rows read, the inserts get ids 42, 43 and 44.
                nextId++;
                sql = StringResources.StringTable.GetString(90212);
                command = new OleDbCommand(sql, Connection);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(90542), nextId);
                // The new record is dated one day after the queried date, which is what carries
                // the figure forward; AddDays handles month and year boundaries.
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(90558), date.AddDays(1.0));
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(89704), rows[i].PortfolioId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(90578), rows[i].Amount);
                // A fixed string-table value, the same entry every method passes with its main
                // insert.
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(90600), StringResources.StringTable.GetString(89784));
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(83414), rows[i].SecurityId);
                // Each insert executes as soon as it is built, so if one throws, the records
                // written before it stay and the remaining rows are skipped.
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same flow as WriteBasicStats, with an extra integer Code read from each source row and
        /// written into the new record. It uses its own select, id query and insert entries from
        /// the string table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteCodedStats(DateTime date)
        {
            List<SalesRow> rows = new List<SalesRow>();
            string sql = StringResources.StringTable.GetString(405624);
            OleDbCommand command = new OleDbCommand(sql, Connection);
            command.Parameters.AddWithValue(StringResources.StringTable.GetString(82800), date);
            OleDbDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    SalesRow row;
                    row = default(SalesRow);
                    row.PortfolioId = int.Parse(reader[StringResources.StringTable.GetString(89118)].ToString());
                    row.SecurityId = int.Parse(reader[StringResources.StringTable.GetString(83204)].ToString());
                    // Code is parsed like the ids, so a missing or non-integer value aborts the
                    // whole batch before any insert.
                    row.Code = int.Parse(reader[StringResources.StringTable.GetString(406032)].ToString());
                    row.Amount = double.Parse(reader[StringResources.StringTable.GetString(89138)].ToString());
                    rows.Add(row);
                }
            }
            finally
            {
                reader.Close();
            }
            int nextId = 0;
            try
            {
                nextId = (int)AppData.ConnectionHolder.ExecuteScalar(StringResources.StringTable.GetString(406060));
            }
            catch
            {
            }
            for (int i = 0; i < rows.Count; i++)
            {
                nextId++;
                sql = StringResources.StringTable.GetString(406136);
                command = new OleDbCommand(sql, Connection);
                // This order differs from WriteBasicStats: code and date come before the amount,
                // and the portfolio comes last. Because binding is positional, it must stay in
                // step with this method's own insert text, not with the other methods'.
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(406644), nextId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(406666), rows[i].Code);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(406696), date.AddDays(1.0));
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(406722), rows[i].Amount);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(406750), StringResources.StringTable.GetString(89784));
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(83414), rows[i].SecurityId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(89704), rows[i].PortfolioId);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Also reads an account id and a base amount. For each source row it writes a header
        /// record plus a detail record holding the account, the base amount and the ratio of Amount
        /// to BaseAmount.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteRatioStats(DateTime date)
        {
            List<SalesRow> rows = new List<SalesRow>();
            string sql = StringResources.StringTable.GetString(406776);
            OleDbCommand command = new OleDbCommand(sql, Connection);
            command.Parameters.AddWithValue(StringResources.StringTable.GetString(82800), date);
            OleDbDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    SalesRow row;
                    row = default(SalesRow);
                    row.PortfolioId = int.Parse(reader[StringResources.StringTable.GetString(89118)].ToString());
                    row.SecurityId = int.Parse(reader[StringResources.StringTable.GetString(83204)].ToString());
                    row.Amount = double.Parse(reader[StringResources.StringTable.GetString(89138)].ToString());
                    row.AccountId = int.Parse(reader[StringResources.StringTable.GetString(91198)].ToString());
                    row.BaseAmount = double.Parse(reader[StringResources.StringTable.GetString(91248)].ToString());
                    rows.Add(row);
                }
            }
            finally
            {
                reader.Close();
            }
            int nextId = 0;
            try
            {
                // Reads its starting header id through the same string-table entry that
                // WriteFullStats uses.
                nextId = (int)AppData.ConnectionHolder.ExecuteScalar(StringResources.StringTable.GetString(91302));
            }
            catch
            {
            }
            // A second, independent counter for the detail records. Like nextId, it stays 0 when
            // its scalar call throws, so detail numbering then starts at 1.
            int nextDetailId = 0;
            try
            {
                nextDetailId = (int)AppData.ConnectionHolder.ExecuteScalar(StringResources.StringTable.GetString(407348));
            }
            catch
            {
            }
            for (int i = 0; i < rows.Count; i++)
            {
                // The ratio defaults to 0 and is computed only when both figures are non-zero, so
                // a zero base stores 0 instead of infinity or NaN. For example, Amount 150 with
                // BaseAmount 600 gives 0.25, while Amount 150 with BaseAmount 0 gives 0.
                double ratio = 0;
                if (rows[i].Amount != 0 && rows[i].BaseAmount != 0)
                {
                    ratio = rows[i].Amount / rows[i].BaseAmount;
                }
                // Both counters advance once per source row: with starting values 10 and 20, the
                // first row writes header 11 and detail 21 linked to 11, and the second writes
                // header 12 and detail 22.
                nextId++;
                sql = StringResources.StringTable.GetString(407436);
                command = new OleDbCommand(sql, Connection);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(91928), nextId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(89704), rows[i].PortfolioId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(91944), date.AddDays(1.0));
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(91964), rows[i].Amount);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(91986), StringResources.StringTable.GetString(89784));
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(83414), rows[i].SecurityId);
                // The header is inserted before its detail, so the detail refers to an id that has
                // already been written.
                command.ExecuteNonQuery();

                nextDetailId++;
                sql = StringResources.StringTable.GetString(407850);
                command = new OleDbCommand(sql, Connection);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(408184), nextDetailId);
                // Passes the header's nextId under the header id parameter name, which ties the
                // detail record to the header just inserted.
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(91928), nextId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(92006), rows[i].AccountId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(92030), rows[i].BaseAmount);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(158658), ratio);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same two-record flow as WriteRatioStats, but with its own select, its own starting-id
        /// queries, its own insert texts and its own header parameter names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteRatioStatsByRegion(DateTime date)
        {
            List<SalesRow> rows = new List<SalesRow>();
            string sql = StringResources.StringTable.GetString(408212);
            OleDbCommand command = new OleDbCommand(sql, Connection);
            command.Parameters.AddWithValue(StringResources.StringTable.GetString(82800), date);
            OleDbDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    SalesRow row;
                    row = default(SalesRow);
                    row.PortfolioId = int.Parse(reader[StringResources.StringTable.GetString(89118)].ToString());
                    row.SecurityId = int.Parse(reader[StringResources.StringTable.GetString(83204)].ToString());
                    row.Amount = double.Parse(reader[StringResources.StringTable.GetString(89138)].ToString());
                    row.AccountId = int.Parse(reader[StringResources.StringTable.GetString(91198)].ToString());
                    row.BaseAmount = double.Parse(reader[StringResources.StringTable.GetString(91248)].ToString());
                    rows.Add(row);
                }
            }
            finally
            {
                reader.Close();
            }
            int nextId = 0;
            try
            {
                // The header counter falls back to 0 on any failure of this scalar call, as in the
                // other methods.
                nextId = (int)AppData.ConnectionHolder.ExecuteScalar(StringResources.StringTable.GetString(92710));
            }
            catch
            {
            }
            int nextDetailId = 0;
            try
            {
                nextDetailId = (int)AppData.ConnectionHolder.ExecuteScalar(StringResources.StringTable.GetString(408800));
            }
            catch
            {
            }
            for (int i = 0; i < rows.Count; i++)
            {
                double ratio = 0;
                // Same zero guard as in WriteRatioStats: if either figure is 0, the ratio stays 0.
                if (rows[i].Amount != 0 && rows[i].BaseAmount != 0)
                {
                    ratio = rows[i].Amount / rows[i].BaseAmount;
                }
                nextId++;
                sql = StringResources.StringTable.GetString(408892);
                command = new OleDbCommand(sql, Connection);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(93360), nextId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(89704), rows[i].PortfolioId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(93378), date.AddDays(1.0));
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(93400), rows[i].Amount);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(93424), StringResources.StringTable.GetString(89784));
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(83414), rows[i].SecurityId);
                command.ExecuteNonQuery();

                nextDetailId++;
                sql = StringResources.StringTable.GetString(409332);
                command = new OleDbCommand(sql, Connection);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(409676), nextDetailId);
                // Repeats the header id just used, so this detail points at the record inserted
                // immediately above.
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(93360), nextId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(92006), rows[i].AccountId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(92030), rows[i].BaseAmount);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(158658), ratio);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Carries all seven SalesRow fields forward in one insert per source row, with no ratio
        /// and no separate detail record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteFullStats(DateTime date)
        {
            List<SalesRow> rows = new List<SalesRow>();
            string sql = StringResources.StringTable.GetString(90620);
            OleDbCommand command = new OleDbCommand(sql, Connection);
            command.Parameters.AddWithValue(StringResources.StringTable.GetString(82800), date);
            OleDbDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    SalesRow row;
                    row = default(SalesRow);
                    row.PortfolioId = int.Parse(reader[StringResources.StringTable.GetString(89118)].ToString());
                    row.SecurityId = int.Parse(reader[StringResources.StringTable.GetString(83204)].ToString());
                    row.AccountId = int.Parse(reader[StringResources.StringTable.GetString(91198)].ToString());
                    // Only this method reads ExtraId and ExtraAmount; the other methods leave them
                    // at their defaults.
                    row.ExtraId = int.Parse(reader[StringResources.StringTable.GetString(91220)].ToString());
                    row.Amount = double.Parse(reader[StringResources.StringTable.GetString(89138)].ToString());
                    row.BaseAmount = double.Parse(reader[StringResources.StringTable.GetString(91248)].ToString());
                    row.ExtraAmount = double.Parse(reader[StringResources.StringTable.GetString(91272)].ToString());
                    rows.Add(row);
                }
            }
            finally
            {
                reader.Close();
            }
            int nextId = 0;
            try
            {
                nextId = (int)AppData.ConnectionHolder.ExecuteScalar(StringResources.StringTable.GetString(91302));
            }
            catch
            {
            }
            for (int i = 0; i < rows.Count; i++)
            {
                nextId++;
                sql = StringResources.StringTable.GetString(91366);
                command = new OleDbCommand(sql, Connection);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(91928), nextId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(89704), rows[i].PortfolioId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(91944), date.AddDays(1.0));
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(91964), rows[i].Amount);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(91986), StringResources.StringTable.GetString(89784));
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(83414), rows[i].SecurityId);
                // Beyond the six values each header insert carries, this insert appends the
                // account, the base amount and the extra pair, in the order the positional binding
                // requires.
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(92006), rows[i].AccountId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(92030), rows[i].BaseAmount);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(92060), rows[i].ExtraId);
                command.Parameters.AddWithValue(StringResources.StringTable.GetString(92090), rows[i].ExtraAmount);
                command.ExecuteNonQuery();
            }
        }
    }
}
