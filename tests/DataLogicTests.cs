/*
 * Each test builds a fresh database from schema.sql and the datalogic.sql seed through TestDb and
 * opens one connection to it. The test then calls DBSelect's static queries directly and pins
 * their results to values in that seed. Nested using blocks dispose the connection before the
 * TestDb, so nothing stays open on the database once a test ends.
 */
using System.Linq;
using DataLogic;
using DataLogic.DBQueries;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Job D1: DBSelect on db/schema.sql, seed tests/Data/datalogic.sql. The calls the screens make
    /// are tested through the screens (NastavnickiTests, NastavnickiGradingTests,
    /// NastavnickiDescriptiveTests); these are the calls no screen makes, and the rules the screens'
    /// branches rest on.
    /// </summary>
    public class DataLogicTests
    {
        /// <summary>
        /// Student identifiers from the seed, passed wherever DBSelect takes a student, as
        /// isSubjectAvailableByStudentJMBG does.
        /// </summary>
        const string Marko = "901", Jana = "902";

        [Fact]
        public void D1_CallsNoScreenMakes()
        {
            // The inner using ends first, so the connection is disposed before db.
            using (var db = new TestDb("datalogic.sql"))
            using (var conn = new DBConnection(db.Name).GetConnection())
            {
                // Single on the second call also proves there is exactly one label: it throws on
                // none or on more than one.
                Assert.Equal(2, DBSelect.getClassesLabels("111", "2", conn).Count);
                Assert.Equal("1", DBSelect.getClassesLabels("222", "4", conn).Single().getClassId());
                Assert.Equal(new[] { "2" }, DBSelect.GetTeacherSubjectsForClass("111", "2", conn));
                Assert.Equal(new[] { "2" }, DBSelect.getTeacherNonDescriptiveSubjectsForStudent("111", Marko, "1", conn));
                // Sorted before comparing, because the query's row order is not part of the rule
                // being tested.
                Assert.Equal(new[] { 1, 2, 3, 4 }, DBSelect.GetStudentSubjects("1", Marko, conn).OrderBy(s => s));
                // For the same student, subject "2" is available and subject "4" is not, so the
                // query tells subjects apart rather than answering for every one.
                Assert.True(DBSelect.isSubjectAvailableByStudentJMBG(conn, Jana, "2"));
                Assert.False(DBSelect.isSubjectAvailableByStudentJMBG(conn, Jana, "4"));
                // Single throws unless exactly one concluded grade comes back for this student,
                // semester "2" and term 2.
                Assert.Equal(4, DBSelect.GetStudentConcludedGradesBySemester(Marko, "2", 2, conn).Single().GetGrade());
                // Counts grades across the whole seed, with no filter by student or subject.
                Assert.Equal(6, DBSelect.GetTotalNumberOfGrades(conn));
            }
        }

        [Fact]
        public void RulesOfTermTeachersSubjectsAndGrades()
        {
            using (var db = new TestDb("datalogic.sql"))
            using (var conn = new DBConnection(db.Name).GetConnection())
            {
                // The seed's first term (2024-09-01 to 2025-01-31) is over: the second term.
                Assert.Equal(2, DBSelect.GetTermFromDate(conn));
                // Each pair below gives the same query one true case and one false case, so a
                // query that always answered the same way would fail.
                Assert.True(DBSelect.isClassTeacher(conn, "1111"));
                Assert.False(DBSelect.isClassTeacher(conn, "2222"));
                Assert.True(DBSelect.isThisClassTeacher(conn, "111", "1"));
                Assert.False(DBSelect.isThisClassTeacher(conn, "111", "2"));
                Assert.True(DBSelect.isTeacherSubjectInMoreClasses(conn, "111", "2"));
                Assert.False(DBSelect.isTeacherSubjectInMoreClasses(conn, "222", "4"));
                Assert.True(DBSelect.IsAvgSubject("1", "2", conn));
                Assert.False(DBSelect.IsAvgSubject("1", "3", conn));
                Assert.True(DBSelect.IsDescriptiveSubject(Marko, "3", conn));
                Assert.False(DBSelect.IsDescriptiveSubject(Marko, "2", conn));
                // The same student and subject give 4 for the third argument 1 and 0 for 2, so the
                // third argument decides which grade is read.
                Assert.Equal(4, DBSelect.GetConcluded(Marko, 2, 1, conn));
                Assert.Equal(0, DBSelect.GetConcluded(Marko, 2, 2, conn));
                // An empty id yields an empty string, not an exception.
                Assert.Equal("", DBSelect.GetGradeDescription("", conn));
            }
        }
    }
}
