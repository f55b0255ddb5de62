using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    public class ValidateProEventArgs : EventArgs
    {
        public Control Control;
        public bool PerformDefault = true;
        public bool ValidateOK = true;
        public string ErrorString = "";
    }

    /// <summary>
    /// Checks a form's required controls: the form's ValidatePro handler decides for a control,
    /// or, where it leaves PerformDefault set, the control must not be empty. What fails is shown
    /// in one message, each control by its AccessibleName.
    /// </summary>
    public class ValidatorExtender : Component
    {
        private List<Control> required = new List<Control>();

        public ValidatorExtender(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler<ValidateProEventArgs> ValidatePro;

        public void SetRequired(Control control, bool isRequired)
        {
            this.required.Remove(control);
            if (isRequired)
                this.required.Add(control);
        }

        public bool Validate()
        {
            string errors = "";
            foreach (Control control in this.required)
            {
                ValidateProEventArgs e = new ValidateProEventArgs { Control = control };
                if (this.ValidatePro != null)
                    this.ValidatePro(this, e);
                if (e.PerformDefault && control.Text.Trim() == "")
                {
                    e.ValidateOK = false;
                    e.ErrorString = "اجباری است";
                }
                if (!e.ValidateOK)
                    errors += control.AccessibleName + " : " + e.ErrorString + "\n";
            }
            if (errors == "")
                return true;
            MessageBoxFa.Show(errors, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            return false;
        }
    }
}
