using System;
using System.Linq;
using DataLogic;
using DataLogic.DBQueries;
using DataLogic.Model;
using Xunit;

namespace Tests
{
    /// <summary>Job D1: DBSelect and DBInsert on db/schema.sql, seed tests/Data/datalogic.sql.</summary>
    public class DataLogicTests
    {
        const string Marko = "901", Jana = "902";

        [Fact]
        public void Login()
        {
            using (var db = new TestDb("datalogic.sql"))
            using (var conn = new DBConnection(db.Name).GetConnection())
            {
                Assert.Equal("1000", DBSelect.GetPrincipalPin(conn));
                Assert.Equal(new[] { "1111", "2222" }, DBSelect.GetTeachersPins(conn).OrderBy(p => p));
                Assert.True(DBSelect.isClassTeacher(conn, "1111"));
                Assert.False(DBSelect.isClassTeacher(conn, "2222"));
                Assert.Equal("222", DBSelect.getTeacherJMBG(conn, "2222"));
                Assert.Equal(2, DBSelect.GetNumberOfTeacherSubjects(conn, "1111"));
                Assert.Equal("Гимназија", DBSelect.GetSchoolName(conn));
                Assert.Equal("Петар Петровић", DBSelect.getPrinicipalName(conn));
                Assert.Equal(2, DBSelect.GetTermFromDate(conn));
            }
        }

        [Fact]
        public void ClassesAndTeachers()
        {
            using (var db = new TestDb("datalogic.sql"))
            using (var conn = new DBConnection(db.Name).GetConnection())
            {
                Assert.Equal(new[] { "I-1-1", "II-2-2" }, DBSelect.getClassesLabels(null, null, conn).Select(l => l.getGrade() + "-" + l.getIndex() + "-" + l.getClassId()));
                Assert.Equal(2, DBSelect.getClassesLabels("111", "2", conn).Count);
                Assert.Equal("1", DBSelect.getClassesLabels("222", "4", conn).Single().getClassId());
                Assert.Equal("111", DBSelect.getClassTeacher("1", conn));
                Assert.True(DBSelect.isThisClassTeacher(conn, "111", "1"));
                Assert.False(DBSelect.isThisClassTeacher(conn, "111", "2"));
                Assert.Equal("Ана Анић", DBSelect.getTeachersName("111", conn) + " " + DBSelect.getTeachersLastName("111", conn));
                Assert.Equal("1", DBSelect.getTeachersClass("111", conn));
                Assert.Equal("I-1", DBSelect.getTeachersClassLabel("111", conn));
                Assert.Equal("II-2", DBSelect.getClassLabel("2", conn));
                Assert.Equal("II", DBSelect.getGeneration("2", conn));
                Assert.Equal("Математика", DBSelect.getSubjectName("2", conn));
                Assert.Equal(new[] { "2", "3" }, DBSelect.getAllTeacherSubjects("111", conn).OrderBy(s => s));
                Assert.Equal(new[] { "2" }, DBSelect.GetTeacherSubjectsForClass("111", "2", conn));
                Assert.Equal(new[] { "2" }, DBSelect.getTeacherNonDescriptiveSubjectsForStudent("111", Marko, "1", conn));
                Assert.True(DBSelect.isTeacherSubjectInMoreClasses(conn, "111", "2"));
                Assert.False(DBSelect.isTeacherSubjectInMoreClasses(conn, "222", "4"));
                Assert.Equal("1", DBSelect.getTeacherSubjectClass(conn, "222", "4"));
            }
        }

        [Fact]
        public void Students()
        {
            using (var db = new TestDb("datalogic.sql"))
            using (var conn = new DBConnection(db.Name).GetConnection())
            {
                Assert.Equal(new[] { Marko, Jana }, DBSelect.getStudentsByClassId("1", conn));
                Assert.Equal(new[] { Marko }, DBSelect.getStudentsByClassIdAndSubjectId("1", "4", conn));
                Assert.Equal("Јана Јанковић", DBSelect.getStudentName(Jana, conn) + " " + DBSelect.getStudentLastName(Jana, conn));
                Assert.Equal(2, DBSelect.GetStudentOrderNumber(Jana, conn));
                Assert.Equal(new[] { 1, 2, 3, 4 }, DBSelect.GetStudentSubjects("1", Marko, conn).OrderBy(s => s));
                Assert.Equal(new[] { 2, 3, 4 }, DBSelect.GetStudentSubjectsWithoutBehaviour("1", Marko, conn).OrderBy(s => s));
                Assert.True(DBSelect.isSubjectAvailableByStudentJMBG(conn, Jana, "2"));
                Assert.False(DBSelect.isSubjectAvailableByStudentJMBG(conn, Jana, "4"));
            }
        }

