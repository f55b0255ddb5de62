/*
 * Reads money totals from the database through the shared Connection and runs date-keyed updates,
 * with every SQL text, column name and parameter name taken from StringTable by number.
 * ComputeBalance and SumTransactions build their query text piece by piece, adding or dropping
 * fragments according to AppState.AppContext.CurrentSoftware, while the GetPeriod methods and
 * GetSingleAmount each run one fixed query. Date-bounded queries go through
 * ValdaLor.Code.Utils.GetDateCmd with a date column string and the two nullable bounds; the others
 * are built directly on Connection. Each reader yields one column per row, an empty field counts
 * as 0, and the reader is closed before a normal return. RunDateUpdates is the only writer,
 * executing a fixed series of commands that all bind the same date.
 */
using System;
using StringResources;

namespace LedgerBalances
{
    partial class BalanceCalculator : AppData.ConnectionHolder
    {
        /// <summary>
        /// Returns one side of a balance for column set n: the debit query's result when b is true,
        /// or the credit query's result negated when b is false. The column names join five
        /// string-table stems to prefix and n, and the query gains extra Amount terms depending on
        /// the edition. Only the first row is read, so the query is expected to give a single
        /// total; no rows or an empty field give 0 on either side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static double ComputeBalance(int n, bool b)
        {
            string prefix = StringTable.GetString(66416);
            // n == -1 swaps the name separator for a different one and resets n to 0, so the
            // suffix on every column name becomes "0". The prefix value is compared again further
            // down, so the two cases must keep different strings.
            if (n == -1)
            {
                prefix = StringTable.GetString(83432);
                n = 0;
            }
            // These start as empty strings so the query can still be built if a lookup in the try
            // block throws; any name not yet assigned then stays empty and the method carries on.
            string AccDebit = ""; string AccCredit = ""; string VouType = ""; string Amount = ""; string Discount = "";
            try
            {
                // Each name is a stem, then prefix, then n; for n = 3 all five names end in the
                // default separator followed by "3", and in the n = -1 case they end in the other
                // separator followed by "0".
                AccDebit = StringTable.GetString(83440) + prefix + n.ToString();
                AccCredit = StringTable.GetString(83468) + prefix + n.ToString();
                VouType = StringTable.GetString(83490) + prefix + n.ToString();
                Amount = StringTable.GetString(83512) + prefix + n.ToString();
                Discount = StringTable.GetString(83532) + prefix + n.ToString();
            }
            catch { }
            // perbalance stays 0 unless the first row has a non-empty value.
            double perbalance = 0;
            string vCmdText = "";
            if (b)
            {
                // The debit query starts with its base text and the Discount column, then adds the
                // AccDebit term; the Amount terms below are optional.
                vCmdText = StringTable.GetString(389896) + Discount;
                vCmdText += StringTable.GetString(390144) + AccDebit + StringTable.GetString(393740);
                // The negated conjunction is true exactly for Accounting, AccountingPlus, Check
                // and AS, and the trailing AS test is already covered by the first part. For
                // Finance, for example, this term is skipped but the next one is added.
                if (!(AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Accounting && 
                    AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus && 
                    AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Check) || 
                    AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                {
                    vCmdText += StringTable.GetString(393790) + Amount + StringTable.GetString(394158);
                }
                // This has the same shape with a different list: it is true for Accounting,
                // AccountingPlus, Finance, Loan and AS, so Check skips it. AS can receive all
                // three optional terms.
                if (!(AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Accounting && 
                    AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus &&
                    AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Finance &&
                    AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Loan) || 
                    AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                {
                    vCmdText += StringTable.GetString(390920) + Amount + StringTable.GetString(394216) + Amount + StringTable.GetString(394478) + Amount + StringTable.GetString(394158);
                }
                // This term is added only for Loan or AS, and only when prefix still holds its
                // default value, that is, when n was not -1.
                if ((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS) && prefix == StringTable.GetString(66416))
                {
                    vCmdText += StringTable.GetString(394748) + Amount + StringTable.GetString(395008);
                }
                // The closing fragment is appended last on both branches, after every optional
                // term.
                vCmdText += StringTable.GetString(86902);
            }
            else
            {
                // The credit branch mirrors the debit one: its own opening text, AccCredit in
                // place of AccDebit, and its own fragment for each Amount term, under the same
                // three edition conditions.
                vCmdText = StringTable.GetString(391992);
                vCmdText += StringTable.GetString(392202) + AccCredit + StringTable.GetString(393740);
                if (!(AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Accounting &&
                    AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus &&
                    AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Check) ||
                    AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                {
                    vCmdText += StringTable.GetString(395118) + Amount + StringTable.GetString(394158);
                }
                if (!(AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Accounting && 
                    AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.AccountingPlus &&
                    AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Finance &&
                    AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Loan) || 
                    AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                {
                    vCmdText += StringTable.GetString(85268) + Amount + StringTable.GetString(395498) + Amount + StringTable.GetString(395784) + Amount + StringTable.GetString(394158);
                }
                // This uses the same edition and prefix test as the debit branch, so both sides of
                // the balance include or skip the term together.
                if ((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS) && prefix == StringTable.GetString(66416))
                {
                    vCmdText += StringTable.GetString(393258) + Amount + StringTable.GetString(394158);
                }
                vCmdText += StringTable.GetString(86902);
            }

            // The built text runs as it is, with no parameters, on the shared Connection.
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(vCmdText, Connection);
            System.Data.OleDb.OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows)
            {
                reader.Read();
                // A database NULL turns into an empty string through ToString, so a NULL total
                // leaves perbalance at 0; any other value goes through double.Parse, which uses
                // the current culture's number format.
                if (reader[StringTable.GetString(86944)].ToString() != "")
                {
                    perbalance = double.Parse(reader[StringTable.GetString(86944)].ToString());
                }
            }
            reader.Close();

            // Credit totals come back with their sign flipped: a credit sum of 250 returns -250,
            // while a debit sum of 250 returns 250.
            if (b)
            {
                return perbalance;
            }
            else
                return perbalance * -1;


        }
        /// <summary>
        /// 根据条件查询
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double SumTransactions(bool isDebit, DateTime? dateFrom, DateTime? dateEnd, bool isKong)
        {
            // Goes through every row in the date range and splits the signed values into a
            // positive total and a non-positive total. It returns the first when isDebit is true
            // and the size of the second otherwise. The base text comes first, then the edition
            // fragments, then the closing text.
            string vCmdText = StringTable.GetString(396058);
            // This fragment needs both an Accounting, AccountingPlus or AS edition and isKong
            // true; the single & evaluates both operands, and since both are plain bools the
            // result matches &&.
            if ((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS) & isKong)
            {
                vCmdText += StringTable.GetString(397242);
            }
            // Loan and AS add this fragment whatever isKong is, so AS with isKong true appends
            // both fragments, in this order.
            if (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                vCmdText += StringTable.GetString(398758);
            }
            vCmdText += StringTable.GetString(400566);
            // GetDateCmd receives the finished text, the date column string and both bounds, and
            // returns the command that is executed; what a null bound does is decided inside that
            // helper.
            System.Data.OleDb.OleDbCommand cmd = ValdaLor.Code.Utils.GetDateCmd(vCmdText, StringTable.GetString(400832), dateFrom, dateEnd);
            System.Data.OleDb.OleDbDataReader reader = cmd.ExecuteReader();
            double outDebit = 0;
            double inCredit = 0;
            // Every row is visited here, unlike the single-row reads elsewhere in this class.
            while (reader.Read())
            {
                double perbalance = 0;
                if (reader[StringTable.GetString(119662)].ToString() != "")
                {
                    perbalance = double.Parse(reader[StringTable.GetString(119662)].ToString());
                }
                // Zero and empty values go to the else branch, where adding 0 changes nothing. For
                // example, rows 100, -40, 0 and -10 give outDebit 100 and inCredit -50.
                if (perbalance > 0)
                {
                    outDebit = outDebit + perbalance;
                }
                else
                {
                    inCredit = inCredit + perbalance;
                }
            }
            reader.Close();
            // Negating makes the credit total a positive amount, so -50 becomes 50 and both
            // possible results are non-negative.
            inCredit *= -1;
            if (isDebit)
            {
                return outDebit;
            }
            else
                return inCredit;
        }

        /// <summary>
        /// Returns one total for the date range: it builds the command through GetDateCmd with its
        /// own query and date column string, reads the first row's value under the same column name
        /// SumTransactions uses, and gives 0 when there are no rows or the value is empty. The
        /// GetPeriod methods below repeat these steps and differ only in their two string-table
        /// keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetPeriodAmount(DateTime? dateFrom, DateTime? dateEnd)
        {
            string vCmdText = StringTable.GetString(400866);
            double d = 0;

            System.Data.OleDb.OleDbCommand cmd = ValdaLor.Code.Utils.GetDateCmd(vCmdText, StringTable.GetString(400982), dateFrom, dateEnd);
            System.Data.OleDb.OleDbDataReader reader = cmd.ExecuteReader();
            // Only the first row is read; any further rows are ignored.
            if (reader.HasRows)
            {
                reader.Read();
                if (reader[StringTable.GetString(119662)].ToString() != "")
                {
                    d = double.Parse(reader[StringTable.GetString(119662)].ToString());
                }
            }
            reader.Close();
            return d;
        }

        /// <summary>
        /// This follows the same single-value pattern as GetPeriodAmount, with its own query key
        /// and date column key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetPeriodTotal(DateTime? dateFrom, DateTime? dateEnd)
        {
            string vCmdText = StringTable.GetString(401002);
            double d = 0;

            System.Data.OleDb.OleDbCommand cmd = ValdaLor.Code.Utils.GetDateCmd(vCmdText, StringTable.GetString(401130), dateFrom, dateEnd);
            System.Data.OleDb.OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows)
            {
                reader.Read();
                if (reader[StringTable.GetString(119662)].ToString() != "")
                {
                    d = double.Parse(reader[StringTable.GetString(119662)].ToString());
                }
            }
            reader.Close();
            return d;
        }

        /// <summary>
        /// This is the same single-value read with a different pair of keys; an empty or missing
        /// row again returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetPeriodValue(DateTime? dateFrom, DateTime? dateEnd)
        {
            string vCmdText = StringTable.GetString(401156);
            double d = 0;

            System.Data.OleDb.OleDbCommand cmd = ValdaLor.Code.Utils.GetDateCmd(vCmdText, StringTable.GetString(401272), dateFrom, dateEnd);
            System.Data.OleDb.OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows)
            {
                reader.Read();
                if (reader[StringTable.GetString(119662)].ToString() != "")
                {
                    d = double.Parse(reader[StringTable.GetString(119662)].ToString());
                }
            }
            reader.Close();
            return d;
        }

        /// <summary>
        /// This is the same single-value read with its own query and date column keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetPeriodNet(DateTime? dateFrom, DateTime? dateEnd)
        {
            string vCmdText = StringTable.GetString(401292);
            double d = 0;
            System.Data.OleDb.OleDbCommand cmd = ValdaLor.Code.Utils.GetDateCmd(vCmdText, StringTable.GetString(401416), dateFrom, dateEnd);
            System.Data.OleDb.OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows)
            {
                reader.Read();
                if (reader[StringTable.GetString(119662)].ToString() != "")
                {
                    d = double.Parse(reader[StringTable.GetString(119662)].ToString());
                }
            }
            reader.Close();
            return d;
        }

