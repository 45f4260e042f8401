/*
 * xUnit tests drive the forms through reflection on their private fields, and they use a timer to
 * act on modal dialogs. Parallel runs are switched off because the tests share the static
 * Form1.ListaW. The last test runs the built program under mono with a temporary HOME, uses
 * xdotool to act as the user, and then checks the .xtb file that was saved on the Desktop.
 */
using System;
using System.Diagnostics;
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
        /// <summary>
        /// GetField returns null for an unknown name, which makes GetValue throw, so a renamed
        /// field fails the test here.
        /// </summary>
        static T Pole<T>(object okno, string nazwa)
        {
            return (T)okno.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
        }

        // klika przycisk; gdy ten otworzy okno modalne, wykonuje na nim naOknie
        static void Klik(Button przycisk, Action<Form> naOknie)
        {
            // The WinForms timer ticks on the UI thread inside the message loop that ShowDialog
            // runs, so naOknie can reach the dialog while PerformClick is still blocked. The
            // newest open form is taken to be that dialog.
            var zegar = new Timer { Interval = 300 };
            zegar.Tick += (s, e) => { zegar.Stop(); naOknie(Application.OpenForms.Cast<Form>().Last()); };
            zegar.Start();
            przycisk.PerformClick();
            // Stopping here keeps a click that opened no dialog from firing naOknie later on some
            // other form.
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
                // Each prefix picks the first line with that group, area and sign. Its index in
                // the file equals its index in the list, because Form1 adds the lines in order.
                foreach (string pytanie in new[] { "0;0;+", "0;2;+", "3;1;-", "3;3;-" })
                {
                    lista.SetItemChecked(Array.FindIndex(linie, l => l.StartsWith(pytanie)), true);
                }

                string okno = null;
                // The test relies on button2 to end the summary dialog so that PerformClick
                // returns.
                Klik(Pole<Button>(test, "button1"), wynik => { okno = wynik.Text; Pole<Button>(wynik, "button2").PerformClick(); });
                Assert.Equal("PODSUMOWANIE", okno);
                // "0;0;+" and "0;2;+" give dominacja {1,0,1,0} for group 0. "3;1;-" and "3;3;-"
                // give deficyt {0,1,0,1} for group 3. The total is 4.
                Assert.Equal(new[] { 1, 0, 1, 0 }, Form1.ListaW[0].dominacja);
                Assert.Equal(new[] { 0, 1, 0, 1 }, Form1.ListaW[3].deficyt);
                Assert.Equal(4, Form1.ListaW.Sum(w => w.dominacja.Sum() + w.deficyt.Sum()));

                Assert.Equal(4, lista.CheckedIndices.Count);
                // After "3;3;-" is unchecked, a second count must give 3 and not 7, which shows
                // that the counts were reset.
                lista.SetItemChecked(Array.FindIndex(linie, l => l.StartsWith("3;3;-")), false);
                Klik(Pole<Button>(test, "button1"), wynik => Pole<Button>(wynik, "button2").PerformClick());
                Assert.Equal(new[] { 1, 0, 1, 0 }, Form1.ListaW[0].dominacja);
                Assert.Equal(new[] { 0, 1, 0, 0 }, Form1.ListaW[3].deficyt);
                Assert.Equal(3, Form1.ListaW.Sum(w => w.dominacja.Sum() + w.deficyt.Sum()));
            }
        }

        [Fact]
        public void Podsumowanie_pokazuje_liczby_i_procenty_grup()
        {
            // ListaW is static, so counts left by other tests are cleared first.
            foreach (Wynik w in Form1.ListaW)
            {
                Array.Clear(w.dominacja, 0, 4);
                Array.Clear(w.deficyt, 0, 4);
            }
            // Group 1 dominacja totals 29, and 29 of 50 is 58%. Group 3 deficyt is 7, and 7 of 25
            // is 28%.
            Form1.ListaW[1].dominacja = new[] { 10, 9, 5, 5 };
            Form1.ListaW[3].deficyt[2] = 7;

            using (var wynik = new frmWynik())
            {
                wynik.Show();
                string tekst = string.Join("\n", Pole<TextBox>(wynik, "tb1").Lines);
                // Once every "\r\n" is removed, no bare "\n" remains, so every line break in the
                // text box is "\r\n".
                Assert.DoesNotContain("\n", Pole<TextBox>(wynik, "tb1").Text.Replace("\r\n", ""));
                Assert.Contains("Acetylocholina\nDominacja 58%    (29/50)\n     Umysł 10; Fizyczność 9; Osobowość 5; Charakter 5; \n" +
                    "Deficyt 0%   (0/25)\n     Umysł 0; Fizyczność 0; Osobowość 0; Charakter 0; \n", tekst);
                Assert.Contains("Serotonina\nDominacja 0%    (0/50)\n     Umysł 0; Fizyczność 0; Osobowość 0; Charakter 0; \n" +
                    "Deficyt 28%   (7/25)\n     Umysł 0; Fizyczność 0; Osobowość 7; Charakter 0; \n", tekst);
                Assert.Contains("Inne\nDominacja 0%    (0/31)", tekst);
                // Showing the summary is expected to set the percentage fields as well as the
                // text.
                Assert.Equal(new[] { 0, 58, 0, 0, 0 }, Form1.ListaW.Select(w => w.procDominacja));
                Assert.Equal(new[] { 0, 0, 0, 28, 0 }, Form1.ListaW.Select(w => w.procDeficyt));
            }
        }

        [Fact]
        public void Panel_nazwiska_bez_nazwiska_nie_zapisuje_i_nie_wraca_do_testu()
        {
            using (var wynik = new frmWynik())
            {
                wynik.Show();
                var panel = Pole<Panel>(wynik, "panelNazwisko");
                Pole<Button>(wynik, "button1").PerformClick();
                Assert.True(panel.Visible);

                // With an empty name, buttonNazwisko must open no dialog and leave the panel
                // shown. Then button2 must not close the window.
                Pole<TextBox>(wynik, "tb_Nazwisko").Text = "";
                bool dialog = false;
                Klik(Pole<Button>(wynik, "buttonNazwisko"), okno => { dialog = true; okno.Close(); });
                Assert.False(dialog);
                Assert.True(panel.Visible);

                Pole<Button>(wynik, "button2").PerformClick();
                Assert.True(wynik.Visible);
            }
        }

        [Fact]
        public void Nazwisko_bez_polskich_znakow_i_znakow_nie_bedacych_litera_ani_cyfra()
        {
            // The private methods are invoked by name. For example, " Łukasz Żak-Ślęzak!" is
            // expected to become "Lukasz Zak Slezak ".
            var wynik = new frmWynik();
            Func<string, string, string> funkcja = (nazwa, napis) =>
                (string)typeof(frmWynik).GetMethod(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wynik, new object[] { napis });
            Assert.Equal("Lukasz Zak Slezak ", funkcja("PoprawnyNapis", funkcja("BezPolskichZnakow", " Łukasz Żak-Ślęzak!")));
        }

        static void Xdotool(string polecenie)
        {
            using (var xdotool = Process.Start(new ProcessStartInfo("xdotool", polecenie) { UseShellExecute = false }))
            {
                // Each xdotool command may take up to 30 s. The command text is the assert
                // message, so a timeout shows which step stalled.
                Assert.True(xdotool.WaitForExit(30000), polecenie);
            }
        }

        [Fact]
        public void Zapis_wyniku_do_pliku_xtb_jak_robi_to_uzytkownik()
        {
            // A fresh HOME gives the program an empty Desktop, so the saved result is the single
            // file found there.
            string dom = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string biurko = Directory.CreateDirectory(Path.Combine(dom, "Desktop")).FullName;
            var start = new ProcessStartInfo("mono", "TestNPS.exe") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            start.EnvironmentVariables["HOME"] = dom;
            using (var program = Process.Start(start))
            {
                try
                {
                    // zaznacza 1. i 4. pytanie (0;0;+ i 0;1;-) i pokazuje wynik
                    Xdotool("search --sync --onlyvisible --name \"^Test NPS$\" windowfocus sleep 1 key space Down Down Down space Tab space");
                    // In the summary, Tab and space open the name panel, and then the name is
                    // typed.
                    Xdotool("search --sync --onlyvisible --name PODSUMOWANIE windowfocus sleep 1 key Tab space sleep 1 type \"Jan Kowalski-Nowak\"");
                    // Return submits the name and Return confirms the save window. The program is
                    // expected to exit on its own afterwards.
                    Xdotool("key Return search --sync --onlyvisible --name \"Save\" sleep 1 key Return");
                    Assert.True(program.WaitForExit(30000));
                }
                finally
                {
                    // Killing the program in finally keeps a stuck window from outliving the
                    // failed test.
                    if (!program.HasExited) program.Kill();
                }
            }

            string plik = File.ReadAllText(Directory.GetFiles(biurko).Single());
            // Group 0 has one dominacja and one deficyt, so 1/50 gives 2% and 1/25 gives 4%,
            // written as "2;4". The hyphen in the name becomes a space.
            Assert.Contains("<version>1.0</version>\n<Dopamina>2;4</Dopamina>\n<Acetylocholina>0;0</Acetylocholina>\n<GABA>0;0</GABA>\n" +
                "<Serotonina>0;0</Serotonina>\n<Inne>0;0</Inne>\n<KOD>Jan Kowalski Nowak</KOD>\n<!--\n", plik);
            Assert.Contains("Imię i Nazwisko lub kod: Jan Kowalski Nowak\n==========================================\nDopamina\nDominacja 2%    (1/50)\n" +
                "     Umysł 1; Fizyczność 0; Osobowość 0; Charakter 0; \nDeficyt 4%   (1/25)\n     Umysł 0; Fizyczność 1; Osobowość 0; Charakter 0; \n", plik);
            Assert.EndsWith("==========================================\n\n-->\n</saved>\n", plik);
            // The temporary HOME is removed only when every assertion above has passed.
            Directory.Delete(dom, true);
        }
    }
}
