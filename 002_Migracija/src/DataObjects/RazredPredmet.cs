/*
 * Holds one RazredPredmet row as three integers (subject id, Izborni, Prosek), all set through the
 * constructor; Helper.SubjectIsObligatory reads the same izborni column directly from the database
 * rather than through this type.
 */
namespace Migracija.DataObjects
{
    class RazredPredmet
    {
        private int idPredmeta;
        private int izborni;
        private int prosek;

        public int IdPredmeta { get { return idPredmeta; } set { idPredmeta = value; } }
        public int Izborni { get { return izborni; } set { izborni = value; } }
        public int Prosek { get { return prosek; } set { prosek = value; } }

        public RazredPredmet(int idPredmeta, int izborni, int prosek)
        {
            this.idPredmeta = idPredmeta;
            this.izborni = izborni;
            this.prosek = prosek;
        }

    }
}
