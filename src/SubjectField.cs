/// <summary>
/// Subject entry built on DBField that can set SubID and SubName at construction, starts its five
/// text fields as empty strings, and returns SubName from ToString.
/// </summary>
class SubjectField : ValdaLor.Code.DBField
{
    public string Label;
    public string Caption;
    public string Tag;
    public string Note;
    public string Comment;
    public SubjectField()
    {
        Label = "";
        Caption = "";
        Tag = "";
        Note = "";
        Comment = "";
    }
    public SubjectField(int subId, string subName)
    {
        Label = "";
        Caption = "";
        Tag = "";
        Note = "";
        Comment = "";
        SubID = subId;
        SubName = subName;
    }
    public override string ToString()
    {
        return SubName;
    }
}
