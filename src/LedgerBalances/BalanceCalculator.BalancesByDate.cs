/*
 * Computes numeric totals for a numbered item by assembling OleDb SQL text from string-table
 * fragments and reading a single value from the shared Connection. The item index and an optional
 * prefix switch are folded into every identifier in the query text, and the current software kind
 * in AppContext decides which clauses are appended. GetNetMovement combines two QueryNetAmount
 * calls, or ComputeBalance and one QueryNetAmount call, into the difference between two points.
 * Each query method opens its own command and reader, reads at most one row, and closes the reader
 * before returning.
 */
using System;
using System.Data.OleDb;
using System.Runtime.CompilerServices;

using AppData;
using AppState;
using StringResources;

using Softwares = ValdaLor.Classes.Constants.Softwares;



namespace LedgerBalances

{
    internal partial class BalanceCalculator : ConnectionHolder
    {
        /// <summary>
        /// Returns a single number read from the first row of a query whose extra clauses and date
        /// parameter are added only when iDate is given. It returns 0 when there is no row or the
        /// field is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private static double QueryBalanceAsOf(int i, DateTime? iDate)
		{  
			// The default prefix is compared against later to decide whether the Loan/AS clause is
			// appended.
			string prefix;
			prefix = StringTable.GetString(66416) ;

            // An index of -1 selects the alternate prefix and is then treated as index 0. Later
            // checks compare prefix with the default prefix, so the Loan/AS section is left out in
            // this case.
            if (i == -1)
            {	
                prefix = StringTable.GetString(83432);
				i = 0;
            }
			// Each identifier is built from a string-table fragment, the prefix and the index, so
			// index 3 yields fragment + prefix + "3" + suffix. If any concatenation throws, the
			// remaining identifiers keep their empty-string values.
			string AccDebit, AccCredit, VouType, Amount, Discount;
			AccDebit = ""; AccCredit = ""; VouType = ""; Amount = ""; Discount = "";
            try
            {
                AccDebit = StringTable.GetString(83440) + prefix + i.ToString() + StringTable.GetString(83454);
                AccCredit = StringTable.GetString(83468) + prefix + i.ToString() + StringTable.GetString(83454);
                VouType = StringTable.GetString(83490) + prefix + i.ToString() + StringTable.GetString(83454);
                Amount = StringTable.GetString(83512) + prefix + i.ToString() + StringTable.GetString(83454);
                Discount = StringTable.GetString(83532) + prefix + i.ToString();
            }
            catch (Exception)
            {
            }
			
            // Stays 0 unless the reader produces a non-empty value.
            double results = 0;
			string predefined_query;
			
			// The Discount identifier ends the base query text, so the optional clauses below are
			// appended after it.
			predefined_query = StringTable.GetString(83564) + Discount;

			// A null date skips all conditional clauses and the parameter, which leaves only the
			// base text and the closing fragment.
			if (iDate != null)
			{
				predefined_query = predefined_query + StringTable.GetString(83800) 
					+ AccCredit + StringTable.GetString(386456) + VouType + 
					StringTable.GetString(386724);  

                // Because of De Morgan's law, this test is true exactly when the software is
                // Accounting, AccountingPlus, Check or AS. For Finance it is false, so this clause
                // is omitted.
                if (!(
					AppContext.CurrentSoftware != Softwares.Accounting &&
					AppContext.CurrentSoftware != Softwares.AccountingPlus &&
					AppContext.CurrentSoftware != Softwares.Check ) ||
					AppContext.CurrentSoftware == Softwares.AS)
				{
					predefined_query = predefined_query
											+ StringTable.GetString(84392) + Amount + 
											StringTable.GetString(386808) 
								            + Amount 
											+ StringTable.GetString(387214)
						;
				}

                // This test is true for Accounting, AccountingPlus, Finance, Loan or AS. Check is
                // the one of these names that is left out here.
                if (!(
					AppContext.CurrentSoftware != Softwares.Accounting &&
					AppContext.CurrentSoftware != Softwares.AccountingPlus &&
					AppContext.CurrentSoftware != Softwares.Finance &&
					AppContext.CurrentSoftware != Softwares.Loan ) ||
					AppContext.CurrentSoftware == Softwares.AS)
				{
					predefined_query = predefined_query
											+ StringTable.GetString(85268) + Amount + StringTable.GetString(387432) 
								            + Amount + StringTable.GetString(387734) 
								            + Amount + StringTable.GetString(388060)
								            + Amount + StringTable.GetString(388358)
								            + Amount + StringTable.GetString(388666)
								            + Amount + StringTable.GetString(388966)
						;
                }

                // This clause is added only for Loan or AS, and only when the index was not -1,
                // because -1 switches the prefix away from the default.
                if ((
					AppContext.CurrentSoftware == Softwares.Loan ||
					AppContext.CurrentSoftware == Softwares.AS) &&
					prefix == StringTable.GetString(66416))
				{
					predefined_query = predefined_query
											+ StringTable.GetString(389056) + Amount + StringTable.GetString(389376) 
								            + Amount + StringTable.GetString(389800)
						;
                }
			}
			
			// The closing fragment is appended in every case, whether or not a date was supplied.
			predefined_query = predefined_query + StringTable.GetString(86902);
			OleDbCommand Mysearchadm = new OleDbCommand(predefined_query, Connection);
			if (iDate != null)
			{
                // The parameter is added only when the date clauses were appended, so the number
                // of placeholders and parameters stays in step.
                Mysearchadm.Parameters.AddWithValue(StringTable.GetString(86928), iDate.Value);
			}
			OleDbDataReader Myreaderadm = Mysearchadm.ExecuteReader();
			// Only the first row is read, so any further rows are ignored.
			if (Myreaderadm.HasRows == true)
			{
				Myreaderadm.Read();
                // A DBNull field converts to an empty string, and that case keeps the result at 0
                // instead of passing it to double.Parse.
                if (Myreaderadm[StringTable.GetString(86944)].ToString() != "")
				{
                    // double.Parse uses the current culture, so the field text must match its
                    // decimal separator.
                    results = double.Parse(Myreaderadm[StringTable.GetString(86944)].ToString());
				}
			}
			Myreaderadm.Close();

			return results;


		}

		
        /// <summary>
        /// Returns one total with no date filter, built from fixed string-table clauses chosen by
        /// software kind. The index and prefix appear only in the final clause.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetPeriodTotal(int i)
		{  
			string prefix;
			prefix = StringTable.GetString(66416) ;
            
			if (i == -1)
			{
                prefix = StringTable.GetString(83432);
				i = 0;
			}


			double results = 0;
			
			string predefined_query;
			predefined_query = StringTable.GetString(131086);

			// This clause is added for Accounting, AccountingPlus, Check and AS, which is the same
			// set that QueryBalanceAsOf uses for its first conditional clause.
			if (
				AppContext.CurrentSoftware == Softwares.Accounting ||
				AppContext.CurrentSoftware == Softwares.AccountingPlus ||
				AppContext.CurrentSoftware == Softwares.Check ||
				AppContext.CurrentSoftware == Softwares.AS
				)
			{
				predefined_query = predefined_query
										+ StringTable.GetString(131956);
			}
			if (
				AppContext.CurrentSoftware == Softwares.Accounting ||
				AppContext.CurrentSoftware == Softwares.AccountingPlus ||
				AppContext.CurrentSoftware == Softwares.Finance ||
				AppContext.CurrentSoftware == Softwares.Loan ||
				AppContext.CurrentSoftware == Softwares.AS )
			{
				predefined_query = predefined_query
										+ StringTable.GetString(132748);
			}

			// As in the other methods, this clause is skipped when an index of -1 replaced the
			// default prefix.
			if ( (
				AppContext.CurrentSoftware == Softwares.Loan ||
				AppContext.CurrentSoftware == Softwares.AS) &&
				prefix == StringTable.GetString(66416))
			{
				predefined_query = predefined_query
										+ StringTable.GetString(134314);
			}
			// The prefix and index are appended directly to the end of the query text, so index 2
			// with the default prefix ends the text with that prefix followed by "2".
			predefined_query = predefined_query
										+ StringTable.GetString(135276) + prefix+i.ToString();
			
			OleDbCommand Mysearchadm = new OleDbCommand(predefined_query, Connection);
			OleDbDataReader Myreaderadm = Mysearchadm.ExecuteReader();
			if (Myreaderadm.HasRows == true)
			{
				Myreaderadm.Read();
                // This reads a different field name from the one the date-based queries use.
                if (Myreaderadm[StringTable.GetString(105792)].ToString() != "")
				{
                    results = double.Parse(Myreaderadm[StringTable.GetString(105792)].ToString());
				}
			}
			Myreaderadm.Close();

			return results;


		}