        /// <summary>
        /// This is the same single-value read with its own query and date column keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetPeriodSubtotal(DateTime? dateFrom, DateTime? dateEnd)
        {
            string vCmdText = StringTable.GetString(401440);
            double d = 0;
            System.Data.OleDb.OleDbCommand cmd = ValdaLor.Code.Utils.GetDateCmd(vCmdText, StringTable.GetString(401646), dateFrom, dateEnd);
            System.Data.OleDb.OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows)
            {
                reader.Read();
                if (reader[StringTable.GetString(119662)].ToString() != "")
                {
                    d = double.Parse(reader[StringTable.GetString(119662)].ToString());
                }
            }
            reader.Close();
            return d;
        }

        /// <summary>
        /// This is the same single-value read with its own query and date column keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetPeriodReserve(DateTime? dateFrom, DateTime? dateEnd)
        {
            string vCmdText = StringTable.GetString(401670);
            double d = 0;
            System.Data.OleDb.OleDbCommand cmd = ValdaLor.Code.Utils.GetDateCmd(vCmdText, StringTable.GetString(402034), dateFrom, dateEnd);
            System.Data.OleDb.OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows)
            {
                reader.Read();
                if (reader[StringTable.GetString(119662)].ToString() != "")
                {
                    d = double.Parse(reader[StringTable.GetString(119662)].ToString());
                }
            }
            reader.Close();
            return d;
        }

        /// <summary>
        /// This is the same single-value read; its date column key is shared with GetPeriodOffset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetPeriodAdjustment(DateTime? dateFrom, DateTime? dateEnd)
        {
            string vCmdText = StringTable.GetString(402066);
            double d = 0;

            System.Data.OleDb.OleDbCommand cmd = ValdaLor.Code.Utils.GetDateCmd(vCmdText, StringTable.GetString(402236), dateFrom, dateEnd);
            System.Data.OleDb.OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows)
            {
                reader.Read();
                if (reader[StringTable.GetString(119662)].ToString() != "")
                {
                    d = double.Parse(reader[StringTable.GetString(119662)].ToString());
                }
            }
            reader.Close();
            return d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetPeriodOffset(DateTime? dateFrom, DateTime? dateEnd)
        {
            string vCmdText = StringTable.GetString(402258);
            double d = 0;

            // This passes the same date column string as GetPeriodAdjustment, so the two filter on
            // one column and differ only in their query text.
            System.Data.OleDb.OleDbCommand cmd = ValdaLor.Code.Utils.GetDateCmd(vCmdText, StringTable.GetString(402236), dateFrom, dateEnd);
            System.Data.OleDb.OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows)
            {
                reader.Read();
                if (reader[StringTable.GetString(119662)].ToString() != "")
                {
                    d = double.Parse(reader[StringTable.GetString(119662)].ToString());
                }
            }
            reader.Close();
            return d;
        }

        /// <summary>
        /// Returns a single value with no date filter: the query runs directly on Connection, and
        /// the first row's value, or 0, is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetSingleAmount()
        {
            string vCmdText = StringTable.GetString(121254);
            double d = 0;

            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(vCmdText, Connection);
            System.Data.OleDb.OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows)
            {
                reader.Read();
                if (reader[StringTable.GetString(119662)].ToString() != "")
                {
                    d = double.Parse(reader[StringTable.GetString(119662)].ToString());
                }
            }
            reader.Close();

            return d;
        }

        /// <summary>
        /// Runs a fixed series of update commands in order, each binding vDate to the one parameter
        /// name from the string table; which commands run depends on the edition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RunDateUpdates(DateTime vDate)
        {
            string vCmdText = StringTable.GetString(121430);
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(vCmdText, Connection);
            // OleDb binds parameters by position, so each command's single placeholder receives
            // vDate whatever name is passed here.
            cmd.Parameters.AddWithValue(StringTable.GetString(82800), vDate);
            cmd.ExecuteNonQuery();

            // Each new OleDbCommand replaces the previous one in cmd, and the commands run
            // strictly one after another.
            vCmdText = StringTable.GetString(121518);
            cmd = new System.Data.OleDb.OleDbCommand(vCmdText, Connection);
            cmd.Parameters.AddWithValue(StringTable.GetString(82800), vDate);
            cmd.ExecuteNonQuery();

            // The first two commands always run. This one runs for every edition except Coin, the
            // next five for every edition except Bourse and Coin, and the last one only for AS. AS
            // therefore runs nine commands, Bourse three and Coin two.
            if (AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Coin)
            {
                vCmdText = StringTable.GetString(121622);
                cmd = new System.Data.OleDb.OleDbCommand(vCmdText, Connection);
                cmd.Parameters.AddWithValue(StringTable.GetString(82800), vDate);
                cmd.ExecuteNonQuery();
            }

            // These five run as a block: an edition gets all of them or none.
            if (AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Bourse&&AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Coin)
            {
                vCmdText = StringTable.GetString(121722);
                cmd = new System.Data.OleDb.OleDbCommand(vCmdText, Connection);
                cmd.Parameters.AddWithValue(StringTable.GetString(82800), vDate);
                cmd.ExecuteNonQuery();

                vCmdText = StringTable.GetString(121814);
                cmd = new System.Data.OleDb.OleDbCommand(vCmdText, Connection);
                cmd.Parameters.AddWithValue(StringTable.GetString(82800), vDate);
                cmd.ExecuteNonQuery();

                vCmdText = StringTable.GetString(121918);
                cmd = new System.Data.OleDb.OleDbCommand(vCmdText, Connection);
                cmd.Parameters.AddWithValue(StringTable.GetString(82800), vDate);
                cmd.ExecuteNonQuery();

                vCmdText = StringTable.GetString(122010);
                cmd = new System.Data.OleDb.OleDbCommand(vCmdText, Connection);
                cmd.Parameters.AddWithValue(StringTable.GetString(82800), vDate);
                cmd.ExecuteNonQuery();

                vCmdText = StringTable.GetString(122118);
                cmd = new System.Data.OleDb.OleDbCommand(vCmdText, Connection);
                cmd.Parameters.AddWithValue(StringTable.GetString(82800), vDate);
                cmd.ExecuteNonQuery();
            }

            // Only AS runs this final command, after all the shared ones.
            if (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                vCmdText = StringTable.GetString(122218);
                cmd = new System.Data.OleDb.OleDbCommand(vCmdText, Connection);
                cmd.Parameters.AddWithValue(StringTable.GetString(82800), vDate);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
