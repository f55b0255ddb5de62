/*
 * Declares part of a report builder with an empty constructor and a private nested row type of
 * public fields for one row's text attributes and numeric figures.
 */
using System;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Timers;
using System.IO.Compression;
using System.Windows.Forms;
namespace Reporting
{
internal partial class ReportBuilder
{
public ReportBuilder()
{
}

/// <summary>
/// Plain mutable holder with no logic, so Profit, Total and Average are not derived from other
/// fields here; unassigned numbers stay zero and strings stay null.
/// </summary>
private class ReportRow
{
public Int32 Id;
public String Name;
public String Region;
public String Category;
public String Code;
public String Label;
public String Status;
public String Description;
public Double Revenue;
public Double Cost;
public Double Profit;
public Double Tax;
public Double Discount;
public Double Quantity;
public Double Price;
public Double Total;
public Double Average;
public Double Peak;
public Double Baseline;
public String Comment;
public String Owner;
}
}
}
