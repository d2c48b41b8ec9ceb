/*
 * Checks the syskshell helper library on its own. Its readers of settings, skin, kernel and .ksh
 * files run against small files written into a fresh folder, and their fallback values are checked
 * when the files are absent. It also covers the text, number and unit helpers.
 */
using System.IO;
using Talralin.Utility.syskshellsystem;
using Xunit;

namespace Lorvinia.Tests
{
    public class SyskshellTests
    {
        [Fact]
        public void LecteursDeReglagesEtLeursReponsesSansFichier()
        {
            syskshell lib = new syskshell();
            string d = Banc.Dossier();
            string vide = Path.Combine(d, "vide");
            Directory.CreateDirectory(Path.Combine(d, "system"));
            // system.dat starts with an empty line and an unrelated key, so the readers must find
            // skin and language by name.
            File.WriteAllLines(Path.Combine(d, "system", "system.dat"), new[] { "", "a=1", "skin=bleu", "language=US" });
            // skins.dat separates key and value with ===.
            File.WriteAllLines(Path.Combine(d, "system", "skins.dat"), new[] { "fond===blanc", "titre===Lorvinia" });
            File.WriteAllLines(Path.Combine(d, "theme.skin"), new[] { "couleur=rouge", "police=Arial" });
            // k.system goes in a sibling folder named d plus kernel, built by joining strings
            // rather than with Path.Combine. That is where Get_imagebk finds it.
            Directory.CreateDirectory(Path.Combine(d + "kernel", "codesource"));
            File.WriteAllLines(Path.Combine(d + "kernel", "codesource", "k.system"), new[] { "v=1", "imagebg=fond.jpg" });
            // The .ksh lines carry extra spaces around keys and values; the readers return the
            // value trimmed and in upper case.
            File.WriteAllLines(Path.Combine(d, "appli.ksh"), new[] { "  _ICONEAPPLICATION lorvinia.ico", "_APPLICATION  dietetique " });
            File.WriteAllLines(Path.Combine(d, "flag.txt"), new[] { "  LORVINIA_OK  " });

            // Get_element_skin matches POLICE= against police= regardless of case, and a missing
            // key gives an empty string. Ecrit_fichierdat returns the value of fond from
            // skins.dat.
            Assert.Equal(new[] { "US", "bleu", "Lorvinia", "blanc", "Arial", "", "fond.jpg", "DIETETIQUE", "LORVINIA.ICO" },
                new[] { lib.Get_langue(d), lib.Get_skin(d), lib.Get_skindat(d, "titre"), lib.Ecrit_fichierdat(d, "fond"), lib.Get_element_skin(Path.Combine(d, "theme.skin"), "POLICE="), lib.Get_element_skin(Path.Combine(d, "theme.skin"), "taille="),
                    lib.Get_imagebk(d), lib.Get_typeapplicationksh(Path.Combine(d, "appli.ksh")), lib.Get_iconeapplication(Path.Combine(d, "appli.ksh")) });
            // Once trimmed, the flag line starts with LORVINIA, which matches lorvinia and gives
            // 1. OK, found only at the line's end, gives 0.
            Assert.Equal(new[] { 1, 0 }, new[] { lib.verif_flag_file(Path.Combine(d, "flag.txt"), "lorvinia"), lib.verif_flag_file(Path.Combine(d, "flag.txt"), "OK") });

            Repondeur r = new Repondeur();
            string[] absents = null;
            // Every reader is called on an empty folder, and each returns its own fallback instead
            // of throwing. Exactly two of them show a message.
            r.Pendant(() => absents = new[] { lib.Get_langue(vide), lib.Get_skin(vide), lib.Get_skindat(vide, "fond"), lib.Ecrit_fichierdat(vide, "fond"),
                lib.Get_element_skin(Path.Combine(vide, "theme.skin"), "police="), lib.Get_imagebk(vide), lib.Get_typeapplicationksh(Path.Combine(vide, "a.ksh")),
                lib.Get_iconeapplication(Path.Combine(vide, "a.ksh")), lib.verif_flag_file(Path.Combine(vide, "flag.txt"), "x").ToString() });
            Assert.Equal(new[] { "0", "erreur", "erreur", "erreur", "0", "0", "-1", "-1", "0" }, absents);
            Assert.Equal(2, r.Messages.Count);
        }

        [Fact]
        public void AideTexteEtNombres()
        {
            syskshell lib = new syskshell();
            // Fields are zero-based and trimmed, and an index past the last field gives an empty
            // string. completechaine pads with spaces up to the length or cuts down to it.
            Assert.Equal(new[] { "Pomme", "14", "", "abc  ", "abc" },
                new[] { lib.Get_chaineseparateur("Pomme;0,3;14", ";", 0), lib.Get_chaineseparateur("Pomme;0,3; 14 ", ";", 2), lib.Get_chaineseparateur("Pomme", ";", 3), lib.completechaine("abc", 5), lib.completechaine("abcdef", 3) });
            // isreal accepts only the given decimal separator and treats an empty string as valid.
            // isentier rejects a comma. Check_souschaine ignores case.
            Assert.Equal(new[] { true, false, true, true, false, true, false },
                new[] { lib.isreal("12,5", ","), lib.isreal("12.5", ","), lib.isreal("", ","), lib.isentier("120"), lib.isentier("1,2"), lib.Check_souschaine("Bonjour", "JOUR"), lib.Check_souschaine("Bonjour", "soir") });
            // strpos is zero-based (jour starts at 3 in Bonjour) and returns −1 when the text is
            // absent. Hex is read and written in lower case.
            Assert.Equal(new[] { 3, -1, 255 }, new[] { lib.strpos("Bonjour", "jour"), lib.strpos("Bonjour", "soir"), lib.HexToDec("ff") });
            Assert.Equal("ff", lib.DecToHex(255));
            // Units: 100 × 0.45359237 kg, 5 × 30.48 cm and 10 × 2.54 cm, each checked to six
            // decimals.
            Assert.Equal(45.359237, lib.convert_LbstoKg(100), 6);
            Assert.Equal(152.4, lib.convert_PiedtoCm(5), 6);
            Assert.Equal(25.4, lib.convert_PoucetoCm(10), 6);
            // Periods 0 to 6 have names, from breakfast to exercises; 7 gives an empty string.
            Assert.Equal(new[] { "Petit déjeuner", "Exercices", "" }, new[] { lib.recuplibperiode(0), lib.recuplibperiode(6), lib.recuplibperiode(7) });
            // A key that cannot be read gives the text error.
            Assert.Equal("error", lib.decryptelic("1234567"));
        }
    }
}
