namespace ValdaLor.Code
{
    // The kinds of document.
    public enum DocTypes { BackFactor, BuyCheck, BuyFactor, Cost, Creditor, Dealing, Debtor, Fund, Harvest, Income, Loan, LoanDetail, Pay, Received, ReturnFactor, Salary, SellCheck, SellFactor, Transfer, Wage }
}
