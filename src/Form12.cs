namespace TELNOVIA
{
    /// <summary>
    /// Impression des exercices effectués ou planifiés (pictureBox50) : Form11 limité à
    /// periodeday "6".
    /// </summary>
    public class Form12 : Form11
    {
        public Form12()
        {
            exercices = true;
        }
    }
}
