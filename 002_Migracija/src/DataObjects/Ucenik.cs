/*
 * Carries one Ucenik row: the pupil's JMBG, class id, two profile codes, a level code and razred.
 * One constructor sets only the JMBG and class id; the other sets all six values.
 */
using System;

namespace Migracija.DataObjects
{
    class Ucenik
    {
        private string jmbgUcenik;
        private Int32 idOdeljenja;
        private Int32 sifraObrProf;
        private Int32 sifraPodRada;
        private string sifraStepena;
        private string razred;

        public string JmbgUcenik { get { return jmbgUcenik; } set { jmbgUcenik = value; } }
        public Int32 IdOdeljenja { get { return idOdeljenja; } set { idOdeljenja = value; } }
        public Int32 SifraObrProf { get { return sifraObrProf; } set { sifraObrProf = value; } }
        public Int32 SifraPodRada { get { return sifraPodRada; } set { sifraPodRada = value; } }
        public string SifraStepena { get { return sifraStepena; } set { sifraStepena = value; } }
        public string Razred { get { return razred; } set { razred = value; } }

        /// <summary>
        /// Leaves SifraObrProf and SifraPodRada at 0 and SifraStepena and Razred at null, so
        /// callers must not treat those as real codes.
        /// </summary>
        public Ucenik(string jmbgUcenik, Int32 idOdeljenja)
        {
            this.jmbgUcenik = jmbgUcenik;
            this.idOdeljenja = idOdeljenja;
        }

        public Ucenik(string jmbgUcenik, Int32 idOdeljenja, Int32 sifraObrProf, Int32 sifraPodRada, string sifraStepena, string razred)
        {
            this.jmbgUcenik = jmbgUcenik;
            this.idOdeljenja = idOdeljenja;
            this.sifraObrProf = sifraObrProf;
            this.sifraPodRada = sifraPodRada;
            this.sifraStepena = sifraStepena;
            this.razred = razred;
        }
    }
}