        [Fact]
        public void Grades()
        {
            using (var db = new TestDb("datalogic.sql"))
            using (var conn = new DBConnection(db.Name).GetConnection())
            {
                DBInsert.InsertGrade(Jana, "2", 3, 1, 0, new DateTime(2024, 10, 5), 0, 0, 1, conn);
                int id = DBSelect.GetLastInsertId(conn);
                Assert.Equal(7, id);
                DBInsert.UpdateGrade(id, 4, 2, new DateTime(2024, 10, 6), conn);
                var g = DBSelect.GetStudentGrades(Jana, "2", conn).Single();
                Assert.Equal(new object[] { 4, 2, 1, new DateTime(2024, 10, 6), false }, new object[] { g.GetGrade(), g.GetGradeType(), g.GetSemester(), g.GetDate(), g.IsConcluded() });
                Assert.Equal(7, DBSelect.GetTotalNumberOfGrades(conn));
                DBInsert.DeleteGrade(id, conn);
                Assert.Equal(0, db.Count("ocena", "jmbg_ucenik = '902'"));

                Assert.Equal(4, DBSelect.GetStudentGrades(Marko, "2", conn).Count);
                Assert.Equal(4, DBSelect.GetStudentGradesWithoutConcluded(Marko, "2", 1, conn).Single().GetGrade());
                Assert.Equal(4, DBSelect.GetStudentConcludedGradesBySemester(Marko, "2", 2, conn).Single().GetGrade());
                Assert.Equal(4, DBSelect.GetConcluded(Marko, 2, 1, conn));
                Assert.Equal(0, DBSelect.GetConcluded(Marko, 2, 2, conn));
                Assert.Equal(3, DBSelect.GetStudentNoticeForSubject(2, Marko, 1, conn));
                Assert.Equal(5, DBSelect.GetBehaviourGrade(Marko, "2", conn));
                Assert.True(DBSelect.IsAvgSubject("1", "2", conn));
                Assert.False(DBSelect.IsAvgSubject("1", "3", conn));
                Assert.True(DBSelect.IsDescriptiveSubject(Marko, "3", conn));
                Assert.False(DBSelect.IsDescriptiveSubject(Marko, "2", conn));
                var d = DBSelect.GetStudentDescriptiveGrades(Marko, "3", conn).Single();
                Assert.Equal("21 истиче се", d.GetGrade() + " " + d.GetDescriptiveValue());
            }
        }

        [Fact]
        public void Remarks()
        {
            using (var db = new TestDb("datalogic.sql"))
            using (var conn = new DBConnection(db.Name).GetConnection())
            {
                Assert.Equal(new[] { 1, 2 }, DBSelect.GetAllRemarks(Marko, conn).Select(r => r.GetGradeValuesId()).OrderBy(i => i));
                var r1 = DBSelect.GetStudentRemarks(Marko, 2, conn).Single();
                Assert.Equal("Похвала 2024-11-01", r1.GetGradeValuesDescription() + " " + r1.GetGradeDate().ToString("yyyy-MM-dd"));

                DBInsert.InsertRemark(Jana, 1, new DateTime(2024, 12, 2), conn);
                DBInsert.UpdateRemark(Jana, 3, 1, conn);
                Assert.Equal("Ученица касни", DBSelect.GetStudentRemarks(Jana, 2, conn).Single().GetGradeValuesDescription());
                DBInsert.DeleteRemark("3", Jana, conn);
                Assert.Empty(DBSelect.GetStudentRemarks(Jana, 2, conn));

                Assert.Equal(4, DBInsert.InsertCustomRemark("Свој текст", conn));
                Assert.Equal("Свој текст", db.Scalar("select opis_napomene from napomena where id_napomene = 4"));
            }
        }