        /// <summary>
        /// Returns the difference between the amount up to iDateMax and the amount up to iDateMin.
        /// For example, 500 up to the max and 200 up to the min gives 300.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetNetMovement(int i, 
            DateTime? iDateMin,
            DateTime? iDateMax,
            bool isPositiveValue)
		{  
			if (iDateMax != null)
			{
                // The upper bound is moved forward by one day before it is used as the query date,
                // so a max of day D is queried as D+1.
                iDateMax = (iDateMax as DateTime?).Value.AddDays(1);
			}
			if (iDateMax == null) 
			{	
				// With no upper date, ComputeBalance supplies the upper figure. If iDateMin is
				// also null, QueryNetAmount runs without a date clause.
				return ComputeBalance(i, isPositiveValue) - QueryNetAmount(i, iDateMin, isPositiveValue);
			} 
			else 
			{
				// Both calls share the same index and sign flag, so their results are on the same
				// sign basis before subtracting.
				return QueryNetAmount(i, iDateMax, isPositiveValue) - QueryNetAmount(i, iDateMin, isPositiveValue);
			}
		}



        /// <summary>
        /// Builds one of two query variants depending on isPositiveValue, each with its own base
        /// text and fragments, and then reads a single value the same way QueryBalanceAsOf does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private static double QueryNetAmount(
                                int i, 
                                DateTime? iDate, 
                                bool isPositiveValue)
		{  
			string prefix;
			prefix = StringTable.GetString(66416) ;
            
            if (i == -1)
            {	
                prefix = StringTable.GetString(83432);
				i = 0;
            }
			
			string AccDebit, AccCredit, VouType, Amount, Discount;
            AccDebit = ""; AccCredit = ""; VouType = ""; Amount = ""; Discount = "";
			try
			{
                AccDebit = StringTable.GetString(83440) + prefix + i.ToString() + StringTable.GetString(83454);
                AccCredit = StringTable.GetString(83468) + prefix + i.ToString() + StringTable.GetString(83454);
                VouType = StringTable.GetString(83490) + prefix + i.ToString() + StringTable.GetString(83454);
                Amount = StringTable.GetString(83512) + prefix + i.ToString() + StringTable.GetString(83454);
                Discount = StringTable.GetString(83532) + prefix + i.ToString();
			}
			catch (Exception)
			{
			}
			
			double results = 0;
			string predefined_query;
			
			// The positive variant starts from Discount and filters through VouType when a date is
			// given.
			if (isPositiveValue)
			{
                predefined_query = StringTable.GetString(389896) + Discount;

				if (iDate != null)
				{
					predefined_query = predefined_query + StringTable.GetString(390144)
						+ VouType + StringTable.GetString(390366); 

                    if (!(
						AppContext.CurrentSoftware != Softwares.Accounting &&
						AppContext.CurrentSoftware != Softwares.AccountingPlus &&
						AppContext.CurrentSoftware != Softwares.Check ) ||
						AppContext.CurrentSoftware == Softwares.AS)
					{
						predefined_query = predefined_query
													+ StringTable.GetString(390458) + Amount + 
													StringTable.GetString(390694)
								;
					}

                    if (!(
						AppContext.CurrentSoftware != Softwares.Accounting &&
						AppContext.CurrentSoftware != Softwares.AccountingPlus &&
						AppContext.CurrentSoftware != Softwares.Finance &&
						AppContext.CurrentSoftware != Softwares.Loan ) ||
						AppContext.CurrentSoftware == Softwares.AS)
					{
						predefined_query = predefined_query
													+ StringTable.GetString(390920) + Amount + StringTable.GetString(391188) 
														+ Amount + StringTable.GetString(391490)
														+ Amount + StringTable.GetString(391794)
								;
					}

                    if ((
						AppContext.CurrentSoftware == Softwares.Loan ||
						AppContext.CurrentSoftware == Softwares.AS) &&
						prefix == StringTable.GetString(66416))
					{
						predefined_query = predefined_query
													+ StringTable.GetString(389056) + Amount + StringTable.GetString(391890)
								;
					}
				}
				predefined_query = predefined_query + StringTable.GetString(86902);
			}
			else
			{
                // The negative variant has no Discount identifier in its base text and filters
                // through AccCredit instead.
                predefined_query = StringTable.GetString(391992);
				
				if (iDate != null)
				{
					predefined_query = predefined_query + StringTable.GetString(392202) 
						+ AccCredit + StringTable.GetString(392440);

                    if (!(
						AppContext.CurrentSoftware != Softwares.Accounting &&
						AppContext.CurrentSoftware != Softwares.AccountingPlus &&
						AppContext.CurrentSoftware != Softwares.Check ) ||
						AppContext.CurrentSoftware == Softwares.AS)
					{
						predefined_query = predefined_query
													+ StringTable.GetString(84392) + Amount + StringTable.GetString(390694)
								;
					}

                    if (!(
						AppContext.CurrentSoftware != Softwares.Accounting &&
						AppContext.CurrentSoftware != Softwares.AccountingPlus &&
						AppContext.CurrentSoftware != Softwares.Finance &&
						AppContext.CurrentSoftware != Softwares.Loan ) ||
						AppContext.CurrentSoftware == Softwares.AS)
					{
						predefined_query = predefined_query
													+ StringTable.GetString(85268) + Amount + StringTable.GetString(392534) 
														+ Amount + StringTable.GetString(392852)
														+ Amount + StringTable.GetString(393166)
								;
					}
                     

                    if ((
						AppContext.CurrentSoftware == Softwares.Loan ||
						AppContext.CurrentSoftware == Softwares.AS) &&
						prefix == StringTable.GetString(66416))
					{
						predefined_query = predefined_query
													+ StringTable.GetString(393258) + Amount + StringTable.GetString(393636)
								;
					}
				}
				predefined_query = predefined_query + StringTable.GetString(86902);
			}
			
			OleDbCommand Mysearchadm = new OleDbCommand(predefined_query, Connection);
			if (iDate != null)
			{
                Mysearchadm.Parameters.AddWithValue(StringTable.GetString(86928), iDate.Value);
			}
			OleDbDataReader Myreaderadm = Mysearchadm.ExecuteReader();
			if (Myreaderadm.HasRows == true)
			{
				Myreaderadm.Read();
                if (Myreaderadm[StringTable.GetString(86944)].ToString() != "")
				{
                    results = double.Parse(Myreaderadm[StringTable.GetString(86944)].ToString());
				}
			}
			Myreaderadm.Close();
			if (isPositiveValue)
			{
                return results;
			}
			// The negative variant's value is sign-flipped, so a stored 150 is returned as -150.
			return -1 * results;
		}
	}
}
