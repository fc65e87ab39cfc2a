/*
 * Mutable holder for one Odeljenje row: its id, razred, indeks, a teacher JMBG and a linked
 * SkolskaGodina object; with no constructor, every field starts at its default (0 or null) until
 * set.
 */
namespace Migracija.DataObjects
{
    class Odeljenje
    {
        private int idOdeljenja;
        private string razred;
        private string indeks;
        private string jmbgNastavnik;
        private SkolskaGodina skolskaGodina;

        public int IdOdeljenja { get { return idOdeljenja; } set { idOdeljenja = value; } }
        public string Razred { get { return razred; } set { razred = value; } }
        public string Indeks { get { return indeks; } set { indeks = value; } }
        public string JmbgNastavnik { get { return jmbgNastavnik; } set { jmbgNastavnik = value; } }
        internal SkolskaGodina SkolskaGodina { get { return skolskaGodina; } set { skolskaGodina = value; } }
                
    }
}
