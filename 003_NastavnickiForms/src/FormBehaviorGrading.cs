/*
 * Shows one student of a class and lets the teacher record four behaviour grades and up to eight
 * remarks, then step through the class list or leave for other forms. Each grade or remark button
 * keeps its stored row id in Tag, and a null Tag marks an empty field. Clicking an empty grade
 * field makes it activeButton: the move buttons are disabled, and a background thread blinks that
 * field until one of the grade buttons 1 to 5 is clicked. SetAndInsertGrade then inserts or
 * updates the row, and StopFlashing clears the active state. A filled field first opens
 * FormGradeAsk, and afterwards the form reads the toUpdate/toDelete or
 * toUpdateRemark/toDeleteRemark flags to decide what to do; remark changes go through FormRemarks
 * and the public remark methods. Every navigation handler re-runs renderForLogedPerson, which
 * resets the active state and reloads everything for studentJMBG.
 */
#region Using Directives
using DataLogic;
using DataLogic.DBQueries;
using DataLogic.Model;
using static DataLogic.Types;
using Nastavnicki.Classes;
using Nastavnicki.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
#endregion

namespace Nastavnicki.Forms
{
    public class FormBehaviorGrading : Form
    {
        private Label lblStudentValue;
        private Button btnPrevious;
        private Button btnExit;
        private Button btnRemarkField11;
        private Panel panelFirstTermRemarks;
        private Button btnRemarkField17;
        private Button btnRemarkField16;
        private Button btnRemarkField15;
        private Button btnRemarkField14;
        private Button btnRemarkField13;
        private Button btnRemarkField12;
        private Panel panelBehaviour;
        private Button btnSecondTermBehaviourField;
        private Button btnFirstTermBehaviourField;
        private Button btnBlueThree;
        private Button btnBlueFour;
        private Button btnBlueFive;
        private Button btnBlueOne;
        private Button btnFirstStudent;
        private Button btnPreviousStudent;
        private Button btnLastStudent;
        private Button btnNextStudent;
        private Form logForm;
        private Form previousForm;
        /// <summary>
        /// The student on screen; the navigation handlers replace it with another element of
        /// students, and the enable logic looks it up in that list.
        /// </summary>
        private string studentJMBG;
        private string teachersJMBG;
        private string classId;
        private string subjectId;
        private DBConnection dbConnection;
        /// <summary>
        /// Created once in the constructor and started only from buttonGradeField_Click while its
        /// state is Unstarted, so this one thread is started at most once.
        /// </summary>
        private Thread backLightThread;
        private Button btnClasses;
        private Form subjectForm;
        private Form classesForm;
        private Label lblPleaseInsertGrade;
        /// <summary>
        /// Ids of the class's students, loaded once in the constructor; their order is the order
        /// the first, previous, next and last buttons walk.
        /// </summary>
        private List<string> students;
        /// <summary>
        /// Grade field waiting for a grade, or null when none is; read by the flashing thread and
        /// written on the form thread.
        /// </summary>
        private Button activeButton;
        private Label label1;
        private Label lblFirstTerm;
        private Button btnFirstTermGradesPrint;
        private Button btnSecondTermGradesPrint;
        /// <summary>
        /// Set in the constructor in the order 18 down to 11; GetNextFreeGradeField depends on this
        /// order.
        /// </summary>
        private List<Button> remarkFields;
        private List<GradeValues> remarks;
        private Label lblRemarks;
        private Label lblBehaviour;
        private Button btnBlueTwo;
        private Button btnFirstHalfTermBehaviourField;
        private Button btnSecondHalfTermBehaviourField;
        private Button btnAbsences;
        private List<Absence> studentAbsents;
        private Button btnRemarkField18;
        /// <summary>
        /// True only while buttonRemarkField_Click has FormGradeAsk open for a filled remark field;
        /// other forms can read it through GetRemarkHandling.
        /// </summary>
        private bool remarkHandling;
        private bool toUpdateRemark;
        private bool toDeleteRemark;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and wires the controls, with layout and text taken from the form's resources.
        /// The eight remark buttons share buttonRemarkField_Click, the four behaviour fields share
        /// buttonGradeField_Click, and the five grade buttons share buttonGrade_Click, which reads
        /// the grade from their Tag "1" to "5".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBehaviorGrading));
            this.lblStudentValue = new System.Windows.Forms.Label();
            this.btnRemarkField11 = new System.Windows.Forms.Button();
            this.panelFirstTermRemarks = new System.Windows.Forms.Panel();
            this.btnRemarkField18 = new System.Windows.Forms.Button();
            this.btnRemarkField17 = new System.Windows.Forms.Button();
            this.btnRemarkField16 = new System.Windows.Forms.Button();
            this.btnRemarkField15 = new System.Windows.Forms.Button();
            this.btnRemarkField14 = new System.Windows.Forms.Button();
            this.btnRemarkField13 = new System.Windows.Forms.Button();
            this.btnRemarkField12 = new System.Windows.Forms.Button();
            this.panelBehaviour = new System.Windows.Forms.Panel();
            this.btnSecondHalfTermBehaviourField = new System.Windows.Forms.Button();
            this.btnFirstHalfTermBehaviourField = new System.Windows.Forms.Button();
            this.btnBlueTwo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFirstTerm = new System.Windows.Forms.Label();
            this.lblPleaseInsertGrade = new System.Windows.Forms.Label();
            this.btnBlueThree = new System.Windows.Forms.Button();
            this.btnBlueFour = new System.Windows.Forms.Button();
            this.btnBlueFive = new System.Windows.Forms.Button();
            this.btnBlueOne = new System.Windows.Forms.Button();
            this.btnSecondTermBehaviourField = new System.Windows.Forms.Button();
            this.btnFirstTermBehaviourField = new System.Windows.Forms.Button();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblBehaviour = new System.Windows.Forms.Label();
            this.btnSecondTermGradesPrint = new System.Windows.Forms.Button();
            this.btnFirstTermGradesPrint = new System.Windows.Forms.Button();
            this.btnClasses = new System.Windows.Forms.Button();
            this.btnFirstStudent = new System.Windows.Forms.Button();
            this.btnPreviousStudent = new System.Windows.Forms.Button();
            this.btnLastStudent = new System.Windows.Forms.Button();
            this.btnNextStudent = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnAbsences = new System.Windows.Forms.Button();
            this.panelFirstTermRemarks.SuspendLayout();
            this.panelBehaviour.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStudentValue
            // 
            resources.ApplyResources(this.lblStudentValue, "lblStudentValue");
            this.lblStudentValue.ForeColor = System.Drawing.Color.Maroon;
            this.lblStudentValue.Name = "lblStudentValue";
            // 
            // btnRemarkField11
            // 
            this.btnRemarkField11.BackColor = System.Drawing.Color.White;
            this.btnRemarkField11.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnRemarkField11, "btnRemarkField11");
            this.btnRemarkField11.Name = "btnRemarkField11";
            this.btnRemarkField11.UseVisualStyleBackColor = false;
            this.btnRemarkField11.Click += new System.EventHandler(this.buttonRemarkField_Click);
            // 
            // panelFirstTermRemarks
            // 
            resources.ApplyResources(this.panelFirstTermRemarks, "panelFirstTermRemarks");
            this.panelFirstTermRemarks.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelFirstTermRemarks.Controls.Add(this.btnRemarkField18);
            this.panelFirstTermRemarks.Controls.Add(this.btnRemarkField17);
            this.panelFirstTermRemarks.Controls.Add(this.btnRemarkField16);
            this.panelFirstTermRemarks.Controls.Add(this.btnRemarkField15);
            this.panelFirstTermRemarks.Controls.Add(this.btnRemarkField14);
            this.panelFirstTermRemarks.Controls.Add(this.btnRemarkField13);
            this.panelFirstTermRemarks.Controls.Add(this.btnRemarkField12);
            this.panelFirstTermRemarks.Controls.Add(this.btnRemarkField11);
            this.panelFirstTermRemarks.Name = "panelFirstTermRemarks";
            // 
            // btnRemarkField18
            // 
            this.btnRemarkField18.BackColor = System.Drawing.Color.White;
            this.btnRemarkField18.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnRemarkField18, "btnRemarkField18");
            this.btnRemarkField18.Name = "btnRemarkField18";
            this.btnRemarkField18.UseVisualStyleBackColor = false;
            this.btnRemarkField18.Click += new System.EventHandler(this.buttonRemarkField_Click);
            // 
            // btnRemarkField17
            // 
            this.btnRemarkField17.BackColor = System.Drawing.Color.White;
            this.btnRemarkField17.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnRemarkField17, "btnRemarkField17");
            this.btnRemarkField17.Name = "btnRemarkField17";
            this.btnRemarkField17.UseVisualStyleBackColor = false;
            this.btnRemarkField17.Click += new System.EventHandler(this.buttonRemarkField_Click);
            // 
            // btnRemarkField16
            // 
            this.btnRemarkField16.BackColor = System.Drawing.Color.White;
            this.btnRemarkField16.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnRemarkField16, "btnRemarkField16");
            this.btnRemarkField16.Name = "btnRemarkField16";
            this.btnRemarkField16.UseVisualStyleBackColor = false;
            this.btnRemarkField16.Click += new System.EventHandler(this.buttonRemarkField_Click);
            // 
            // btnRemarkField15
            // 
            this.btnRemarkField15.BackColor = System.Drawing.Color.White;
            this.btnRemarkField15.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnRemarkField15, "btnRemarkField15");
            this.btnRemarkField15.Name = "btnRemarkField15";
            this.btnRemarkField15.UseVisualStyleBackColor = false;
            this.btnRemarkField15.Click += new System.EventHandler(this.buttonRemarkField_Click);
            // 
            // btnRemarkField14
            // 
            this.btnRemarkField14.BackColor = System.Drawing.Color.White;
            this.btnRemarkField14.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnRemarkField14, "btnRemarkField14");
            this.btnRemarkField14.Name = "btnRemarkField14";
            this.btnRemarkField14.UseVisualStyleBackColor = false;
            this.btnRemarkField14.Click += new System.EventHandler(this.buttonRemarkField_Click);
            // 
            // btnRemarkField13
            // 
            this.btnRemarkField13.BackColor = System.Drawing.Color.White;
            this.btnRemarkField13.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnRemarkField13, "btnRemarkField13");
            this.btnRemarkField13.Name = "btnRemarkField13";
            this.btnRemarkField13.UseVisualStyleBackColor = false;
            this.btnRemarkField13.Click += new System.EventHandler(this.buttonRemarkField_Click);
            // 
            // btnRemarkField12
            // 
            this.btnRemarkField12.BackColor = System.Drawing.Color.White;
            this.btnRemarkField12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnRemarkField12, "btnRemarkField12");
            this.btnRemarkField12.Name = "btnRemarkField12";
            this.btnRemarkField12.UseVisualStyleBackColor = false;
            this.btnRemarkField12.Click += new System.EventHandler(this.buttonRemarkField_Click);
            // 
            // panelBehaviour
            // 
            resources.ApplyResources(this.panelBehaviour, "panelBehaviour");
            this.panelBehaviour.BackColor = System.Drawing.Color.White;
            this.panelBehaviour.Controls.Add(this.btnSecondHalfTermBehaviourField);
            this.panelBehaviour.Controls.Add(this.btnFirstHalfTermBehaviourField);
            this.panelBehaviour.Controls.Add(this.btnBlueTwo);
            this.panelBehaviour.Controls.Add(this.label1);
            this.panelBehaviour.Controls.Add(this.lblFirstTerm);
            this.panelBehaviour.Controls.Add(this.lblPleaseInsertGrade);
            this.panelBehaviour.Controls.Add(this.btnBlueThree);
            this.panelBehaviour.Controls.Add(this.btnBlueFour);
            this.panelBehaviour.Controls.Add(this.btnBlueFive);
            this.panelBehaviour.Controls.Add(this.btnBlueOne);
            this.panelBehaviour.Controls.Add(this.btnSecondTermBehaviourField);
            this.panelBehaviour.Controls.Add(this.btnFirstTermBehaviourField);
            this.panelBehaviour.Name = "panelBehaviour";
            // 
            // btnSecondHalfTermBehaviourField
            // 
            this.btnSecondHalfTermBehaviourField.BackColor = System.Drawing.Color.White;
            this.btnSecondHalfTermBehaviourField.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnSecondHalfTermBehaviourField, "btnSecondHalfTermBehaviourField");
            this.btnSecondHalfTermBehaviourField.Name = "btnSecondHalfTermBehaviourField";
            this.btnSecondHalfTermBehaviourField.UseVisualStyleBackColor = false;
            this.btnSecondHalfTermBehaviourField.Click += new System.EventHandler(this.buttonGradeField_Click);
            // 
            // btnFirstHalfTermBehaviourField
            // 
            this.btnFirstHalfTermBehaviourField.BackColor = System.Drawing.Color.White;
            this.btnFirstHalfTermBehaviourField.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnFirstHalfTermBehaviourField, "btnFirstHalfTermBehaviourField");
            this.btnFirstHalfTermBehaviourField.Name = "btnFirstHalfTermBehaviourField";
            this.btnFirstHalfTermBehaviourField.UseVisualStyleBackColor = false;
            this.btnFirstHalfTermBehaviourField.Click += new System.EventHandler(this.buttonGradeField_Click);
            // 
            // btnBlueTwo
            // 
            this.btnBlueTwo.Image = global::Nastavnicki.Properties.Resources.btnBlueTwo;
            resources.ApplyResources(this.btnBlueTwo, "btnBlueTwo");
            this.btnBlueTwo.Name = "btnBlueTwo";
            this.btnBlueTwo.Tag = "2";
            this.btnBlueTwo.UseVisualStyleBackColor = true;
            this.btnBlueTwo.Click += new System.EventHandler(this.buttonGrade_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblFirstTerm
            // 
            resources.ApplyResources(this.lblFirstTerm, "lblFirstTerm");
            this.lblFirstTerm.Name = "lblFirstTerm";
            // 
            // lblPleaseInsertGrade
            // 
            resources.ApplyResources(this.lblPleaseInsertGrade, "lblPleaseInsertGrade");
            this.lblPleaseInsertGrade.ForeColor = System.Drawing.Color.DarkRed;
            this.lblPleaseInsertGrade.Name = "lblPleaseInsertGrade";
            // 
            // btnBlueThree
            // 
            this.btnBlueThree.Image = global::Nastavnicki.Properties.Resources.btnBlueThree;
            resources.ApplyResources(this.btnBlueThree, "btnBlueThree");
            this.btnBlueThree.Name = "btnBlueThree";
            this.btnBlueThree.Tag = "3";
            this.btnBlueThree.UseVisualStyleBackColor = true;
            this.btnBlueThree.Click += new System.EventHandler(this.buttonGrade_Click);
            // 
            // btnBlueFour
            // 
            this.btnBlueFour.Image = global::Nastavnicki.Properties.Resources.btnBlueFour;
            resources.ApplyResources(this.btnBlueFour, "btnBlueFour");
            this.btnBlueFour.Name = "btnBlueFour";
            this.btnBlueFour.Tag = "4";
            this.btnBlueFour.UseVisualStyleBackColor = true;
            this.btnBlueFour.Click += new System.EventHandler(this.buttonGrade_Click);
            // 
            // btnBlueFive
            // 
            this.btnBlueFive.Image = global::Nastavnicki.Properties.Resources.btnBlueFive;
            resources.ApplyResources(this.btnBlueFive, "btnBlueFive");
            this.btnBlueFive.Name = "btnBlueFive";
            this.btnBlueFive.Tag = "5";
            this.btnBlueFive.UseVisualStyleBackColor = true;
            this.btnBlueFive.Click += new System.EventHandler(this.buttonGrade_Click);
            // 
            // btnBlueOne
            // 
            this.btnBlueOne.Image = global::Nastavnicki.Properties.Resources.btnBlueOne;
            resources.ApplyResources(this.btnBlueOne, "btnBlueOne");
            this.btnBlueOne.Name = "btnBlueOne";
            this.btnBlueOne.Tag = "1";
            this.btnBlueOne.UseVisualStyleBackColor = true;
            this.btnBlueOne.Click += new System.EventHandler(this.buttonGrade_Click);
            // 
            // btnSecondTermBehaviourField
            // 
            this.btnSecondTermBehaviourField.BackColor = System.Drawing.Color.White;
            this.btnSecondTermBehaviourField.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnSecondTermBehaviourField, "btnSecondTermBehaviourField");
            this.btnSecondTermBehaviourField.Name = "btnSecondTermBehaviourField";
            this.btnSecondTermBehaviourField.UseVisualStyleBackColor = false;
            this.btnSecondTermBehaviourField.Click += new System.EventHandler(this.buttonGradeField_Click);
            // 
            // btnFirstTermBehaviourField
            // 
            this.btnFirstTermBehaviourField.BackColor = System.Drawing.Color.White;
            this.btnFirstTermBehaviourField.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnFirstTermBehaviourField, "btnFirstTermBehaviourField");
            this.btnFirstTermBehaviourField.Name = "btnFirstTermBehaviourField";
            this.btnFirstTermBehaviourField.UseVisualStyleBackColor = false;
            this.btnFirstTermBehaviourField.Click += new System.EventHandler(this.buttonGradeField_Click);
            // 
            // lblRemarks
            // 
            resources.ApplyResources(this.lblRemarks, "lblRemarks");
            this.lblRemarks.Name = "lblRemarks";
            // 
            // lblBehaviour
            // 
            resources.ApplyResources(this.lblBehaviour, "lblBehaviour");
            this.lblBehaviour.Name = "lblBehaviour";
            // 
            // btnSecondTermGradesPrint
            // 
            resources.ApplyResources(this.btnSecondTermGradesPrint, "btnSecondTermGradesPrint");
            this.btnSecondTermGradesPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSecondTermGradesPrint.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnSecondTermGradesPrint.Image = global::Nastavnicki.Properties.Resources.btnGradesPrint;
            this.btnSecondTermGradesPrint.Name = "btnSecondTermGradesPrint";
            this.btnSecondTermGradesPrint.UseVisualStyleBackColor = false;
            this.btnSecondTermGradesPrint.Click += new System.EventHandler(this.btnSecondTermGradesPrint_Click);
            // 
            // btnFirstTermGradesPrint
            // 
            resources.ApplyResources(this.btnFirstTermGradesPrint, "btnFirstTermGradesPrint");
            this.btnFirstTermGradesPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnFirstTermGradesPrint.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnFirstTermGradesPrint.Image = global::Nastavnicki.Properties.Resources.btnGradesPrint;
            this.btnFirstTermGradesPrint.Name = "btnFirstTermGradesPrint";
            this.btnFirstTermGradesPrint.UseVisualStyleBackColor = false;
            this.btnFirstTermGradesPrint.Click += new System.EventHandler(this.btnFirstTermGradesPrint_Click);
            // 
            // btnClasses
            // 
            resources.ApplyResources(this.btnClasses, "btnClasses");
            this.btnClasses.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClasses.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnClasses.Image = global::Nastavnicki.Properties.Resources.btnClasses;
            this.btnClasses.Name = "btnClasses";
            this.btnClasses.UseVisualStyleBackColor = false;
            this.btnClasses.Click += new System.EventHandler(this.btnClasses_Click);
            // 
            // btnFirstStudent
            // 
            resources.ApplyResources(this.btnFirstStudent, "btnFirstStudent");
            this.btnFirstStudent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnFirstStudent.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnFirstStudent.Image = global::Nastavnicki.Properties.Resources.btnFirst;
            this.btnFirstStudent.Name = "btnFirstStudent";
            this.btnFirstStudent.UseVisualStyleBackColor = false;
            this.btnFirstStudent.Click += new System.EventHandler(this.btnFirstStudent_Click);
            // 
            // btnPreviousStudent
            // 
            resources.ApplyResources(this.btnPreviousStudent, "btnPreviousStudent");
            this.btnPreviousStudent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPreviousStudent.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnPreviousStudent.Name = "btnPreviousStudent";
            this.btnPreviousStudent.UseVisualStyleBackColor = false;
            this.btnPreviousStudent.Click += new System.EventHandler(this.btnPreviousStudent_Click);
            // 
            // btnLastStudent
            // 
            resources.ApplyResources(this.btnLastStudent, "btnLastStudent");
            this.btnLastStudent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLastStudent.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnLastStudent.Image = global::Nastavnicki.Properties.Resources.btnLast;
            this.btnLastStudent.Name = "btnLastStudent";
            this.btnLastStudent.UseVisualStyleBackColor = false;
            this.btnLastStudent.Click += new System.EventHandler(this.btnLastStudent_Click);
            // 
            // btnNextStudent
            // 
            resources.ApplyResources(this.btnNextStudent, "btnNextStudent");
            this.btnNextStudent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNextStudent.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnNextStudent.Image = global::Nastavnicki.Properties.Resources.btnNext;
            this.btnNextStudent.Name = "btnNextStudent";
            this.btnNextStudent.UseVisualStyleBackColor = false;
            this.btnNextStudent.Click += new System.EventHandler(this.btnNextStudent_Click);
            // 
            // btnPrevious
            // 
            resources.ApplyResources(this.btnPrevious, "btnPrevious");
            this.btnPrevious.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnPrevious.Image = global::Nastavnicki.Properties.Resources.btnLastPage;
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnExit.Image = global::Nastavnicki.Properties.Resources.btnExit;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnAbsences
            // 
            resources.ApplyResources(this.btnAbsences, "btnAbsences");
            this.btnAbsences.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAbsences.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnAbsences.Image = global::Nastavnicki.Properties.Resources.btnUpdate;
            this.btnAbsences.Name = "btnAbsences";
            this.btnAbsences.UseVisualStyleBackColor = false;
            this.btnAbsences.Click += new System.EventHandler(this.btnAbsences_Click);
            // 
            // FormBehaviorGrading
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnAbsences);
            this.Controls.Add(this.lblBehaviour);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.btnSecondTermGradesPrint);
            this.Controls.Add(this.btnFirstTermGradesPrint);
            this.Controls.Add(this.btnClasses);
            this.Controls.Add(this.btnFirstStudent);
            this.Controls.Add(this.btnPreviousStudent);
            this.Controls.Add(this.btnLastStudent);
            this.Controls.Add(this.btnNextStudent);
            this.Controls.Add(this.panelBehaviour);
            this.Controls.Add(this.panelFirstTermRemarks);
            this.Controls.Add(this.lblStudentValue);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormBehaviorGrading";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panelFirstTermRemarks.ResumeLayout(false);
            this.panelBehaviour.ResumeLayout(false);
            this.panelBehaviour.PerformLayout();
            this.ResumeLayout(false);
			this.PerformLayout();
            
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set through setToDelete and setToUpdate; buttonGradeField_Click clears both before
        /// showing FormGradeAsk and reads them once it closes.
        /// </summary>
        private bool toDelete = false;
        private bool toUpdate = false;
        /// <summary>
        /// True while a filled field is being re-graded. A second click on that field then takes
        /// the cancel branch instead of opening FormGradeAsk again.
        /// </summary>
        private bool gradeUpdating=false;

        public FormBehaviorGrading(string studentJMBG, string teachersJMBG, string classId, Form logForm, Form previousForm, Form subjectForm, Form classesForm, DBConnection dbConnection)
        {
            this.studentJMBG = studentJMBG;
            this.teachersJMBG = teachersJMBG;
            this.classId = classId;
            this.logForm = logForm;
            this.previousForm = previousForm;
            this.dbConnection = dbConnection;
            this.subjectForm = subjectForm;
            this.classesForm = classesForm;
            // Every grade lookup, insert and update on this form uses subject id "1".
            this.subjectId = "1";
            // Loaded before the controls exist; DisableOrEnableButtons and the navigation handlers
            // rely on this list.
            this.students = DBSelect.getStudentsByClassId(classId, dbConnection.GetConnection());
            InitializeComponent();
            // Helper.SetStringValue picks one of the three title spellings.
            this.Text = Helper.SetStringValue("Наставнички-модул-ос 3.1.2", "Nastavnički-modul-os 3.1.2", "Професорски-модул-ос 3.1.2");
            // Must be set before renderForLogedPerson, because fillRemarks fills these buttons.
            this.remarkFields = new List<Button>(new Button[] { btnRemarkField18, btnRemarkField17, btnRemarkField16, btnRemarkField15, btnRemarkField14, btnRemarkField13, btnRemarkField12, btnRemarkField11});
            renderForLogedPerson();
            // Only created here; the thread starts when a grade field first becomes active.
            this.backLightThread = new Thread(StartFlashing);
        }

        public void setToDelete(bool toDelete)
        {
            this.toDelete = toDelete;
        }

        public void setToUpdate(bool toUpdate)
        {
            this.toUpdate = toUpdate;
        }

        /// <summary>
        /// Enables the move buttons from the position of studentJMBG. With 25 students, index 0
        /// disables first/previous and index 24 (24 + 1 == 25) disables next/last. With a single
        /// student, index 0 takes the first branch, so next/last stay enabled, and their handlers'
        /// bound checks do nothing.
        /// </summary>
        private void DisableOrEnableButtons()
        {
            if (students.IndexOf(studentJMBG) == 0)
            {
                btnPreviousStudent.Enabled = false;
                btnFirstStudent.Enabled = false;
                btnLastStudent.Enabled = true;
                btnNextStudent.Enabled = true;
            }
            else if (students.IndexOf(studentJMBG) + 1 == students.Count)
            {
                btnLastStudent.Enabled = false;
                btnNextStudent.Enabled = false;
                btnPreviousStudent.Enabled = true;
                btnFirstStudent.Enabled = true;
            }
            else
            {
                btnLastStudent.Enabled = true;
                btnNextStudent.Enabled = true;
                btnPreviousStudent.Enabled = true;
                btnFirstStudent.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps the teacher from changing student, leaving or printing while a field is active.
        /// btnAbsences is not in this set.
        /// </summary>
        private void DisableMoveButtons()
        {
            btnFirstStudent.Enabled = false;
            btnLastStudent.Enabled = false;
            btnPreviousStudent.Enabled = false;
            btnNextStudent.Enabled = false;
            btnPrevious.Enabled = false;
            btnExit.Enabled = false;
            btnClasses.Enabled = false;
            btnFirstTermGradesPrint.Enabled = false;
            btnSecondTermGradesPrint.Enabled = false;
        }

        private void EnableMoveButtons()
        {
            btnFirstStudent.Enabled = true;
            btnLastStudent.Enabled = true;
            btnPreviousStudent.Enabled = true;
            btnNextStudent.Enabled = true;
            btnPrevious.Enabled = true;
            btnExit.Enabled = true;
            btnClasses.Enabled = true;
            btnFirstTermGradesPrint.Enabled = true;
            btnSecondTermGradesPrint.Enabled = true;
        }

        /// <summary>
        /// Clears any active field and the remark flags before reloading grades, remarks, the
        /// student label and the button states for studentJMBG. The flashing thread is left alone,
        /// but it does nothing while activeButton is null.
        /// </summary>
        private void renderForLogedPerson()
        {
            activeButton = null;
            remarkHandling = false;
            toUpdateRemark = false;
            toDeleteRemark = false;
            fillGrades();
            fillRemarks();
            // With neither classesForm nor subjectForm the button is hidden; with only subjectForm
            // it is relabelled, matching btnClasses_Click, which falls back to subjectForm.
            if (classesForm == null && subjectForm == null)
                btnClasses.Hide();
            else if (classesForm == null)
                btnClasses.Text = Helper.SetStringValue("ПРЕДМЕТИ", "PREDMETI", "ПРЕДМЕТИ");
            // Shows "order. last-name first-name", using three separate lookups on the same
            // connection.
            lblStudentValue.Text = DBSelect.GetStudentOrderNumber(studentJMBG, dbConnection.GetConnection()) + ". "
                                    + DBSelect.getStudentLastName(studentJMBG, dbConnection.GetConnection()) + " " + DBSelect.getStudentName(studentJMBG, dbConnection.GetConnection());
            DisableOrEnableButtons();
            HideElementsForRegularTeacher();
        }

        /// <summary>
        /// Teachers who are not the class's class teacher see only remarks. The remark panel and
        /// label are centred horizontally; on a 1280-wide form, a 600-wide panel gets x = 640 - 300
        /// = 340.
        /// </summary>
        private void HideElementsForRegularTeacher()
        {
            if (!DBSelect.isThisClassTeacher(dbConnection.GetConnection(), teachersJMBG, classId))
            {
                panelBehaviour.Hide();
                btnFirstTermGradesPrint.Hide();
                btnSecondTermGradesPrint.Hide();
                btnAbsences.Hide();
                lblBehaviour.Hide();
                panelFirstTermRemarks.Location = new Point(this.Width / 2 - panelFirstTermRemarks.Width / 2, 104);
                lblRemarks.Location = new Point(this.Width / 2 - lblRemarks.Width / 2, 64);
            }
        }

        /// <summary>
        /// Clearing Tag is what marks each field empty for buttonGradeField_Click and
        /// SetAndInsertGrade.
        /// </summary>
        private void ClearGradeFields()
        {
            btnFirstTermBehaviourField.Text = "";
            btnFirstTermBehaviourField.Image = null;
            btnFirstTermBehaviourField.Tag = null;
            btnFirstHalfTermBehaviourField.Text = "";
            btnFirstHalfTermBehaviourField.Image = null;
            btnFirstHalfTermBehaviourField.Tag = null;
            btnSecondTermBehaviourField.Text = "";
            btnSecondTermBehaviourField.Image = null;
            btnSecondTermBehaviourField.Tag = null;
            btnSecondHalfTermBehaviourField.Text = "";
            btnSecondHalfTermBehaviourField.Image = null;
            btnSecondHalfTermBehaviourField.Tag = null;
        }

        /// <summary>
        /// Semester 1, 2, 3 and 4 fill first-half, first-term, second-half and second-term fields;
        /// other values are ignored. When two rows share a semester, the later one in the list
        /// overwrites the earlier.
        /// </summary>
        private void fillGrades()
        {
            ClearGradeFields();
            List<StudentGrade> studentGrades = DBSelect.GetStudentGrades(studentJMBG, subjectId, dbConnection.GetConnection());
            foreach (StudentGrade grade in studentGrades)
                if (grade.GetSemester() == 1)
                    setGrade(btnFirstHalfTermBehaviourField, grade.GetGrade(), grade.GetGradeId(), grade.GetDate());
                else if (grade.GetSemester() == 2)
                    setGrade(btnFirstTermBehaviourField, grade.GetGrade(), grade.GetGradeId(), grade.GetDate());
                else if (grade.GetSemester() == 3)
                    setGrade(btnSecondHalfTermBehaviourField, grade.GetGrade(), grade.GetGradeId(), grade.GetDate());
                else if (grade.GetSemester() == 4)
                    setGrade(btnSecondTermBehaviourField, grade.GetGrade(), grade.GetGradeId(), grade.GetDate());
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Aborted before closing, since the thread's Invoke calls target this form.
            backLightThread.Abort();
            this.Close();
            logForm.Show();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            backLightThread.Abort();
            this.Close();
            previousForm.Show();
        }

        /// <summary>
        /// Prefers classesForm and falls back to subjectForm; with both null the button was hidden
        /// by renderForLogedPerson.
        /// </summary>
        private void btnClasses_Click(object sender, EventArgs e)
        {
            backLightThread.Abort();
            this.Close();
            if (classesForm != null)
                classesForm.Show();
            else if (subjectForm != null)
                subjectForm.Show();
        }

        /// <summary>
        /// Runs on its own thread and never returns on its own; it ends through Abort or with the
        /// program. Each phase lasts 200 ms, so one yellow-to-white blink takes 400 ms. The colours
        /// change on the form's thread, which also clears activeButton; nothing changes while
        /// activeButton is null.
        /// </summary>
        private void StartFlashing()
        {
            // In the background, so the thread does not keep the program alive while this form
            // is hidden; set here, since the callers start the thread only while it is Unstarted.
            Thread.CurrentThread.IsBackground = true;
            while (true)
            {
                // Checked again inside the delegate, because the form thread can clear
                // activeButton between this test and the delegate running.
                if (activeButton != null)
                    Invoke((MethodInvoker)delegate
                    {
                        if (activeButton != null)
                        {
                            // Alternates pale yellow with white on the field and DarkRed with Red
                            // on the prompt label, one change per 200 ms phase.
                            activeButton.BackColor = Color.FromArgb(255, 255, 128);
                            lblPleaseInsertGrade.ForeColor = Color.DarkRed;
                        }
                    });
                Thread.Sleep(200);
                if (activeButton != null)
                    Invoke((MethodInvoker)delegate
                    {
                        if (activeButton != null)
                        {
                            activeButton.BackColor = Color.White;
                            lblPleaseInsertGrade.ForeColor = Color.Red;
                        }
                    });
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Requires a non-null activeButton, which its first line dereferences. The thread is
        /// aborted only when its state compares equal to Running; otherwise it keeps looping and
        /// idles because activeButton is now null.
        /// </summary>
        private void StopFlashing()
        {
            activeButton.BackColor = Color.White;
            activeButton = null;
            lblPleaseInsertGrade.Hide();
            if (backLightThread.ThreadState.CompareTo(ThreadState.Running) == 0)
                backLightThread.Abort();
        }

        private void btnFirstStudent_Click(object sender, EventArgs e)
        {
            // Assumes students is non-empty, as does btnLastStudent_Click.
            studentJMBG = students[0];
            renderForLogedPerson();
        }

        private void btnPreviousStudent_Click(object sender, EventArgs e)
        {
            // Guard keeps the index at 0 or more; on the first student nothing happens.
            if (students.IndexOf(studentJMBG) - 1 >= 0)
            {
                studentJMBG = students[students.IndexOf(studentJMBG) - 1];
                renderForLogedPerson();
            }
        }

        private void btnNextStudent_Click(object sender, EventArgs e)
        {
            // Guard keeps the index below students.Count; on the last student nothing happens.
            if (students.IndexOf(studentJMBG) + 1 < students.Count)
            {
                studentJMBG = students[students.IndexOf(studentJMBG) + 1];
                renderForLogedPerson();
            }
        }

        private void btnLastStudent_Click(object sender, EventArgs e)
        {
            studentJMBG = students[students.Count - 1];
            renderForLogedPerson();
        }

        /// <summary>
        /// Clicks on a different field while one is active fail the outer test and are ignored. A
        /// filled field not in re-grading mode opens FormGradeAsk. A second click on the active
        /// field cancels. An empty field becomes active.
        /// </summary>
        private void buttonGradeField_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // Cleared first so an answer left from an earlier dialog is not acted on.
            toDelete = false;
            toUpdate = false;
            if (button == activeButton || activeButton == null)
            {
                if (button.Tag != null && !gradeUpdating)
                {
                    // The form is disabled while the modal dialog is up, and the field is shown
                    // yellow until it returns.
                    this.Enabled = false;
                    button.BackColor = Color.Yellow;
                    FormGradeAsk formGradeAsk = new FormGradeAsk(button, this);
                    formGradeAsk.ShowDialog(this);
                    this.Enabled = true;
                    button.BackColor = Color.White;
                    if (toUpdate)
                    {
                        DisableMoveButtons();
                        // Enters re-grading mode: the old grade image and date stay on the field,
                        // and the next grade button click updates the existing row through its Tag
                        // id.
                        gradeUpdating = true;
                        activeButton = button;
                        lblPleaseInsertGrade.Show();
                        if (backLightThread.ThreadState.CompareTo(ThreadState.Unstarted) == 0)
                            backLightThread.Start();
                    }
                    else if (toDelete)
                    {
                        // Tag holds the grade's row id as set by setGrade; after deletion the
                        // field is cleared back to the empty state.
                        DBInsert.DeleteGrade(int.Parse(button.Tag.ToString()), dbConnection.GetConnection());
                        button.Text = "";
                        button.Tag = null;
                        button.Image = null;
                    }
                }
                else if (activeButton != null)
                {
                    // Cancelling clears the placeholder date only when the field has no grade
                    // image, so a cancelled re-grade keeps its old date.
                    if (activeButton == button)
                    {
                        EnableMoveButtons();
                        gradeUpdating = false;
                        if (activeButton.Image == null)
                            activeButton.Text = "";
                        activeButton.BackColor = Color.White;
                        lblPleaseInsertGrade.Hide();
                        activeButton = null;
                        if (backLightThread.ThreadState.CompareTo(ThreadState.Running) == 0)
                            backLightThread.Abort();
                    }
                    else
                    {
                        DisableMoveButtons();
                        gradeUpdating = false;
                        activeButton.Text = "";
                        activeButton.BackColor = Color.White;
                        activeButton = button;
                        activeButton.Text = DateTime.Now.ToShortDateString();
                        lblPleaseInsertGrade.Show();
                    }
                }
                else
                {
                    // Today's date is shown as a placeholder until a grade button is clicked; the
                    // flashing thread is started on the first activation only.
                    DisableMoveButtons();
                    activeButton = button;
                    activeButton.Text = DateTime.Now.ToShortDateString();
                    lblPleaseInsertGrade.Show();
                    if (backLightThread.ThreadState.CompareTo(ThreadState.Unstarted) == 0)
                        backLightThread.Start();
                }
            }
        }

        private void buttonGrade_Click(object sender, EventArgs e)
        {
            // Move buttons are re-enabled on every grade button click, even when no field is
            // active.
            gradeUpdating = false;
            EnableMoveButtons();
            if (activeButton != null)
            {
                Button b = (Button)sender;
                // Each grade button's Tag is "1" to "5", and the grade passed on equals that
                // number, so the Tag "4" button passes 4.
                switch (int.Parse((string)b.Tag))
                {
                    case 1:
                        SetAndInsertGrade(1, 1);
                        break;
                    case 2:
                        SetAndInsertGrade(2, 1);
                        break;
                    case 3:
                        SetAndInsertGrade(3, 1);
                        break;
                    case 4:
                        SetAndInsertGrade(4, 1);
                        break;
                    case 5:
                        SetAndInsertGrade(5, 1);
                        break;
                }
                // Ends the active state only after the grade has been stored and drawn.
                StopFlashing();
                // Moves focus off the grade buttons.
                btnExit.Focus();
            }
        }

        /// <summary>
        /// Chooses the row by activeButton.Name. The number just before the connection is 1, 2, 3
        /// or 4, the same values fillGrades maps back to these four fields. With a null Tag a new
        /// row is inserted and its id is read back into Tag; otherwise the row in Tag is updated.
        /// </summary>
        private void SetAndInsertGrade(int grade, int gradeType)
        {
            if (activeButton.Name.Equals("btnFirstHalfTermBehaviourField"))
                if (activeButton.Tag == null)
                {
                    DBInsert.InsertGrade(studentJMBG, subjectId, grade, 3, 0, DateTime.Now, 1, 0, 1, dbConnection.GetConnection());
                    // Reads the new id from the connection right after the insert, so no other
                    // insert may run on it in between.
                    setGrade(activeButton, grade, DBSelect.GetLastInsertId(dbConnection.GetConnection()), DateTime.Now);
                }
                else
                {
                    DBInsert.UpdateGrade(int.Parse(activeButton.Tag.ToString()), grade, 3, DateTime.Now, dbConnection.GetConnection());
                    setGrade(activeButton, grade, int.Parse(activeButton.Tag.ToString()), DateTime.Now);
                }
            else if (activeButton.Name.Equals("btnFirstTermBehaviourField"))
                if (activeButton.Tag == null)
                {
                    DBInsert.InsertGrade(studentJMBG, subjectId, grade, 3, 0, DateTime.Now, 1, 0, 2, dbConnection.GetConnection());
                    setGrade(activeButton, grade, DBSelect.GetLastInsertId(dbConnection.GetConnection()), DateTime.Now);
                }
                else
                {
                    DBInsert.UpdateGrade(int.Parse(activeButton.Tag.ToString()), grade, 3, DateTime.Now, dbConnection.GetConnection());
                    setGrade(activeButton, grade, int.Parse(activeButton.Tag.ToString()), DateTime.Now);
                }
            else if (activeButton.Name.Equals("btnSecondHalfTermBehaviourField"))
                if (activeButton.Tag == null)
                {
                    DBInsert.InsertGrade(studentJMBG, subjectId, grade, 3, 0, DateTime.Now, 1, 0, 3, dbConnection.GetConnection());
                    setGrade(activeButton, grade, DBSelect.GetLastInsertId(dbConnection.GetConnection()), DateTime.Now);
                }
                else
                {
                    DBInsert.UpdateGrade(int.Parse(activeButton.Tag.ToString()), grade, 3, DateTime.Now, dbConnection.GetConnection());
                    setGrade(activeButton, grade, int.Parse(activeButton.Tag.ToString()), DateTime.Now);
                }
            else if (activeButton.Name.Equals("btnSecondTermBehaviourField"))
                if (activeButton.Tag == null)
                {
                    DBInsert.InsertGrade(studentJMBG, subjectId, grade, 3, 0, DateTime.Now, 1, 0, 4, dbConnection.GetConnection());
                    setGrade(activeButton, grade, DBSelect.GetLastInsertId(dbConnection.GetConnection()), DateTime.Now);
                }
                else
                {
                    DBInsert.UpdateGrade(int.Parse(activeButton.Tag.ToString()), grade, 3, DateTime.Now, dbConnection.GetConnection());
                    setGrade(activeButton, grade, int.Parse(activeButton.Tag.ToString()), DateTime.Now);
                }
        }

        /// <summary>
        /// Stores the id in Tag, the date as text and the grade's image. A grade outside 1 to 5
        /// leaves the button untouched, Tag included.
        /// </summary>
        private void setGrade(Button button, int grade, int gradeId, DateTime date)
        {
            switch (grade)
            {
                case 1:
                    button.Tag = gradeId;
                    button.Text = date.ToShortDateString();
                    button.Image = Resources.numBlackOne;
                    break;
                case 2:
                    button.Tag = gradeId;
                    button.Text = date.ToShortDateString();
                    button.Image = Resources.numBlackTwo;
                    break;
                case 3:
                    button.Tag = gradeId;
                    button.Text = date.ToShortDateString();
                    button.Image = Resources.numBlackThree;
                    break;
                case 4:
                    button.Tag = gradeId;
                    button.Text = date.ToShortDateString();
                    button.Image = Resources.numBlackFour;
                    break;
                case 5:
                    button.Tag = gradeId;
                    button.Text = date.ToShortDateString();
                    button.Image = Resources.numBlackFive;
                    break;
            }
        }

        private void btnFirstTermGradesPrint_Click(object sender, EventArgs e)
        {
            List<Student> students = new List<Student>();
            // Loads with 2 and reports as term 1; the second-term handler loads with 4 and reports
            // as term 2. The local list hides the students field.
            Student s = DBSelect.GetStudentSubjectAndGrades(studentJMBG, 2, dbConnection.GetConnection());
            s.Term = 1;
            students.Add(s);
            FormReportViewer formReportViewer = new FormReportViewer(this, "Reports\\ReportGrades.rdlc");
            formReportViewer.AddDataSource("Students", students);
            formReportViewer.AddDataSource("Subjects", students[0].Subjects);
            formReportViewer.RefreshReport();
            // This form is hidden rather than closed and is handed to the viewer as its owner.
            this.Hide();
            formReportViewer.Show();
        }

        private void btnSecondTermGradesPrint_Click(object sender, EventArgs e)
        {
            List<Student> students = new List<Student>();
            Student s = DBSelect.GetStudentSubjectAndGrades(studentJMBG, 4, dbConnection.GetConnection());
            s.Term = 2;
            students.Add(s);
            FormReportViewer formReportViewer = new FormReportViewer(this, "Reports\\ReportGrades.rdlc");
            formReportViewer.AddDataSource("Students", students);
            formReportViewer.AddDataSource("Subjects", students[0].Subjects);
            formReportViewer.RefreshReport();
            this.Hide();
            formReportViewer.Show();
        }

        private void validateTextBox(object sender, KeyPressEventArgs e)
        {
            // Swallows any key that is not a digit by marking it handled.
            if (!Char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns the last field in list order whose text is empty. Because remarkFields runs 18
        /// to 11, the first remark goes to field 11, the next to 12, and so on. When all eight are
        /// filled, it returns a new Button that is not on the form.
        /// </summary>
        private Button GetNextFreeGradeField(List<Button> buttonFields)
        {
            Button returnButton = new Button();
            foreach (Button button in buttonFields)
            {
                if (button.Text.CompareTo(string.Empty) == 0)
                {
                    returnButton = button;
                }
            }
            return returnButton;
        }

        private void setRemark(Button button, int gradeId, DateTime date, String description)
        {
            button.Tag = gradeId;
            // The date and description are separated by two spaces; Tag holds the id as an int.
            button.Text = date.ToShortDateString() + "  " + description;
        }

        private void ClearRemarkFields(List<Button> gradeFields)
        {
            foreach (Button button in gradeFields)
            {
                button.Text = "";
                button.Tag = null;
            }
        }

        private void fillRemarks()
        {
            ClearRemarkFields(remarkFields);
            // Fields are cleared first, so remarks of the previous student never remain.
            remarks = DBSelect.GetStudentRemarks(studentJMBG, 2, dbConnection.GetConnection());
            foreach (GradeValues remark in remarks)
            {
                setRemark(GetNextFreeGradeField(remarkFields), remark.GetGradeValuesId(), remark.GetGradeDate(), remark.GetGradeValuesDescription());
            }
        }

        public bool GetRemarkHandling()
        {
            return remarkHandling;
        }

        public void SetToUpdateRemark(bool toUpdateRemark)
        {
            this.toUpdateRemark = toUpdateRemark;
        }

        public void SetToDeleteRemark(bool toDeleteRemark)
        {
            this.toDeleteRemark = toDeleteRemark;
        }

        /// <summary>
        /// Inserts into the database only for a button in remarkFields; the button is redrawn in
        /// every case.
        /// </summary>
        public void setRemarkAndInsert(int remarkId, String remarkDescription, Button remarkFieldButton)
        {
            if (remarkFields.Contains(remarkFieldButton))
                DBInsert.InsertRemark(studentJMBG, remarkId, DateTime.Now, dbConnection.GetConnection());
            setRemark(remarkFieldButton, remarkId, DateTime.Now, remarkDescription);
        }

        public void setRemarkAndUpdate(int remarkId, String remarkDescription, Button remarkFieldButton)
        {
            // Reads the old id from Tag before setRemark overwrites it with the new one; the cast
            // needs Tag to be an int as stored by setRemark.
            DBInsert.UpdateRemark(studentJMBG, remarkId, (int)remarkFieldButton.Tag, dbConnection.GetConnection());
            setRemark(remarkFieldButton, remarkId, DateTime.Now, remarkDescription);
        }

        /// <summary>
        /// Passes the id as text and then returns the button to the empty state.
        /// </summary>
        public void deleteRemark(String remarkId, Button remarkButton)
        {
            DBInsert.DeleteRemark(remarkId, studentJMBG, dbConnection.GetConnection());
            remarkButton.Text = String.Empty;
            remarkButton.Tag = null;
        }

        /// <summary>
        /// A filled field opens FormGradeAsk and then, by the flags it leaves, FormRemarks to
        /// replace the remark or deleteRemark to remove it. An empty field goes straight to
        /// FormRemarks. Both remark flags are cleared after use so the next click starts clean.
        /// </summary>
        private void buttonRemarkField_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            if (button.Tag != null)
            {
                remarkHandling = true;
                FormGradeAsk formGradeAsk = new FormGradeAsk(button, this);
                this.Enabled = false;
                button.BackColor = Color.Yellow;
                formGradeAsk.ShowDialog(this);
                this.Enabled = true;
                button.BackColor = Color.White;
                if (toUpdateRemark)
                {
                    FormRemarks formRemarks;
                    if (remarkFields.Contains(button))
                        formRemarks = new FormRemarks(studentJMBG, DBSelect.GetStudentRemarks(studentJMBG, 2, dbConnection.GetConnection()), classId, button, this, dbConnection);
                    else
                        formRemarks = new FormRemarks(studentJMBG, DBSelect.GetStudentRemarks(studentJMBG, 4, dbConnection.GetConnection()), classId, button, this, dbConnection);
                    formRemarks.ShowDialog(this);
                    toUpdateRemark = false;
                }
                else if (toDeleteRemark)
                {
                    if (remarkFields.Contains(button))
                        deleteRemark(button.Tag.ToString(), button);
                    toDeleteRemark = false;
                }
                remarkHandling = false;
            }
            else
            {
                if (remarkFields.Contains(button))
                {
                    FormRemarks formRemarks = new FormRemarks(studentJMBG, DBSelect.GetStudentRemarks(studentJMBG, 2, dbConnection.GetConnection()), classId, button, this, dbConnection);
                    formRemarks.ShowDialog(this);
                }
                else
                {
                    FormRemarks formRemarks = new FormRemarks(studentJMBG, DBSelect.GetStudentRemarks(studentJMBG, 4, dbConnection.GetConnection()), classId, button, this, dbConnection);
                    formRemarks.ShowDialog(this);
                }
            }
        }

        private void btnAbsences_Click(object sender, EventArgs e)
        {
            // Passes this form as the previous form and only hides it, so the absence form can
            // return here.
            FormAbsenceManagement faManagement = new FormAbsenceManagement(studentJMBG, teachersJMBG, classId, logForm, this, subjectForm, classesForm, dbConnection);
            faManagement.Show();
            this.Hide();
        }
    }
}
