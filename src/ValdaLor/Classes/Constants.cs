namespace ValdaLor.Classes
{
    public class Constants
    {
        // The programs that share the forms; this one is Bourse.
        public enum Softwares { AS, Accounting, AccountingPlus, Bourse, Check, Coin, Factor, Finance, Inventory, Loan, Order, Salary, SalaryPlus }
    }
}
