/*
 * Tests quiz2 inside a new temporary directory made the current directory, so the quiz2.txt each
 * test writes, or leaves out, is the one the form sees. Dispose restores the old directory before
 * deleting the temporary one with its contents. The current directory is shared by the whole
 * process, which is one reason the tests must not run in parallel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WeQUIZ.Tests
{
    public class Quiz2Tests : IDisposable
    {
        private string directorVechi = Directory.GetCurrentDirectory();
        private string director = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Quiz2Tests()
        {
            Directory.CreateDirectory(director);
            Directory.SetCurrentDirectory(director);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(directorVechi);
            Directory.Delete(director, true);
        }

        [Fact]
        public void RaspunsurileSuntPunctateSiFormularulSeInchide()
        {
            // Each line holds a question and its accepted answers separated by slashes. The padded
            // "  Parisul " must match the second answer and "5" must not, giving 1 of 2.
            File.WriteAllText("quiz2.txt", "Capitala Franței?/Paris/Parisul\nCât face 2+2?/4\n");
            using (var mesaje = new Mesaje())
            {
                var quiz = new quiz2();
                quiz.Show();
                // Text boxes and labels are paired with questions by their index in Controls.
                var casete = quiz.Controls.OfType<TextBox>().ToList();
                var etichete = quiz.Controls.OfType<Label>().ToList();
                casete[0].Text = "  Parisul ";
                casete[1].Text = "5";

                quiz.Controls.OfType<Button>().Single().PerformClick();

                Assert.Equal(Color.Green, etichete[0].ForeColor);
                Assert.Equal(Color.Red, etichete[1].ForeColor);
                Assert.Equal(new[] { "Scorul tău este: 1 din 2" }, mesaje.Texte);
                Assert.True(quiz.IsDisposed);
            }
        }

        [Fact]
        public void FaraFisierAparEroareaSiDoarButonul()
        {
            using (var mesaje = new Mesaje())
            {
                var quiz = new quiz2();

                // The error box opens inside the constructor, so Mesaje has to start before the
                // form is built.
                Assert.StartsWith("Eroare la citirea fișierului: ", mesaje.Texte.Single());
                Assert.IsType<Button>(quiz.Controls.Cast<Control>().Single());
                quiz.Dispose();
            }
        }
    }
}
