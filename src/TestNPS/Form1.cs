/*
 * Loads the questions from pytania.txt, shows their text in the checked list and, when the button
 * is clicked, counts each checked question into the static ListaW results by group and area before
 * opening frmWynik as a modal dialog. ListaW is static, so its counts stay shared with other code
 * after this form tallies them.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TestBravermana
{
    public partial class Form1 : Form
    {
        // grupy pytań w kolejności numerów grup z pliku pytania.txt
        public static Wynik[] ListaW = { new Wynik("Dopamina"), new Wynik("Acetylocholina"), new Wynik("GABA"), new Wynik("Serotonina"), new Wynik("Inne") };
        public static string Nazwisko = "";

        private string[][] pytania;  // każde pytanie: grupa; obszar; znak; treść

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Splitting with a limit of 4 keeps any further ';' inside the question text. A line
            // with fewer than three separators has no pytanie[3] and throws here. List items
            // follow line order, so a checked index is also an index into pytania.
            pytania = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pytania.txt"), Encoding.UTF8)
                .Select(linia => linia.Split(new[] { ';' }, 4)).ToArray();
            foreach (string[] pytanie in pytania)
            {
                clbPytania.Items.Add(pytanie[3]);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // liczymy od nowa, żeby po powrocie z podsumowania nic nie było liczone dwa razy
            foreach (Wynik w in ListaW)
            {
                Array.Clear(w.dominacja, 0, 4);
                Array.Clear(w.deficyt, 0, 4);
            }

            foreach (int i in clbPytania.CheckedIndices)
            {
                // The group selects a Wynik in ListaW (0 to 4) and the area selects one of its
                // four slots. For example, the line "3;1;-" adds one to ListaW[3].deficyt[1]. Any
                // sign other than "+" counts as deficyt.
                int grupa = int.Parse(pytania[i][0]);
                int obszar = int.Parse(pytania[i][1]);
                if (pytania[i][2] == "+") ListaW[grupa].dominacja[obszar]++;
                else ListaW[grupa].deficyt[obszar]++;
            }

            // ShowDialog blocks until the summary closes, and a later click recounts from the
            // checks as they stand then.
            new frmWynik().ShowDialog();
        }
    }
}
