/*
 * Holds the two integer codes of an ObrazovniProfil plus a Stepen string; the constructor sets
 * only the two codes, so Stepen stays null until the property is assigned.
 */
using System;

namespace Migracija.DataObjects
{
    class ObrazovniProfil
    {
        private Int32 sifraPodRada;
        private Int32 sifraObrProf;
        private string stepen;

        public Int32 SifraPodRada { get { return sifraPodRada; } set { sifraPodRada = value; } }
        public Int32 SifraObrProf { get { return sifraObrProf; } set { sifraObrProf = value; } }
        public string Stepen { get { return stepen; } set { stepen = value; } }
        public ObrazovniProfil(Int32 sifraPodRada, Int32 sifraObrProf)
        {
            this.sifraObrProf = sifraObrProf;
            this.sifraPodRada = sifraPodRada;
        }
    }
}
