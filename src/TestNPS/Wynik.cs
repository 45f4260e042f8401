namespace TestBravermana
{
    // wynik jednej grupy pytań: liczba zaznaczonych pytań w każdym z 4 obszarów
    public class Wynik
    {
        public string Nazwa;    // nazwa grupy, w pliku .xtb także nazwa znacznika
        /// <summary>
        /// Indexed by area 0–3 from pytania.txt and cleared before each count.
        /// </summary>
        public int[] dominacja = new int[4];
        public int[] deficyt = new int[4];
        public int procDominacja;
        public int procDeficyt;

        public Wynik(string nazwa)
        {
            Nazwa = nazwa;
        }
    }
}
