/*
 * Asks whether one filled field of a FormBehaviorGrading screen should be changed or deleted,
 * where the field holds either a grade or a remark depending on the opener's remark-handling flag.
 * The answer is not returned as a dialog result: Update and Delete set one matching flag on the
 * opener through its setters and then close. Cancel closes without setting any flag.
 */
using System;
using System.Windows.Forms;
using Nastavnicki.Classes;

namespace Nastavnicki.Forms
{
    public partial class FormGradeAsk : Form
    {
        private FormBehaviorGrading formBehaviorGrading;

        public FormGradeAsk(Button gradeField, Form gradingForm)
        {
            // The opener must be a FormBehaviorGrading; it is told the choice through its setters.
            this.formBehaviorGrading = (FormBehaviorGrading)gradingForm;
            InitializeComponent();
            this.Text = Helper.SetStringValue(
                "Наставнички-модул-ос 3.1.2",      //Serbian
                "Nastavnički-modul-os 3.1.2",      //Latin-serbian
                "Професорски-модул-ос 3.1.2");     //Bosnian
            // The remark flag picks the question's wording here and is read again in both button
            // handlers, so the question asked and the flag set always refer to the same kind of
            // field.
            if (formBehaviorGrading.GetRemarkHandling())
                lblQuestion.Text = Helper.SetStringValue("ИЗМЕНИТИ ИЛИ ОБРИСАТИ НАПОМЕНУ?", "IZMENITI ILI OBRISATI NAPOMENU?", "ИЗМИЈЕНИТИ ИЛИ ОБРИСАТИ НАПОМЕНУ?");
            else
                lblQuestion.Text = Helper.SetStringValue("ИЗМЕНИТИ ИЛИ ОБРИСАТИ ОЦЕНУ?", "IZMENITI ILI OBRISATI OCENU?", "ИЗМИЈЕНИТИ ИЛИ ОБРИСАТИ ОЦЈЕНУ?");
            // The field as it stands: its date and remark text, or its date and grade image.
            lblFieldValue.Text = gradeField.Text;
            // Copying the image as well as the text matters for grades, whose value is shown as a
            // picture rather than as text.
            lblFieldValue.Image = gradeField.Image;
        }

        /// <summary>
        /// Only passes true to the opener's setter; this form itself writes nothing to the
        /// database.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (formBehaviorGrading.GetRemarkHandling())
                formBehaviorGrading.SetToUpdateRemark(true);
            else
                formBehaviorGrading.setToUpdate(true);
            this.Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (formBehaviorGrading.GetRemarkHandling())
                formBehaviorGrading.SetToDeleteRemark(true);
            else
                formBehaviorGrading.setToDelete(true);
            this.Close();
        }

        /// <summary>
        /// No setter is called, so the opener's update and delete flags keep whatever values they
        /// already had.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
