namespace TELNOVIA
{
    /// <summary>
    /// Le dialogue de Form4 sur les recettes de la base Lorvinia (recettes.xml,
    /// recettesdetails.xml).
    /// </summary>
    public class Form7 : Form4
    {
        public Form7(string mode, string recette, string langue) : base(mode, recette, langue)
        {
            fichier = "recettes";
        }
    }
}
