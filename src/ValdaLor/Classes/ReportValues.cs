namespace ValdaLor.Classes
{
    /// <summary>
    /// The accounts of a voucher, known by their codes alone. The first digit of a code is its
    /// group in the common chart of accounts: 1 current assets, 2 non-current assets, 3 current
    /// liabilities, 4 non-current liabilities, 5 equity, 6 income, 7 cost of sales, 8 expenses,
    /// 9 memorandum accounts.
    /// </summary>
    public static class ReportValues
    {
        private static string[] groups = { "", "دارایی‌های جاری", "دارایی‌های غیرجاری", "بدهی‌های جاری", "بدهی‌های غیرجاری", "حقوق صاحبان سهام", "درآمدها", "بهای تمام شده", "هزینه‌ها", "حساب‌های انتظامی" };

        // Assets, cost of sales and expenses are debtor accounts: their balance is a debit.
        public static bool IsDebtor(int subAccountCode)
        {
            char group = subAccountCode.ToString()[0];
            return group == '1' || group == '2' || group == '7' || group == '8';
        }

        // A sub-account's title: the name of its account's group and the two codes, as
        // "هزینه‌ها 801-80112".
        public static string GetSubAccountTitle(int subAccountCode, int accountCode)
        {
            return groups[accountCode.ToString()[0] - '0'] + " " + accountCode + "-" + subAccountCode;
        }
    }
}
