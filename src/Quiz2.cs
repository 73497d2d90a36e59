/*
 * Builds a quiz form from the text file quiz2.txt, where each line holds a question and its
 * accepted answers separated by '/'. The constructor reads the file into enunturiSiRaspunsuri,
 * then creates one label and one text box per entry plus a check button. Entry i, labels[i] and
 * textBoxes[i] share the same index throughout. Clicking the button colours each label by
 * correctness, shows the score and closes the form, while load and resize events recompute the row
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WeQUIZ
{
    public partial class quiz2 : Form
    {
        /// <summary>
        /// Each entry is one file line split on '/': index 0 is the question text and every later
        /// element is an accepted answer.
        /// </summary>
        private List<string[]> enunturiSiRaspunsuri = new List<string[]>();
        private List<TextBox> textBoxes = new List<TextBox>();
        private List<Label> labels = new List<Label>();
        private Font fontEnunt = new Font("Arial", 14, FontStyle.Regular);
        private Font fontRaspuns = new Font("Arial", 12, FontStyle.Regular);
        private int[] vf = new int[100];

        public quiz2()
        {
            InitializeComponent();
            // The file must be read before GenerareInterfata, because the controls are built from
            // the parsed entries; the relative path resolves against the current working
            // directory.
            CitesteEnunturiSiRaspunsuri("quiz2.txt");
            GenerareInterfata();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void CitesteEnunturiSiRaspunsuri(string numeFisier)
        {
            try
            {
                // If an IOException occurs, including a missing file, the list stays empty or
                // partly filled, so fewer rows or only the button are created.
                string[] linii = File.ReadAllLines(numeFisier);
                foreach (string linie in linii)
                {
                    // Example: "Capital/Paris/paris" gives ["Capital","Paris","paris"]; a line
                    // without '/' gives a one-element array, i.e. a question with no accepted
                    // answer.
                    string[] parts = linie.Split('/');
                    enunturiSiRaspunsuri.Add(parts);
                }
            }
            catch (IOException ex)
            {
                MessageBox.Show("Eroare la citirea fișierului: " + ex.Message);
            }
        }

        private void GenerareInterfata()
        {
            int top = 50;
            foreach (var item in enunturiSiRaspunsuri)
            {
                Label label = new Label();
                label.Text = item[0];
                label.Font = fontEnunt;
                label.AutoSize = true;
                label.Location = new Point(50, top);
                labels.Add(label);
                this.Controls.Add(label);

                TextBox textBox = new TextBox();
                textBox.Font = fontRaspuns;
                // The text box starts 10 pixels right of the label and 3 pixels above it; with
                // ClientSize width 800 and label width 200 its width is 800-200-100 = 500.
                textBox.Location = new Point(50 + label.Width + 10, top - 3);
                textBox.Width = this.ClientSize.Width - label.Width - 100;
                textBoxes.Add(textBox);
                this.Controls.Add(textBox);

                top += 40;
            }

            // Crează butonul pentru verificarea răspunsurilor
            Button btnVerifica = new Button();
            btnVerifica.Text = "Verifică răspunsurile";
            btnVerifica.Size = new Size(120, 50);
            btnVerifica.BackColor = Color.MediumPurple;
            btnVerifica.Font = fontEnunt;
            btnVerifica.TextAlign = ContentAlignment.MiddleCenter;
            // The position uses the outer Width and Height rather than ClientSize, and it is
            // computed once, so resizing never moves the button.
            btnVerifica.Location = new Point(this.Width / 2 - btnVerifica.Width / 2, this.Height - btnVerifica.Height * 2);

            btnVerifica.Click += new EventHandler(VerificaRaspunsuri);
            this.Controls.Add(btnVerifica);

            // Adaugă evenimentul de redimensionare
            this.Resize += new System.EventHandler(this.quiz2_Resize);
        }

        private void VerificaRaspunsuri(object sender, EventArgs e)
        {
            int scor = 0;
            for (int i = 0; i < enunturiSiRaspunsuri.Count; i++)
            {
                // Skip(1) drops the question text; matching is exact and case-sensitive, and only
                // the user's input is trimmed.
                string[] raspunsuriCorecte = enunturiSiRaspunsuri[i].Skip(1).ToArray();
                string raspunsUtilizator = textBoxes[i].Text.Trim();

                // Verificăm dacă textul introdus se potrivește cu oricare dintre răspunsurile corecte
                if (raspunsuriCorecte.Contains(raspunsUtilizator))
                {
                    labels[i].ForeColor = Color.Green;
                    scor++;
                }
                else
                {
                    labels[i].ForeColor = Color.Red;
                }
            }

            MessageBox.Show("Scorul tău este: " + scor + " din " + enunturiSiRaspunsuri.Count);
            Close();
        }

        /// <summary>
        /// Load runs after the constructor, so the controls already exist when the layout is
        /// recomputed.
        /// </summary>
        private void quiz2_Load(object sender, EventArgs e)
        {
            // Redimensionează interfața la dimensiunea ferestrei forms
            RedimensionareInterfata();
        }

        private void RedimensionareInterfata()
        {
            for (int i = 0; i < enunturiSiRaspunsuri.Count; i++)
            {
                // Actualizează poziția etichetei și a textbox-ului în conformitate cu dimensiunea ferestrei forms
                labels[i].Location = new Point(50, 50 + 40 * i);
                // This uses the same formula as GenerareInterfata, with row i at y = 50 + 40*i, so
                // only the widths follow the window size.
                textBoxes[i].Location = new Point(50 + labels[i].Width + 10, 50 + 40 * i - 3);
                textBoxes[i].Width = this.ClientSize.Width - labels[i].Width - 100;
            }
        }

        private void quiz2_Resize(object sender, EventArgs e)
        {
            // Redimensionează interfața la dimensiunea ferestrei forms la redimensionarea ferestrei
            RedimensionareInterfata();
        }
    }

    public class quiz2_class
    {
        private string intrebare;
        private string raspuns;
    }
}
