/*
 * Plain data holder for a Nastavnik record: a JMBG string and an integer Ucitelj value, both set
 * by the constructor and both changeable through properties.
 */
namespace Migracija.DataObjects
{
    class Nastavnik
    {
        private string jmbgNastavnik;
        private int ucitelj;

        public string JmbgNastavnik { get { return jmbgNastavnik; } set { jmbgNastavnik = value; } }
        public int Ucitelj { get { return ucitelj; } set { ucitelj = value; } }

        public Nastavnik(string jmbgNastavnik, int ucitelj)
        {
            this.jmbgNastavnik = jmbgNastavnik;
            this.ucitelj = ucitelj;
        }
    }
}
