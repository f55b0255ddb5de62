/*
 * Shows a progress dialog and, on load, starts a worker thread that reads every InsCode from the
 * Symbols table, loads a price page for each code in a hidden WebBrowser, and parses the response
 * into Symbols objects. It then writes those prices back to Symbols and stamps the current Unix
 * time into Field1 of the Custom row with ID 1. The worker and the UI thread share the volatile
 * documentLoaded and stopRequested flags and the prices list. All control updates from the worker
 * go through ControlHelper or Invoke.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;
using AppData;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.Properties;
using FormHelpers;

namespace EasyBourse.Factor {
  public partial class PriceUpdatingForm : LocalForm {


    /// <summary>
    /// Lets AddPriceInfo re-invoke itself on the UI thread when it is called from the worker.
    /// </summary>
    private delegate void ParsePriceDelegate(WebBrowser ctrl, string insCode);
    WebBrowser browser = new WebBrowser();
    /// <summary>
    /// Set on the UI thread by DocumentCompleted; the worker clears it before each navigation and
    /// spins until it turns true.
    /// </summary>
    private volatile bool documentLoaded = false;
    private List<Symbols> prices = new List<Symbols>();
    /// <summary>
    /// Set by the Stop button; the worker checks it between codes and while waiting for a page.
    /// </summary>
    private volatile bool stopRequested = false;

    public PriceUpdatingForm() {
      InitializeComponent();
    }

    private void PriceUpdatingForm_Load(object sender, EventArgs e) {

      browser.DocumentCompleted +=browser_DocumentCompleted;
      progressBarMain.Value = 0;
      // Fetching runs off the UI thread so the message loop stays free to raise DocumentCompleted
      // and handle Stop clicks.
      var th = new Thread(UpdatePrices);
      th.Start();
    }

    private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
      documentLoaded = true;
    }

    private void btnStop_Click(object sender, EventArgs e) {
      stopRequested = true;
    }

    /// <summary>
    /// Runs on the UI thread so the browser is read there. It keeps only the text before the first
    /// '@' and reads comma fields by index: 2 time, 3 last, 4 first, 5 yesterday, 6 max, 7 min, 8
    /// to 10 trade counts. A row with fewer than 11 fields or a non-numeric field throws, and
    /// Invoke passes that back to the worker's catch.
    /// </summary>
    private void AddPriceInfo(WebBrowser ctrl, string insCode) {
      if (InvokeRequired) {
        ParsePriceDelegate sc = AddPriceInfo;
        Invoke(sc, ctrl, insCode);
        return;
      }

      var row = ctrl.DocumentText.Split('@')[0];
      var fields = row.Split(',');
      var pi = new Symbols();
      pi.ProductInsCode = insCode;
      pi.ProductPrice = double.Parse(fields[3]);
      pi.ProductPriceTime = double.Parse(fields[2]);
      pi.ProductPriceYesterday = double.Parse(fields[5]);
      pi.ProductPriceFirst = double.Parse(fields[4]);
      pi.ProductPriceMin = double.Parse(fields[7]);
      pi.ProductPriceMax = double.Parse(fields[6]);
      pi.ProductTradesNumber = double.Parse(fields[8]);
      pi.ProductTradesVolume = double.Parse(fields[9]);
      pi.ProductTradesValue = double.Parse(fields[10]);
      prices.Add(pi);
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void UpdatePrices() {
      var insCodes = new List<string>();
      Utils.OpenConnection();
      var cmdText = "Select * from Symbols";
      var cmd = new OleDbCommand(cmdText, ConnectionHolder.Connection);
      var dr = cmd.ExecuteReader();
      while (dr.Read()) {
        insCodes.Add(dr["InsCode"].ToString());
      }
      dr.Close();
      ConnectionHolder.Connection.Close();
      ControlHelper.SetEnabled(btnStop, true);
      // Three steps per code: two while fetching and one while saving. With 10 codes, the maximum
      // is 30; if all succeed, 20 steps happen during fetching and 10 during saving.
      ControlHelper.SetMaximum(progressBarMain, insCodes.Count*3);
      var failures = 0;
      foreach (var insCode in insCodes) {
        if (stopRequested) {
          ControlHelper.CloseForm(this);
          return;
        }
        try {
          // Cleared before navigating so a completion from the previous page cannot end this wait.
          documentLoaded = false;
          var url = AppState.AppSettings.PriceSite + "/tsev2/chart/data/Financial.aspx?i=" + insCode+ "&t=ph&a=1";
          ControlHelper.NavigateToUrl(this, browser, url);
          // Busy-waits until the page completes or Stop is pressed.
          while (!documentLoaded) {
            if (stopRequested) {
              ControlHelper.CloseForm(this);
              return;
            }
          }
          AddPriceInfo(browser, insCode);
        } catch {
          failures++;
        }
        ControlHelper.StepProgressBar(progressBarMain);
        ControlHelper.StepProgressBar(progressBarMain);
      }
      // Also true when there are no codes, since 0 >= 0. That case shows the no-product message;
      // otherwise an internet check chooses between the database and connectivity messages.
      if (failures >= insCodes.Count) {
        var connected = Utils.IsConnectedToInternet();
        if (insCodes.Count == 0)
          MessageBoxFa.Show(Resources.msgNoProductFound, Resources.Warning, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        else if (connected)
          MessageBoxFa.Show(Resources.msgUnableToAccessDB, Resources.Warning, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
        else
          MessageBoxFa.Show(Resources.msgNoInternetAccess, Resources.Warning, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
        ControlHelper.CloseForm(this);
        return;
      }
      // Stop is disabled here because stopRequested is no longer checked once saving begins.
      ControlHelper.SetEnabled(btnStop, false);
      Utils.OpenConnection();
      foreach (var sy in prices) {
        cmdText = "Update Symbols set PriceLast = @PriceLast, PriceLastTime = @PriceLastTime, PriceYesterday = @PriceYesterday, PriceFirst=@PriceFirst, PriceMin=@PriceMin, PriceMax=@PriceMax, TradesNumber=@TradesNumber, TradesVolume=@TradesVolume, TradesValue=@TradesValue, LastPriceUpdateBy= @LastPriceUpdateBy where InsCode = @InsCode";
        cmd = new OleDbCommand(cmdText, ConnectionHolder.Connection);
        cmd.Parameters.AddWithValue("@PriceLast", sy.ProductPrice);
        cmd.Parameters.AddWithValue("@PriceLastTime", sy.ProductPriceTime);
        cmd.Parameters.AddWithValue("@PriceYesterday", sy.ProductPriceYesterday);
        cmd.Parameters.AddWithValue("@PriceFirst", sy.ProductPriceFirst);
        cmd.Parameters.AddWithValue("@PriceMin", sy.ProductPriceMin);
        cmd.Parameters.AddWithValue("@PriceMax", sy.ProductPriceMax);
        cmd.Parameters.AddWithValue("@TradesNumber", sy.ProductTradesNumber);
        cmd.Parameters.AddWithValue("@TradesVolume", sy.ProductTradesVolume);
        cmd.Parameters.AddWithValue("@TradesValue", sy.ProductTradesValue);
        cmd.Parameters.AddWithValue("@LastPriceUpdateBy", User.CurrentUser.ID);
        cmd.Parameters.AddWithValue("@InsCode", sy.ProductInsCode);
        cmd.ExecuteNonQuery();

        // Runs once for each saved row. It keeps the first four '$' parts of Field1, keeps the
        // fifth part or uses "0", then appends the current Unix time. For example, "a$b$c$d"
        // becomes "a$b$c$d$0$<time>". Field1 needs at least four parts.
        cmdText = "Select * from Custom where ID = @ID";
        cmd = new OleDbCommand(cmdText, ConnectionHolder.Connection);
        cmd.Parameters.AddWithValue("@ID", 1);
        dr = cmd.ExecuteReader();
        dr.Read();
        var parts = dr["Field1"].ToString().Split('$');
        dr.Close();
        var setting = parts[0];
        setting = setting + "$" + parts[1];
        setting = setting + "$" + parts[2];
        setting = setting + "$" + parts[3];
        if (parts.Length >4)
          setting = setting + "$" + parts[4];
        else
          setting += "$0";
        setting = setting + "$" + Zaman.GetUnixTime().ToString();

        cmdText = "Update Custom set Field1 = @Field1 where ID = @ID";
        cmd = new OleDbCommand(cmdText, ConnectionHolder.Connection);
        cmd.Parameters.AddWithValue("@Field1", setting);
        cmd.Parameters.AddWithValue("@ID", 1);
        cmd.ExecuteNonQuery();

        ControlHelper.StepProgressBar(progressBarMain);
      }
      ConnectionHolder.Connection.Close();
      MessageBoxFa.Show(Resources.msgPUSuccessful, Resources.Warning, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
      ControlHelper.CloseForm(this);
    }
  }
}
