using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using StringResources;

namespace EasyBourse.Factor {
  partial class PriceUpdatingForm {

    private IContainer components = null;
    private ProgressBar progressBarMain;
    public Button btnStop;
    private Label lblMessage;

    private void InitializeComponent() {
      var resources = new ComponentResourceManager(typeof(PriceUpdatingForm));
      this.btnStop = new Button();
      this.lblMessage = new Label();
      this.progressBarMain = new ProgressBar();
      this.SuspendLayout();
      // btnStop
      this.btnStop.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnStop.Enabled = false;
      this.btnStop.Location = new Point(289, 86);
      this.btnStop.Name = "btnStop";
      this.btnStop.Size = new Size(120, 29);
      this.btnStop.TabIndex = 4;
      this.btnStop.Text = StringTable.GetString(645110);
      this.btnStop.UseVisualStyleBackColor = true;
      this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
      // lblMessage
      this.lblMessage.AutoSize = true;
      this.lblMessage.Location = new Point(12, 20);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new Size(129, 13);
      this.lblMessage.TabIndex = 5;
      this.lblMessage.Text = StringTable.GetString(645140);
      // progressBarMain
      this.progressBarMain.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.progressBarMain.Location = new Point(12, 47);
      this.progressBarMain.Name = "progressBarMain";
      this.progressBarMain.Size = new Size(397, 19);
      this.progressBarMain.Step = 1;
      this.progressBarMain.TabIndex = 2;
      // PriceUpdatingForm
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.btnStop;
      this.btnStop.DialogResult = DialogResult.None;
      this.ClientSize = new Size(421, 127);
      this.ControlBox = false;
      this.Controls.Add(this.lblMessage);
      this.Controls.Add(this.btnStop);
      this.Controls.Add(this.progressBarMain);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Icon = (Icon)resources.GetObject("$this.Icon");
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PriceUpdatingForm";
      this.Text = StringTable.GetString(717334);
      this.Load += new System.EventHandler(this.PriceUpdatingForm_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
