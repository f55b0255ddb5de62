/*
 * Builds text through AppendSql and runs balance queries, as static members of a partial class
 * based on AppData.ConnectionHolder. The Write methods each fetch strings from StringTable by
 * numeric key and pass them to AppendSql in a fixed order. Which keys they add depends on
 * AppState.AppContext.CurrentSoftware, so the same call gives different output for each software.
 * The query methods join StringTable fragments with integer arguments into one command and run it
 * through OleDbCommand on the shared ConnectionHolder.Connection. They read only the first row,
 * close the reader and the connection, and GetPeriodBalance combines GetPeriodTotal and
 * QueryBalanceAsOf according to which dates are given.
 */
using StringResources;
using System;
using System.Data;
using System.Data.OleDb;

namespace LedgerBalances {
    internal partial class BalanceCalculator :  AppData.ConnectionHolder {
        
        /// <summary>
        /// Appends fourteen StringTable strings in rising key order with no branching, so the
        /// output does not depend on the current software. Inserting a string means adding a call
        /// at the matching place in the sequence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteIntroLines() {
            string sQL = StringTable.GetString(385452);
            AppendSql(sQL);
            sQL = StringTable.GetString(385498);
            AppendSql(sQL);
            sQL = StringTable.GetString(385556);
            AppendSql(sQL);
            sQL = StringTable.GetString(385600);
            AppendSql(sQL);
            sQL = StringTable.GetString(385656);
            AppendSql(sQL);
            sQL = StringTable.GetString(385706);
            AppendSql(sQL);
            sQL = StringTable.GetString(385768);
            AppendSql(sQL);
            sQL = StringTable.GetString(385816);
            AppendSql(sQL);
            sQL = StringTable.GetString(385876);
            AppendSql(sQL);
            sQL = StringTable.GetString(385926);
            AppendSql(sQL);
            sQL = StringTable.GetString(385988);
            AppendSql(sQL);
            sQL = StringTable.GetString(386038);
            AppendSql(sQL);
            sQL = StringTable.GetString(386100);
            AppendSql(sQL);
            sQL = StringTable.GetString(386158);
            AppendSql(sQL);
        }
        
