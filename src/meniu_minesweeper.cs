namespace WeQUIZ
{
    /// <summary>
    /// Setările jocului de minesweeper, citite de Form8: mărimea tablei și numărul de mine.
    /// </summary>
    public class meniu_minesweeper
    {
        // Tabla are numarColoane x numarColoane celule
        public static int numarColoane = 10;

        // Trebuie să fie cel mult numarColoane * numarColoane
        public static int numarMine = 10;
    }
}
