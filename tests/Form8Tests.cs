/*
 * Tests Form8 by reading its private panou and eMina arrays through reflection and clicking its
 * buttons. xUnit builds a new instance for each test, so every test gets a fresh form that the
 * constructor shows and Dispose frees. Message boxes that end a round are caught and closed by
 * Mesaje.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WeQUIZ.Tests
{
    public class Form8Tests : IDisposable
    {
        /// <summary>
        /// Read once per instance from the static settings; JocNouFolosesteAlegereaDinMeniu changes
        /// and restores those settings, so the other tests see the original size.
        /// </summary>
        private int n = meniu_minesweeper.numarColoane;
        private Form8 joc = new Form8();
        private Button[,] panou;
        private bool[,] eMina;

        public Form8Tests()
        {
            // PerformClick only raises Click on a button that can be selected, which needs a
            // visible form.
            joc.Show();
            // These are the form's own arrays, so writing into eMina rigs the real board; the
            // Point in each button's Tag uses the same [X, Y] indices.
            panou = Mesaje.Camp<Button[,]>(joc, "panou");
            eMina = Mesaje.Camp<bool[,]>(joc, "eMina");
        }

        public void Dispose()
        {
            joc.Dispose();
        }

        private int Mine()
        {
            return eMina.Cast<bool>().Count(m => m);
        }

        /// <summary>
        /// A finished round must leave the board reset: every button enabled and blank, with
        /// numarMine mines placed again.
        /// </summary>
        private void VerificaRundaNoua()
        {
            Assert.All(panou.Cast<Button>(), b => Assert.True(b.Enabled && b.Text == ""));
            Assert.Equal(meniu_minesweeper.numarMine, Mine());
        }

        [Fact]
        public void CeluleleSigureDauNumarulMinelorSiRundaSeCastiga()
        {
            Assert.Equal(n * n, joc.Controls.OfType<Button>().Count());
            Assert.Equal(meniu_minesweeper.numarMine, Mine());

            // O celulă sigură lângă cel puțin o mină, ca să nu deschidă vecinii
            int mineInJur(int x, int y) => Enumerable.Range(x - 1, 3).Sum(i => Enumerable.Range(y - 1, 3)
                .Count(j => i >= 0 && j >= 0 && i < n && j < n && eMina[i, j]));
            // A count above zero means the click opens only this cell, so its text and disabled
            // state can be checked alone.
            var celula = panou.Cast<Button>().Select(b => (Point)b.Tag)
                .First(p => !eMina[p.X, p.Y] && mineInJur(p.X, p.Y) > 0);
            using (var mesaje = new Mesaje())
            {
                panou[celula.X, celula.Y].PerformClick();
                Assert.Equal(mineInJur(celula.X, celula.Y).ToString(), panou[celula.X, celula.Y].Text);
                Assert.False(panou[celula.X, celula.Y].Enabled);

                // Walks cells in order, with i / n as the first index and i % n as the second (n =
                // 10, i = 23 gives [2, 3]). It stops at the first message, because winning resets
                // the board and further clicks would play a new round; the Enabled check skips
                // cells already opened.
                for (int i = 0; i < n * n && mesaje.Texte.Count == 0; i++)
                {
                    if (!eMina[i / n, i % n] && panou[i / n, i % n].Enabled)
                        panou[i / n, i % n].PerformClick();
                }

                Assert.Equal(new[] { "Felicitări! Ai câștigat." }, mesaje.Texte);
                VerificaRundaNoua();
            }
        }

        [Fact]
        public void MinaArataToateMineleSiPierdeRunda()
        {
            var mine = panou.Cast<Button>().Where(b => eMina[((Point)b.Tag).X, ((Point)b.Tag).Y]).ToList();
            bool aratate = false;
            // The callback runs on the timer tick while the message is open, before the reset, so
            // it records whether every mine showed "*" at that moment.
            using (var mesaje = new Mesaje(() => aratate = mine.All(b => b.Text == "*")))
            {
                mine[0].PerformClick();

                Assert.True(aratate);
                Assert.Equal(new[] { "Ai declanșat o bombă! Joc pierdut." }, mesaje.Texte);
                VerificaRundaNoua();
            }
        }

        [Fact]
        public void JocNouFolosesteAlegereaDinMeniu()
        {
            int coloane = meniu_minesweeper.numarColoane, mine = meniu_minesweeper.numarMine;
            meniu_minesweeper.numarColoane = 5;
            meniu_minesweeper.numarMine = 3;
            try
            {
                using (var nou = new Form8())
                {
                    // A 5 by 5 board gives 25 buttons.
                    Assert.Equal(25, nou.Controls.OfType<Button>().Count());
                    Assert.Equal(3, Mesaje.Camp<bool[,]>(nou, "eMina").Cast<bool>().Count(m => m));
                }
            }
            finally
            {
                meniu_minesweeper.numarColoane = coloane;
                meniu_minesweeper.numarMine = mine;
            }
        }

        [Fact]
        public void CelulaGoalaDeschideVeciniiIarRedimensionareaScaleazaButoanele()
        {
            // Un zid de mine pe coloana 2: celula goală (0, 0) deschide doar coloanele 0 și 1
            Array.Clear(eMina, 0, eMina.Length);
            for (int i = 0; i < n; i++)
                eMina[i, 2] = true;

            panou[0, 0].PerformClick();

            for (int i = 0; i < n; i++)
            {
                Assert.False(panou[i, 0].Enabled);
                Assert.False(panou[i, 1].Enabled);
                // Each cell in column 1 touches the mines at [i-1, 2], [i, 2] and [i+1, 2]; rows 0
                // and n - 1 lose one of these at the edge, so they show 2.
                Assert.Equal(i == 0 || i == n - 1 ? "2" : "3", panou[i, 1].Text);
                // Column 3 sits beyond the wall and must stay closed.
                Assert.True(panou[i, 3].Enabled);
            }

            joc.ClientSize = new Size(608, 548);

            Assert.Equal(new Size(53, 53), panou[0, 0].Size);
            Assert.Equal(new Point(55, 55), panou[1, 1].Location);
            Assert.Equal(16f, panou[0, 0].Font.Size);
        }
    }
}
