/*
 * Shows a borderless window with the given warning text in a label and the program's title in the
 * active language; the OK button closes it.
 */
using System;
using System.Windows.Forms;
using Nastavnicki.Classes;

namespace Nastavnicki.Forms
{
    public partial class FormWarning : Form
    {
        public FormWarning(string warningMessage)
        {
            InitializeComponent();
            this.Text = Helper.SetStringValue(
               "Наставнички-модул-ос 3.1.2",      //Serbian
               "Nastavnički-modul-os 3.1.2",      //Latin-serbian
               "Професорски-модул-ос 3.1.2");     //Bosnian
            this.lblMessage.Text = warningMessage;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
