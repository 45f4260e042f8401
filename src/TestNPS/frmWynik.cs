/*
 * Builds a per-group summary of the test results held in Form1.ListaW, computes dominance and
 * deficit percentages and stores them back into each group, then lets the user save them. On load
 * the read-only text box is filled. The save button shows the name panel. Confirming a name, by
 * the OK button or by Enter, cleans it with BezPolskichZnakow and PoprawnyNapis and calls
 * ZapiszDoPlikuXTB. That method writes the percentages and the summary text, then ends the whole
 * process. While the name panel is visible, neither bottom button does anything.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;

namespace TestBravermana
{
    public partial class frmWynik : Form
    {
        /// <summary>
        /// The order here must match indices 0–3 of each group's dominacja and deficyt arrays,
        /// which the loops in frmWynik_Load print side by side with these names.
        /// </summary>
        private string[] nazwaObsz = { "Umysł", "Fizyczność", "Osobowość", "Charakter" };

        // poszczególne grupy pytań mają różną liczbę pytań więc trzeba je za każdym razem umieszczać
        // dla obliczania wyników procentowych
        private int[] ilePytanDef = { 25, 25, 40, 25, 27 };  // liczba pytań z grupy = 142    ile pytań Deficyt
        /// <summary>
        /// Both arrays are indexed by group 0–4 and serve only as the denominators of the
        /// percentages in frmWynik_Load.
        /// </summary>
        private int[] ilePytDom = { 50, 50, 50, 50, 31 };  // 50x4=200 + (31) =231     ile pytań Dominacja

        public frmWynik()
        {
            InitializeComponent();
        }

        private void frmWynik_Load(object sender, EventArgs e)
        {
            //Dominacja to dodatnie przesunięcie w obrębie obszaru - +.
            //Deficyt to ujemne przesunięcie w obrębie obszaru - -.

            int sumDom = 0; // suma dominacja
            int sumDef = 0; // suma deficyt
            int procent;    // tu wynik procentowy

            // Assumes ListaW has at least five groups, each with at least four entries in
            // dominacja and deficyt; the sums cover whole arrays while only the first four entries
            // are listed.
            for (int grupa = 0; grupa < 5; grupa++)
            {
                sumDom = Form1.ListaW[grupa].dominacja.Sum();
                sumDef = Form1.ListaW[grupa].deficyt.Sum();

                tb1.AppendText(Form1.ListaW[grupa].Nazwa + "\r\n");

                // The ratio is rounded to two decimals before scaling, e.g. 20/31 = 0.6452 rounds
                // to 0.65, giving 65; 37/50 = 0.74 gives 74.
                procent = (int)Math.Round(Math.Round((double)sumDom / ilePytDom[grupa], 2) * 100);
                // Stored back so that ZapiszDoPlikuXTB can write the percentage; saving therefore
                // relies on this load having run.
                Form1.ListaW[grupa].procDominacja = procent;
                tb1.AppendText("Dominacja " + procent.ToString() + "%    (" + sumDom.ToString() + "/" + ilePytDom[grupa].ToString() + ")\r\n");
                tb1.AppendText("     ");
                for (int i = 0; i < 4; i++)
                {
                    tb1.AppendText(nazwaObsz[i] + " " + Form1.ListaW[grupa].dominacja[i].ToString() + "; ");
                }
                tb1.AppendText("\r\n");

                procent = (int)Math.Round(Math.Round((double)sumDef / ilePytanDef[grupa], 2) * 100);
                Form1.ListaW[grupa].procDeficyt = procent;
                tb1.AppendText("Deficyt " + procent.ToString() + "%   (" + sumDef.ToString() + "/" + ilePytanDef[grupa].ToString() + ")\r\n");
                tb1.AppendText("     ");
                for (int i = 0; i < 4; i++)
                {
                    tb1.AppendText(nazwaObsz[i] + " " + Form1.ListaW[grupa].deficyt[i].ToString() + "; ");
                }
                tb1.AppendText("\r\n\r\n");

                tb1.AppendText("==========================================\r\n");
            }
        }

        // jeżeli znak nie jest literą lub cyfrą to zamienia go na SPACE
        string PoprawnyNapis(string Wej)
        {
            string Nowy = "";
            int i, j = Wej.Length;

            for (i = 0; i < j; i++)
            {
                char c = Wej[i];
                // Keeps digits, ASCII letters and every character above 191, which includes Polish
                // letters, so "Jan_Kowalski!" becomes "Jan Kowalski " ('_' lies in the '['..'`'
                // range).
                if (c <= '/' || (c >= ':' && c <= '@') || (c >= '{' && c <= 191) || (c >= '[' && c <= '`'))
                {
                    c = ' ';
                }
                Nowy += c;
            }

            return Nowy;
        }

        string BezPolskichZnakow(string ZPolskimiZnakami)
        {
            // funkcja polskie znaki zamienia na angielskie               
            //----------------
            string Nowy = ZPolskimiZnakami.Trim();    // bez przerw białych po bokach
            // Each pair is replaced across the whole trimmed string in turn, so "Łódź " becomes
            // "Lodz".
            string[,] PLend = {
                {"Ą","A"},
                {"Ć","C"},
                {"Ę","E"},
                {"Ł","L"},
                {"Ń","N"},
                {"Ó","O"},
                {"Ś","S"},
                {"Ź","Z"},
                {"Ż","Z"},
                {"ą","a"},
                {"ć","c"},
                {"ę","e"},
                {"ł","l"},
                {"ń","n"},
                {"ó","o"},
                {"ś","s"},
                {"ź","z"},
                {"ż","z"},
            };

            for (int i = 0; i < PLend.GetLength(0); i++)
            {
                Nowy = Nowy.Replace(PLend[i, 0], PLend[i, 1]);
            }
            //---------------------------            
            return Nowy;
        }


        private void button2_Click(object sender, EventArgs e)
        {
            // Blocks closing while the name is being entered, so the panel must be finished first.
            if (panelNazwisko.Visible == true) return;
            this.Close();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            if (panelNazwisko.Visible == true) return;

            panelNazwisko.Visible = true;
            // Prefills the previous name so a second save attempt does not need retyping.
            tb_Nazwisko.Text = Form1.Nazwisko;
            tb_Nazwisko.Focus();
        }

        // zdefiniowany jest Nr wersji 1.0
        void ZapiszDoPlikuXTB()
        {
            // The default file name uses the cleaned name; the time uses a dot because a colon is
            // not allowed in Windows file names.
            string SciezkaPelna = ("Test NPS - " + DobreNazwisko + " " + DateTime.Now.ToString("dd-MM-yyyy HH.mm"));
            SaveFileDialog SD = new SaveFileDialog();
            SD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            SD.FileName = SciezkaPelna;
            SD.Filter = "xtb files (*.xtb)|*.xtb";
            // On cancel nothing is written and the form stays open with the panel already hidden,
            // so the user can press save again.
            if (SD.ShowDialog() == DialogResult.OK)
            {
                SciezkaPelna = SD.FileName;

                // tutaj zapis do pliku XML
                try
                {
                    StreamWriter SW = File.CreateText(SciezkaPelna);

                    SW.WriteLine("<?xml version='1.0'?>");
                    SW.WriteLine("<saved>");
                    SW.WriteLine("<version>1.0</version>");

                    // teraz dane
                    string EtykietkaStr = "";
                    for (int i = 0; i < 5; i++)
                    {
                        // Each group becomes an element named after its Nazwa holding
                        // "dominance;deficit", e.g. <Nazwa>74;65</Nazwa>.
                        EtykietkaStr = "<" + Form1.ListaW[i].Nazwa + ">" + Form1.ListaW[i].procDominacja.ToString() + ";" +
                            Form1.ListaW[i].procDeficyt.ToString() + "</" + Form1.ListaW[i].Nazwa + ">";
                        SW.WriteLine(EtykietkaStr);
                    }

                    // KOD holds the cleaned name, not the raw text typed by the user.
                    EtykietkaStr = "<KOD>" + DobreNazwisko + "</KOD>";
                    SW.WriteLine(EtykietkaStr);

                    // teraz komentarz
                    SW.WriteLine("<!--");
                    SW.WriteLine("==========================================");
                    // The person line and the summary lines below sit inside an XML comment, so
                    // they are kept as human-readable text apart from the data elements.
                    SW.WriteLine("Imię i Nazwisko lub kod: " + PoprawnyNapis(tb_Nazwisko.Text));
                    SW.WriteLine("==========================================");


                    foreach (string Zeile in tb1.Lines)
                    {
                        SW.WriteLine(Zeile);
                    }

                    SW.WriteLine("-->");
                    SW.WriteLine("</saved>");

                    // On success the method then ends the whole application with
                    // Environment.Exit(0) instead of returning to the test.
                    SW.Flush();
                    SW.Close();
                }
                catch
                {
                    // Any exception while writing lands here; the process keeps running and the
                    // form stays open.
                    MessageBox.Show("Błąd podczas zapisu pliku " + SciezkaPelna, "BŁĄD ZAPISU", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //----------------

                Environment.Exit(0);
            }
        }


        /// <summary>
        /// A plain-text variant that writes only the summary lines, with the raw name in the file
        /// name, and also exits the application after saving.
        /// </summary>
        void ZapiszDoPliku()
        {
            // nazwa pliku ma zawierać nazwisko
            string SciezkaPelna = (Form1.Nazwisko + "  Test NPS" + DateTime.Now.ToString("dd-MM-yyyy HH.mm"));
            SaveFileDialog SD = new SaveFileDialog();
            SD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            SD.FileName = SciezkaPelna;
            SD.Filter = "txt files (*.txt)|*.txt";
            if (SD.ShowDialog() == DialogResult.OK)
            {
                SciezkaPelna = SD.FileName;

                StreamWriter SW = File.CreateText(SciezkaPelna);

                foreach (string Zeile in tb1.Lines)
                {
                    SW.WriteLine(Zeile);
                }

                SW.Flush();
                SW.Close();

                Environment.Exit(0);
            }
        }


        private void frmWynik_Paint(object sender, PaintEventArgs e)
        {
            // The gradient spans the whole form size at 45 degrees and is rebuilt on every Paint.
            LinearGradientBrush Pedzel = new LinearGradientBrush(
                new Rectangle(0, 0, this.Width, this.Height),
                Color.DarkBlue,
                Color.LightBlue,
                45.0f, true);
            e.Graphics.FillRectangle(Pedzel, new Rectangle(0, 0, this.Width, this.Height));
        }

        private void buttonNazwisko_Click(object sender, EventArgs e)
        {
            // Only a completely empty box is refused; a name of spaces passes but is trimmed to
            // empty by BezPolskichZnakow.
            if (tb_Nazwisko.Text == "")
            {
                tb_Nazwisko.SelectAll();
                tb_Nazwisko.Focus();
                return;
            }

            // The raw text is kept in Form1.Nazwisko for the next prefill, while the cleaned form
            // goes into the file name and KOD.
            Form1.Nazwisko = tb_Nazwisko.Text;
            DobreNazwisko = PoprawnyNapis(BezPolskichZnakow(tb_Nazwisko.Text));
            panelNazwisko.Visible = false;
            ZapiszDoPlikuXTB();
        }

        /// <summary>
        /// Set only when a name is confirmed, just before ZapiszDoPlikuXTB reads it.
        /// </summary>
        string DobreNazwisko = "";
        private void tb_Nazwisko_KeyDown(object sender, KeyEventArgs e)
        {
            // ma być return
            if (e.KeyCode == Keys.Return)
            {
                // Enter repeats the OK button's logic, so both paths must be changed together.
                if (tb_Nazwisko.Text == "")
                {
                    tb_Nazwisko.SelectAll();
                    tb_Nazwisko.Focus();
                    return;
                }

                Form1.Nazwisko = tb_Nazwisko.Text;
                DobreNazwisko = PoprawnyNapis(BezPolskichZnakow(tb_Nazwisko.Text));
                panelNazwisko.Visible = false;
                ZapiszDoPlikuXTB();
                return;
            }
        }
    }
}
