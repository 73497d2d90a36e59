/*
 * Runs a Minesweeper game on a square grid of buttons whose side and mine count are read from
 * meniu_minesweeper when the form is created. The constructor builds the buttons, then scatters
 * mines into the eMina grid, which runs parallel to the button grid panou. A click on a cell
 * either loses the game and shows every mine, or shows that cell's count of adjacent mines and
 * opens connected empty areas. After each safe click the win check runs. A win or a loss resets
 * the board with new mines. Resizing the form rescales the buttons and the single font they share.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WeQUIZ
{
    public partial class Form8 : Form
    {
        /// <summary>
        /// Read from the menu each time a Form8 is created, so a new game uses the current choice.
        /// </summary>
        private int numarColoane = meniu_minesweeper.numarColoane;

        private int numarMine = meniu_minesweeper.numarMine;

        Color culoare;
        Font fontButoane;
        private int unrevealedNonBombCells;

        /// <summary>
        /// Both grids are indexed [row, column] and must have the numarColoane size that every loop
        /// uses.
        /// </summary>
        Button[,] panou = new Button[meniu_minesweeper.numarColoane, meniu_minesweeper.numarColoane];
        bool[,] eMina = new bool[meniu_minesweeper.numarColoane, meniu_minesweeper.numarColoane];

        public Form8()
        {
            InitializeComponent();
            // This must run before PlaseazaMine, because PlaseazaMine writes to panou entries that
            // are null until the buttons exist.
            PornesteJoc();
            Resize += Form8_Resize;

            PlaseazaMine();
            unrevealedNonBombCells = (numarColoane * numarColoane) - numarMine;
        }
        private void PornesteJoc()
        {
            for (int i = 0; i < numarColoane; i++)
            {
                for (int j = 0; j < numarColoane; j++)
                {
                    // Location puts the column on X, while Tag stores (row, column) for
                    // buton_Click to index the grids. For example, row 2 column 5 gets Location
                    // (175, 70) and Tag (2, 5).
                    Button button = new Button()
                    {
                        Size = new Size(30, 30),
                        Location = new Point(j * 35, i * 35),
                        Tag = new Point(i, j),
                        TextAlign = ContentAlignment.MiddleCenter
                    };
                    if (eMina[i, j])
                    {
                        button.Text = "";
                    }
                    button.Click += buton_Click;
                    Controls.Add(button);
                    panou[i, j] = button;
                }
            }

            // Each cell takes 35 pixels. With 10 columns the window starts at 350 + 20 = 370
            // pixels square.
            var tableSize = numarColoane * 35;
            int BorderSize = 20; // Margins and borders of dialog

            int minWindowWidth = tableSize + BorderSize;
            int minWindowHeight = tableSize + BorderSize;
            MinimumSize = new Size(minWindowWidth, minWindowHeight);
            Size = new Size(minWindowWidth, minWindowHeight);
        }

        private void PlaseazaMine()
        {
            Random random = new Random();
            // i only advances when a free cell is hit, so this loop ends only if numarMine is at
            // most numarColoane squared.
            for (int i = 0; i < numarMine; i++)
            {
                int x = random.Next(0, numarColoane);
                int y = random.Next(0, numarColoane);
                if (!eMina[x, y])
                {
                    eMina[x, y] = true;
                    panou[x, y].Text = "";
                }
                else
                {
                    i--;
                }
            }
        }
        private void buton_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            Point position = (Point)button.Tag;
            int x = position.X;
            int y = position.Y;

            if (eMina[x, y])
            {
                DezvaluieMine();
                MessageBox.Show("Ai declanșat o bombă! Joc pierdut.");
                Reseteaza();
                return;
            }

            // The cell itself is counted, but it is known not to be a mine here. The scan is
            // clamped at the edges, so corner (0,0) checks just rows 0–1 and columns 0–1.
            int count = NumaraBombe(x, y);
            button.Text = count.ToString();
            culoare = culoareNumar(count);
            button.ForeColor = culoare;
            button.Enabled = false;

            // A cell with no adjacent mines opens its neighbours recursively.
            if (count == 0)
            {
                UmpleCeluleleGoale(x, y);
            }

            // Win and loss both end in Reseteaza, so the same Form8 instance hosts the next game.
            if (VerificaCastigat())
            {
                MessageBox.Show("Felicitări! Ai câștigat.");
                Reseteaza();
            }
        }
        private void DezvaluieMine()
        {
            for (int i = 0; i < numarColoane; i++)
            {
                for (int j = 0; j < numarColoane; j++)
                {
                    if (eMina[i, j])
                    {
                        panou[i, j].Text = "*";
                    }
                }
            }
        }

        private int NumaraBombe(int x, int y)
        {
            int count = 0;
            for (int i = Math.Max(0, x - 1); i <= Math.Min(numarColoane - 1, x + 1); i++)
            {
                for (int j = Math.Max(0, y - 1); j <= Math.Min(numarColoane - 1, y + 1); j++)
                {
                    if (eMina[i, j])
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// With a 400×400 client area and 10 columns: (400 − 55) / 10 = 34, kept at 34 by the floor
        /// of 30, halved to 17, then capped at 16. Because the floor of 30 is halved, the result
        /// always lies between 15 and 16 points.
        /// </summary>
        private void resizeText()
        {
            // Punem textul in butoane in functie care care este cea mai mica dimensiune dintre latimea si inaltimea formularului

            var newSize = Math.Max(Math.Min(
                Math.Max(
                    Math.Min(
                        ((ClientSize.Width - ((numarColoane + 1) * 5)) / numarColoane),
                        ((ClientSize.Height - ((numarColoane + 1) * 5)) / numarColoane)), 30) / 2f, 16f), 8f);

            // One font is shared by every button, and the one it replaces is released.
            var font = new Font("Arial", newSize);
            foreach (var button in panou)
            {
                button.Font = font;
            }
            // Releasing the old font only after the loop means no button still refers to it when
            // it is disposed.
            fontButoane?.Dispose();
            fontButoane = font;
        }
        private void resizeButoane()
        {
            // With a 400×400 client area and 10 columns: (400 − 11) / 10 = 38 pixels per button,
            // placed at 1, 40, 79 and so on. The size never drops below 10.
            var buttonSize = Math.Max(Math.Min(
                (ClientSize.Width - (numarColoane + 1)) / numarColoane,
                (ClientSize.Height - (numarColoane + 1)) / numarColoane), 10);

            for (int i = 0; i < numarColoane; i++)
            {
                for (int j = 0; j < numarColoane; j++)
                {
                    Button button = panou[i, j];
                    button.Size = new Size(buttonSize, buttonSize);
                    button.Location = new Point(
                        1 + (j * (buttonSize + 1)),
                        1 + (i * (buttonSize + 1)));
                }
            }
        }

        private void UmpleCeluleleGoale(int x, int y)
        {
            for (int i = Math.Max(0, x - 1); i <= Math.Min(numarColoane - 1, x + 1); i++)
            {
                for (int j = Math.Max(0, y - 1); j <= Math.Min(numarColoane - 1, y + 1); j++)
                {
                    // A cell is disabled before the recursive call, so the Enabled check stops any
                    // cell from being expanded twice. Empty cells stay without text. Numbered
                    // border cells get their count, but no colour.
                    if (panou[i, j].Enabled && NumaraBombe(i, j) == 0)
                    {
                        panou[i, j].Enabled = false;
                        UmpleCeluleleGoale(i, j);
                    }
                    else if (panou[i, j].Enabled)
                    {
                        panou[i, j].Text = NumaraBombe(i, j).ToString();
                        panou[i, j].Enabled = false;
                    }
                }
            }
        }

        private bool VerificaCastigat()
        {
            for (int i = 0; i < numarColoane; i++)
            {
                for (int j = 0; j < numarColoane; j++)
                {
                    // Disabled buttons count as revealed, so the game is won once no safe cell is
                    // still enabled.
                    if (!eMina[i, j] && panou[i, j].Enabled)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void Reseteaza()
        {
            foreach (Button button in panou)
            {
                button.Text = "";
                button.Enabled = true;
            }
            // Mines are cleared first because PlaseazaMine retries on any cell that is already
            // mined.
            Array.Clear(eMina, 0, eMina.Length);
            PlaseazaMine();
        }
        private void Form8_Load(object sender, EventArgs e)
        {

        }

        private void Form8_Resize(object sender, EventArgs e)
        {
            // Buttons are resized before the text, though resizeText reads only ClientSize.
            resizeButoane();
            resizeText();
        }
        /// <summary>
        /// Besides returning the colour, this also stores it in the culoare field. Counts of 0, 6
        /// and above all fall to blue.
        /// </summary>
        private Color culoareNumar(int number)
        {
            switch (number)
            {
                case 1:
                    culoare = Color.Blue;
                    return culoare;

                case 2:
                    culoare = Color.Green;
                    return culoare;

                case 3:
                    culoare = Color.Red;
                    return culoare;

                case 4:
                    culoare = Color.DarkBlue;
                    return culoare;

                case 5:
                    culoare = Color.DarkRed;
                    return culoare;

                case 6:
                    culoare = Color.Blue;
                    return culoare;

                case 7:
                    culoare = Color.Blue;
                    return culoare;

                default:
                    culoare = Color.Blue;
                    return culoare;
            }
        }
    }
}
