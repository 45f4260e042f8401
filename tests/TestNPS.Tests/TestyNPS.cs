using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TestBravermana;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TestNPS.Tests
{
    public class TestyNPS
    {
        static T Pole<T>(object okno, string nazwa)
        {
            return (T)okno.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
        }

        // klika przycisk; gdy ten otworzy okno modalne, wykonuje na nim naOknie
        static void Klik(Button przycisk, Action<Form> naOknie)
        {
            var zegar = new Timer { Interval = 300 };
            zegar.Tick += (s, e) => { zegar.Stop(); naOknie(Application.OpenForms.Cast<Form>().Last()); };
            zegar.Start();
            przycisk.PerformClick();
            zegar.Stop();
        }

        [Fact]
        public void Test_liczy_zaznaczenia_w_grupach_i_obszarach_a_po_powrocie_liczy_od_nowa()
        {
            using (var test = new Form1())
            {
                test.Show();
                var lista = Pole<CheckedListBox>(test, "clbPytania");
                Assert.Equal(40, lista.Items.Count);
                string[] linie = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pytania.txt"));
                foreach (string pytanie in new[] { "0;0;+", "0;2;+", "3;1;-", "3;3;-" })
                {
                    lista.SetItemChecked(Array.FindIndex(linie, l => l.StartsWith(pytanie)), true);
                }

                string okno = null;
                Klik(Pole<Button>(test, "button1"), wynik => { okno = wynik.Text; Pole<Button>(wynik, "button2").PerformClick(); });
                Assert.Equal("PODSUMOWANIE", okno);
                Assert.Equal(new[] { 1, 0, 1, 0 }, Form1.ListaW[0].dominacja);
                Assert.Equal(new[] { 0, 1, 0, 1 }, Form1.ListaW[3].deficyt);
                Assert.Equal(4, Form1.ListaW.Sum(w => w.dominacja.Sum() + w.deficyt.Sum()));

                Assert.Equal(4, lista.CheckedIndices.Count);
                lista.SetItemChecked(Array.FindIndex(linie, l => l.StartsWith("3;3;-")), false);
                Klik(Pole<Button>(test, "button1"), wynik => Pole<Button>(wynik, "button2").PerformClick());
                Assert.Equal(new[] { 1, 0, 1, 0 }, Form1.ListaW[0].dominacja);
                Assert.Equal(new[] { 0, 1, 0, 0 }, Form1.ListaW[3].deficyt);
                Assert.Equal(3, Form1.ListaW.Sum(w => w.dominacja.Sum() + w.deficyt.Sum()));
            }
        }
    }
}
