namespace ValdaLor.Code
{
    /// <summary>
    /// A row's id and name, the base of the records that list and combo controls show.
    /// </summary>
    public class DBField
    {
        public int SubID;
        public string SubName;
    }
}