        /// <summary>
        /// Appends two strings with no branching; unlike the section writers, the result is the
        /// same for every software.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteFooter() {
            string sQL = StringTable.GetString(386228);
            AppendSql(sQL);
            sQL = StringTable.GetString(386274);
            AppendSql(sQL);
        }
        
        /// <summary>
        /// Like WriteFooter, appends two fixed strings in order, whatever the current software is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteNotes() {
            string sQL = StringTable.GetString(386332);
            AppendSql(sQL);
            sQL = StringTable.GetString(386388);
            AppendSql(sQL);
        }
        
        /// <summary>
        /// Always appends two strings, then up to seven more depending on the software. Traced
        /// counts: Coin gets 2, Bourse gets 3 (it adds 120924), AS gets all 9, and any other
        /// software gets 8, because the AS-only key 121210 is skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteAccountSection() {
            string sQL = StringTable.GetString(120832);
            AppendSql(sQL);
            sQL = StringTable.GetString(120874);
            AppendSql(sQL);
            if ((AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Coin)) {
                sQL = StringTable.GetString(120924);
                AppendSql(sQL);
            }
            // These five keys are added only when the software is neither Bourse nor Coin. The
            // check above also excludes Coin, so Coin never gets any of the optional keys.
            if (((AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Bourse) 
                        && (AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Coin))) {
                sQL = StringTable.GetString(120972);
                AppendSql(sQL);
                sQL = StringTable.GetString(121016);
                AppendSql(sQL);
                sQL = StringTable.GetString(121066);
                AppendSql(sQL);
                sQL = StringTable.GetString(121110);
                AppendSql(sQL);
                sQL = StringTable.GetString(121162);
                AppendSql(sQL);
            }
            if ((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS)) {
                sQL = StringTable.GetString(121210);
                AppendSql(sQL);
            }
        }
        
        /// <summary>
        /// Appends 81788 first. For Finance, Loan and Coin that is the only string; every other
        /// software gets 81840 and 81892 after it, three strings in all.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteLoanSection() {
            string sQL = StringTable.GetString(81788);
            AppendSql(sQL);
            if (((AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Finance) 
                        && ((AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Loan) 
                        && (AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Coin)))) {
                sQL = StringTable.GetString(81840);
                AppendSql(sQL);
                sQL = StringTable.GetString(81892);
                AppendSql(sQL);
            }
        }
        
        /// <summary>
        /// Three mutually exclusive paths choose the strings. Bourse and Coin share a three-string
        /// path where only the first key differs, and Order gets four strings. Every other software
        /// gets four, plus three more for Inventory, AccountingPlus and AS, giving seven.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteOrderSection() {
            if (((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Bourse) 
                        || (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Coin))) {
                string sQL = StringTable.GetString(98092);
                // Overwrites the first key before it is appended, so Coin never emits 98092.
                if ((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Coin)) {
                    sQL = StringTable.GetString(98190);
                }
                AppendSql(sQL);
                sQL = StringTable.GetString(98290);
                AppendSql(sQL);
                sQL = StringTable.GetString(98398);
                AppendSql(sQL);
            }
            else {
                if ((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Order)) {
                    string sQL = StringTable.GetString(98514);
                    AppendSql(sQL);
                    sQL = StringTable.GetString(98604);
                    AppendSql(sQL);
                    sQL = StringTable.GetString(98714);
                    AppendSql(sQL);
                    sQL = StringTable.GetString(98846);
                    AppendSql(sQL);
                }
                else {
                    string sQL = StringTable.GetString(98928);
                    AppendSql(sQL);
                    sQL = StringTable.GetString(98978);
                    AppendSql(sQL);
                    sQL = StringTable.GetString(99080);
                    AppendSql(sQL);
                    // Key 98604 is also the second string of the Order path, so a change to that
                    // entry shows up in both branches.
                    sQL = StringTable.GetString(98604);
                    AppendSql(sQL);
                    if (((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Inventory) 
                                || ((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus) 
                                || (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS)))) {
                        sQL = StringTable.GetString(99218);
                        AppendSql(sQL);
                        sQL = StringTable.GetString(99278);
                        AppendSql(sQL);
                        sQL = StringTable.GetString(99328);
                        AppendSql(sQL);
                    }
                }
            }
        }
        
        /// <summary>
        /// Bourse and Coin take the first branch: Bourse appends 81996 then 82074, and Coin appends
        /// only 81996. Other software appends 82176 and 82220, and every one except Check also
        /// appends 82598 and 82074, so Check gets two strings and the rest get four.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteBourseSection() {
            if (((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Bourse) 
                        || (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Coin))) {
                string sQL = StringTable.GetString(81996);
                AppendSql(sQL);
                if ((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Bourse)) {
                    sQL = StringTable.GetString(82074);
                    AppendSql(sQL);
                }
            }
            else {
                string sQL = StringTable.GetString(82176);
                AppendSql(sQL);
                sQL = StringTable.GetString(82220);
                AppendSql(sQL);
                if ((AppState.AppContext.CurrentSoftware != ValdaLor.Classes.Constants.Softwares.Check)) {
                    sQL = StringTable.GetString(82598);
                    AppendSql(sQL);
                    // This is the same key as the Bourse-only string above, appended here last,
                    // after 82598.
                    sQL = StringTable.GetString(82074);
                    AppendSql(sQL);
                }
            }
        }
        
        /// <summary>
        /// Always appends 99390; Inventory, AccountingPlus and AS also get 99468 and 99550, three
        /// strings in all.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteInventorySection() {
            string sQL = StringTable.GetString(99390);
            AppendSql(sQL);
            if (((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Inventory) 
                        || ((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus) 
                        || (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS)))) {
                sQL = StringTable.GetString(99468);
                AppendSql(sQL);
                sQL = StringTable.GetString(99550);
                AppendSql(sQL);
            }
        }
        
        /// <summary>
        /// Appends strings directly, without a local, in a fixed order: two leading strings, one
        /// chosen by whether the software is AS, up to three optional ones, then four trailing
        /// strings. Traced: AS passes every test and gets 10 strings, Order gets 8 (it adds 80336
        /// and 80488), and Coin gets 7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteModuleLinks() {
            AppendSql(StringTable.GetString(80062));
            AppendSql(StringTable.GetString(80148));
            if ((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS)) {
                AppendSql(StringTable.GetString(80230));
            }
            else {
                AppendSql(StringTable.GetString(80336));
            }
            if (((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Accounting) 
                        || ((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus) 
                        || (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS)))) {
                AppendSql(StringTable.GetString(80442));
            }
            // Factor and Order reach this key without the accounting-only key 80442 above, while
            // Accounting, AccountingPlus and AS get both.
            if ((((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Factor) 
                        || ((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Accounting) 
                        || ((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus) 
                        || (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Order)))) 
                        || (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS))) {
                AppendSql(StringTable.GetString(80488));
            }
            if (((AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.Loan) 
                        || (AppState.AppContext.CurrentSoftware == ValdaLor.Classes.Constants.Softwares.AS))) {
                AppendSql(StringTable.GetString(80530));
            }
            AppendSql(StringTable.GetString(80574));
            AppendSql(StringTable.GetString(80618));
            AppendSql(StringTable.GetString(80670));
            AppendSql(StringTable.GetString(80718));
        }
        
        /// <summary>
        /// Runs one query for pi and reports whether DebitTotal minus CreditTotal is strictly below
        /// amount. Example: totals of 1200 and 1000 give 200, so an amount of 250 returns true and
        /// an amount of 200 returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsDifferenceBelowLimit(int pi, int zo, double amount) {
            string si = "";
            string soo = "";
            string si1 = "";
            // When zo is 0, the three suffixes stay empty and add nothing. Otherwise each one is
            // its StringTable prefix followed by zo; for example, zo 3 gives the prefix then "3".
            // In the command, soo and si1 each appear once and si appears seven times.
            if ((zo != 0)) {
                si = (StringTable.GetString(99664) + zo.ToString());
                soo = (StringTable.GetString(99702) + zo.ToString());
                si1 = (StringTable.GetString(99742) + zo.ToString());
            }
            ValdaLor.Code.Utils.OpenConnection();
            // pi is appended last, after the final fragment, so the command ends with its decimal
            // text.
            string SQL = (StringTable.GetString(99782) + si
                        + StringTable.GetString(100786) + si
                        + StringTable.GetString(101204) + si
                        + StringTable.GetString(101560) + si
                        + StringTable.GetString(101908) + si
                        + StringTable.GetString(102268) + soo
                        + StringTable.GetString(102818) + si1
                        + StringTable.GetString(103354) + si
                        + StringTable.GetString(103698) + si
                        + StringTable.GetString(104068) + pi.ToString());
            OleDbCommand AOD = new OleDbCommand(SQL, AppData.ConnectionHolder.Connection);
            OleDbDataReader TA = AOD.ExecuteReader();
            // When the reader has no row, DebitTotal and CreditTotal stay 0, so the comparison
            // never uses the totals of a previous call.
            DebitTotal = 0;
            CreditTotal = 0;
            try {
                if (TA.HasRows) {
                    TA.Read();
                    // double.Parse throws on an empty or non-numeric value. The reader and
                    // connection are still closed below.
                    DebitTotal = double.Parse(TA[StringTable.GetString(104310)].ToString());
                    CreditTotal = double.Parse(TA[StringTable.GetString(104322)].ToString());
                }
            }
            finally {
                // The reader is closed before the shared connection, and both are closed before
                // the method returns or throws. Every call opens the connection again through
                // OpenConnection.
                TA.Close();
                AppData.ConnectionHolder.Connection.Close();
            }
            // When the query returns no row, both totals are 0. The result is then true for any
            // positive amount and false for zero or a negative amount.
            if (((DebitTotal - CreditTotal) 
                        < amount)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Returns 0 when the query gives no row or its field is empty text. Otherwise it parses
        /// the value from the first row with double.Parse, which reads it using the current
        /// culture. Only the first row is read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double QueryAmount(int pi) {
            ValdaLor.Code.Utils.OpenConnection();
            double result = 0;
            string SQL = (StringTable.GetString(104340) + pi.ToString());
            OleDbCommand AOD = new OleDbCommand(SQL, AppData.ConnectionHolder.Connection);
            OleDbDataReader TA = AOD.ExecuteReader();
            if (TA.HasRows) {
                TA.Read();
                // The empty check keeps double.Parse from throwing on a field that converts to
                // empty text, such as a database null read through ToString.
                if ((TA[StringTable.GetString(105792)].ToString() != "")) {
                    result = double.Parse(TA[StringTable.GetString(105792)].ToString());
                }
            }
            // The reader is closed before the shared connection. The connection is closed on
            // return so that the next query method can open it again.
            TA.Close();
            AppData.ConnectionHolder.Connection.Close();
            return result;
        }

        #region 计算余额
        /// <summary>
        /// Picks a formula from which bounds are given. dt2 gets one extra day before any check, so
        /// the upper bound passed to QueryBalanceAsOf is the day after the given end, while dt is
        /// passed unchanged. If QueryBalanceAsOf returns 500 for the shifted end and 200 for dt,
        /// the result is 300; with only dt given, it is GetPeriodTotal minus 200.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetPeriodBalance(int pi, System.Nullable<System.DateTime> dt, System.Nullable<System.DateTime> dt2) {
            if (dt2.HasValue) {
                dt2 = new System.Nullable<System.DateTime>(dt2.Value.AddDays(1));
            }
            // When both dates are null, GetPeriodTotal is used alone; the next branch handles the
            // case where only an end is given.
            if ((!dt.HasValue && !dt2.HasValue)) {
                return GetPeriodTotal(pi);
            }
            else if ((!dt.HasValue && dt2.HasValue)) {
                return QueryBalanceAsOf(pi, dt2);
            }
            else if (!dt2.HasValue) {
                return (GetPeriodTotal(pi) - QueryBalanceAsOf(pi, dt));
            }
            else {
                // Both bounds are given: the result is the value at the shifted end minus the
                // value at dt.
                return (QueryBalanceAsOf(pi, dt2) - QueryBalanceAsOf(pi, dt));
            }
        }
        #endregion
    }
}
