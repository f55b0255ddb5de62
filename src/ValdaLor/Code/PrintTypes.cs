namespace ValdaLor.Code
{
    // The paper a document is printed on.
    public enum PrintTypes { A4, A5, Thermal }
}
