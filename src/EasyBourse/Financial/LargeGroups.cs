namespace EasyBourse.Financial
{
    // The groups of the accounts (fs_CAccounts.fs_Account) that money is received into.
    internal static class LargeGroups
    {
        public const int Cash = 1;
        public const int Bank = 2;
    }
}
