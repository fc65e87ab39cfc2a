/*
 * Mutable holder for the school-year record: its id, the current year label, school contact
 * details, director and authorised-person data, a Cyrillic-data flag and two start/end date pairs.
 * There is no constructor, so every field starts at its default until assigned: strings are null,
 * the id is 0, CirilicniPodaci is false and the DateTime fields are DateTime.MinValue. Odeljenje
 * links to one instance through its SkolskaGodina property.
 */
using System;

namespace Migracija.DataObjects
{
    class SkolskaGodina
    {
        private int idSkolskaGodina;
        private string tekucaSkolskaGodina;
        private string adresa;
        private string grad;
        private string telefon;
        private string email;
        private string sajt;
        private string idSkole;
        private string nazivSkole;
        private string direktor;
        private string direktorPin;
        private string ovlascenoLice;
        private string telefonOvlascenogLica;
        /// <summary>
        /// Plain flag with no logic here; it defaults to false until assigned.
        /// </summary>
        private bool cirilicniPodaci;
        /// <summary>
        /// The four DateTime fields form two pairs (PrvoPocetak/PrvoKraj and
        /// DrugoPocetak/DrugoKraj); nothing here checks that a start precedes its end.
        /// </summary>
        private DateTime prvoPocetak;
        private DateTime prvoKraj;
        private DateTime drugoPocetak;
        private DateTime drugoKraj;

        public int IdSkolskaGodina { get { return idSkolskaGodina; } set { idSkolskaGodina = value; } }
        public string TekucaSkolskaGodina { get { return tekucaSkolskaGodina; } set { tekucaSkolskaGodina = value; } }
        public string Adresa { get { return adresa; } set { adresa = value; } }
        public string Grad { get { return grad; } set { grad = value; } }
        public string Telefon { get { return telefon; } set { telefon = value; } }
        public string Email { get { return email; } set { email = value; } }
        public string Sajt { get { return sajt; } set { sajt = value; } }
        public string IdSkole { get { return idSkole; } set { idSkole = value; } }
        public string NazivSkole { get { return nazivSkole; } set { nazivSkole = value; } }
        public string Direktor { get { return direktor; } set { direktor = value; } }
        public string DirektorPin { get { return direktorPin; } set { direktorPin = value; } }
        public string OvlascenoLice { get { return ovlascenoLice; } set { ovlascenoLice = value; } }
        public string TelefonOvlascenogLica { get { return telefonOvlascenogLica; } set { telefonOvlascenogLica = value; } }
        public bool CirilicniPodaci { get { return cirilicniPodaci; } set { cirilicniPodaci = value; } }
        public DateTime PrvoPocetak { get { return prvoPocetak; } set { prvoPocetak = value; } }
        public DateTime PrvoKraj { get { return prvoKraj; } set { prvoKraj = value; } }
        public DateTime DrugoPocetak { get { return drugoPocetak; } set { drugoPocetak = value; } }
        public DateTime DrugoKraj { get { return drugoKraj; } set { drugoKraj = value; } }
                
    }
}