        [Fact]
        public void Absences()
        {
            using (var db = new TestDb("datalogic.sql"))
            using (var conn = new DBConnection(db.Name).GetConnection())
            {
                Assert.Equal(2, DBSelect.GetNumberOfAbsent(Marko, 1, true, conn));
                Assert.Equal(1, DBSelect.GetNumberOfAbsent(Marko, 1, false, conn));
                Assert.Equal(0, DBSelect.GetNumberOfAbsent(Marko, 2, true, conn));
                var a = DBSelect.GetStudentAbsenceClasses(Marko, 2, AbsenceType.Justified, conn).Single();
                Assert.Equal(new object[] { Marko, 2, new DateTime(2024, 10, 10), new DateTime(2024, 10, 10), "1,2", AbsenceType.Justified, 2 },
                    new object[] { a.StudentJMBG, a.Semester, a.DateFrom, a.DateTo, a.DistinctClasses, a.AbsenceType, a.AbsenceClassesCount });
                Assert.True(DBSelect.CheckIfAbsentDateExist(Marko, 2, AbsenceType.Unjustified, new DateTime(2024, 10, 11), conn));
                Assert.False(DBSelect.CheckIfAbsentDateExist(Marko, 2, AbsenceType.Justified, new DateTime(2024, 10, 11), conn));

                var added = new Absence(Jana, 4, new DateTime(2025, 3, 3), new DateTime(2025, 3, 4), "1-3", AbsenceType.Unjustified, 3);
                DBInsert.InsertAbsence(added, conn);
                Assert.Equal(3, DBSelect.GetNumberOfAbsent(Jana, 2, false, conn));
                var changed = new Absence(Jana, 4, new DateTime(2025, 3, 5), new DateTime(2025, 3, 5), "1-5", AbsenceType.Justified, 5);
                DBInsert.UpdateAbsence(added, changed, conn);
                Assert.Equal(0, DBSelect.GetNumberOfAbsent(Jana, 2, false, conn));
                Assert.Equal(5, DBSelect.GetNumberOfAbsent(Jana, 2, true, conn));
                DBInsert.UpdateStudentAbsent(Jana, 7, 2, true, conn);
                DBInsert.UpdateStudentAbsent(Jana, 1, 2, false, conn);
                Assert.Equal("7 1", db.Scalar("select concat(opravdani, ' ', neopravdani) from ucenik_izostanci where jmbg_ucenik = '902'"));
                DBInsert.DeleteAbsence(changed, conn);
                Assert.Equal(0, db.Count("ucenik_izostanci", "jmbg_ucenik = '902'"));
            }
        }

        [Fact]
        public void DescriptiveValuesAndTermReport()
        {
            using (var db = new TestDb("datalogic.sql"))
            using (var conn = new DBConnection(db.Name).GetConnection())
            {
                Assert.Equal(new[] { "21 истиче се", "22 напредује" }, DBSelect.GetGradeValuesByClassIdAndSubjectId("3", conn).Select(v => v.GetGradeValuesId() + " " + v.GetGradeValuesDescription()).OrderBy(x => x));
                Assert.Equal("одличан", DBSelect.GetGradeDescription("5", conn));
                Assert.Equal("", DBSelect.GetGradeDescription("", conn));
                Assert.Equal("напредује", DBSelect.GetDescriptionOfGrade(conn, 22));

                Student s = DBSelect.GetStudentSubjectAndGrades(Marko, 2, conn);
                Assert.Equal(new object[] { "Марковић Марко", 1, "I-1", "Ана Анић", "5", "2", "1" },
                    new object[] { s.Name, s.OrderNumber, s.ClassLabel, s.ClassTeacherName, s.ConludedBehaviourGrade, s.NumberOfJustifiedAbsents, s.NumberOfUnjustifiedAbsents });
                Assert.Equal("1,2", s.АbsentsJustified.Single().DistinctClasses);
                Assert.Equal("3", s.AbsentsUnjustified.Single().DistinctClasses);
                Assert.Equal("Похвала", s.RemarkValue1);
                Assert.Null(s.RemarkValue2);
                Assert.Equal(new[] { "2", "3", "4" }, s.Subjects.Select(x => x.SubjectId).OrderBy(x => x));
                Subject math = s.Subjects.Single(x => x.SubjectId == "2");
                Assert.Equal(new[] { "Математика", "4", "врло добар", "4", "врло добар", null, "5", "2", null },
                    new[] { math.SubjectName, math.ConcludedGrade, math.ConcludedGradeDescription, math.GradeValue11, math.GradeDescription11, math.GradeValue12, math.GradeValue21, math.GradeType21, math.GradeValue22 });
                Subject music = s.Subjects.Single(x => x.SubjectId == "3");
                Assert.True(music.IsDescriptive);
                Assert.Equal("21 истиче се", music.GradeValue21 + " " + music.GradeDescription21);
                Assert.Equal("", s.Subjects.Single(x => x.SubjectId == "4").ConcludedGrade);
            }
        }
    }
}
