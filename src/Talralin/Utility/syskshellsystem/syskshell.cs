/*
 * Offers helper routines for a desktop shell. They reversibly encode strings as digit blocks,
 * launch processes, read the volume serial and the screen size, and pull "key=value" style
 * settings from text files under a base folder. They also draw a tiled button, split and pad
 * strings, check digit-only text, and convert units. Several methods reuse the same instance
 * fields as scratch state (trouve, result, ligne1, a, b, retour). Each method resets the fields it
 * needs on entry, so calls on one instance must not overlap.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Talralin.Utility.syskshellsystem
{
	public class syskshell
	{
		/// <summary>
		/// Holds the line currently being read by the settings lookups, which overwrite it on every
		/// call.
		/// </summary>
		private string ligne1;
		private string result = "0";
		private string line;
		private string typeapp;
		/// <summary>
		/// Set to 1 by a lookup loop to stop reading once the first match is found.
		/// </summary>
		private int trouve = 0;
		private int numligne = 0;
		private int i = 0;
		/// <summary>
		/// Cursor and counter shared by Get_chaineseparateur, completechaine, isreal and isentier.
		/// </summary>
		private int a;
		private int b;
		private string retour;
        
		public string returnvalue = "";
		public string verif1;
		/// <summary>
		/// Scratch values used by cryptelic (verif2, verif3) and decryptelic (conv).
		/// </summary>
		public int verif2;
		public char verif3;
		public int conv;

        [DllImport("kernel32.dll")]
		private static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer, uint VolumeNameSize, ref uint VolumeSerialNumber, ref uint MaximumComponentLength, ref uint FileSystemFlags, StringBuilder FileSystemNameBuffer, uint FileSystemNameSize);
       


        /// <summary>
        /// Builds 8 digits per character: the character code plus 100 as a decimal number, then
        /// five random digits. For example 'A' (65) gives "165" followed by something like "48213".
        /// The code plus 100 fills exactly three digits only for codes 0 to 899, which
        /// decryptelic's fixed 3-digit reads rely on.
        /// </summary>
        public string cryptelic(string mastring, int cle1, int cle2)
        {
            string toto, tito;

            int k = 0;
            toto = "";
            tito = "";
            Random unChiffre = new Random();
            verif2 = 0;
            i = -1;
            while (i < mastring.Length - 1) {
                i++;
                verif3 = mastring[i];
                toto += (verif3 + 100);
                k += 3;
                   toto += unChiffre.Next(10000, 99999).ToString();
                k += 5;
                   
            }
            return toto;
        }
         /// <summary>
         /// Accepts only input of exactly 49168 characters; anything else, or any parse failure,
         /// yields "error".
         /// </summary>
         public string decryptelic(string mastring)
        {

            try
            {
                string txt;
                txt = "";


                if (mastring.Length == 49168 ) {
                    // Applies a fixed chain of substitutions that turns the input back into
                    // digits. Each Replace sees the output of the ones before it, so their order
                    // matters.
                    mastring = mastring.Replace(".", "a");
                    mastring = mastring.Replace("_", " ");
                    mastring = mastring.Replace(" f", "  ");
                    mastring = mastring.Replace("Z ", "P ");
                    mastring = mastring.Replace(" G ", "gb ");
                    mastring = mastring.Replace(" 4", "pt");
                    mastring = mastring.Replace(" u", "ae");
                    mastring = mastring.Replace(" z", "pp");

                    mastring = mastring.Replace("e", "2");
                    mastring = mastring.Replace("P", "0");
                    mastring = mastring.Replace("3", "8");
                    mastring = mastring.Replace("l", "7");
                    mastring = mastring.Replace("g", "4");
                    mastring = mastring.Replace("b", "9");
                    mastring = mastring.Replace("t", "6");
                    mastring = mastring.Replace("a", "3");
                    mastring = mastring.Replace("p", "5");
                    mastring = mastring.Replace(" ", "1");

                    // Starts at -8 so the first step lands on 0. Blocks then begin at 0, 8, 16 and
                    // so on, and the bound 49160 keeps the 3-character read inside the string.
                    i = -8;
                    while (i < mastring.Length - 1)
                    {
                        i += 8;
                        if (i <= 49160)
                        {
                            // Reverses cryptelic's block: "165" minus 100 gives 65, which becomes
                            // 'A'. The five trailing random digits of each block are skipped.
                            conv = (Int32.Parse(mastring.Substring(i, 3).ToString()));
                            conv = conv - 100;
                            txt += Convert.ToChar(conv);
                        }
                    }
                    return txt;
                }
                else
                {
                    txt = "error";
                    return txt;
                }
            }
                catch
            {
                string txt = "error";
                return txt;
                    
            }
        }

		/// <summary>
		/// Passes the parameters only when they are non-empty. On any launch failure it shows a
		/// French message box and returns false instead of throwing.
		/// </summary>
		public bool StartProcess(string cmd, string parameters) {
			try {
				if(!string.IsNullOrEmpty(parameters))
					System.Diagnostics.Process.Start(cmd, parameters);
				else
					System.Diagnostics.Process.Start(cmd);
				return true;
			} catch {
				System.Windows.Forms.MessageBox.Show("Erreur sur le fichier "+cmd+" : Aucune application n\'est associée avec l\'extension de ce fichier sur le système ou le fichier est introuvable");
				return false;
			}
		}

		/// <summary>
		/// Parses plain hex digits such as "ff" to 255. Invalid text throws to the caller.
		/// </summary>
		public int HexToDec(string hexValue) {
			return int.Parse(hexValue, System.Globalization.NumberStyles.HexNumber);
		}

		public string DecToHex(int decValue) {
			// Formats in lowercase hex, for example 255 gives "ff" and -1 gives "ffffffff".
			return string.Format("{0:x}",decValue);
		}

		/// <summary>
		/// Takes a bare drive letter such as "C" and appends ":\" to form the root path for the
		/// Win32 call.
		/// </summary>
		public string GetVolumeSerial(string strDriveLetter) {
			try {
			                
				uint serNum = 0;
				uint maxCompLen = 0;
				StringBuilder VolLabel = new StringBuilder(256);
				uint VolFlags = 0;
				StringBuilder FSName = new StringBuilder(256);
				// Add ":\" to drive letter...
				strDriveLetter += @":\";
                
				// Get the drive information of the selected drive
				long Ret = GetVolumeInformation(strDriveLetter, VolLabel, (uint)VolLabel.Capacity, ref serNum, ref maxCompLen, ref VolFlags, FSName, (uint)FSName.Capacity);
				// The API's return value is not consulted, so the result is whatever serNum holds
				// after the call, starting from 0, as a decimal string.
				return Convert.ToString(serNum);
			} catch {
				return "Erreur N° ";
			}
		}
		/// <summary>
		/// Reports the primary screen as "WIDTHxHEIGHT", for example "1024x768".
		/// </summary>
		public string GetScreendimension() {
			System.Windows.Forms.Screen i = System.Windows.Forms.Screen.PrimaryScreen;
			int x = i.Bounds.Width;
			int y = i.Bounds.Height;

			return x+"x"+y;
		}
		

		/// <summary>
		/// Returns the text after the first line starting with "language=" (case-insensitive) in
		/// system\system.dat. Returns "" if no such line exists and "0" if the file cannot be read.
		/// </summary>
		public string Get_langue(string chemin) {
			trouve=0;
			result = "";
			try {
				StreamReader fichlect = new StreamReader(chemin + "\\system\\system.dat");
				ligne1 = fichlect.ReadLine();
				while (ligne1 != null && trouve == 0) {
					if (ligne1.Trim() != "") {
						if (ligne1.Length >= 9 && ligne1.Substring(0, 9).ToLower() == "language=") {
							trouve = 1;
							result = ligne1.Substring(9);
						}
					}
					ligne1 = fichlect.ReadLine();
				}
				fichlect.Close();
				return result;
			} catch (Exception) {
				return "0";
			}
		}
		
		/// <summary>
		/// Same scan as Get_langue for the "skin=" key. Returns "erreur" when the file cannot be
		/// read.
		/// </summary>
		public string Get_skin(string chemin) {
			trouve=0;
			result = "";
			try {
				StreamReader fichlect = new StreamReader(chemin + "\\system\\system.dat");
				ligne1 = fichlect.ReadLine();
				while (ligne1 != null && trouve == 0) {
					if (ligne1.Trim() != "") {
						if (ligne1.Length >= 5 && ligne1.Substring(0, 5).ToLower() == "skin=") {
							trouve = 1;
							result = ligne1.Substring(5);
						}
					}
					ligne1 = fichlect.ReadLine();
				}
				fichlect.Close();
				return result;
			} catch (Exception) {
				return "erreur";
			}
		}
		
		/// <summary>
		/// Looks up "valeur===" at the start of a line of skins.dat, case-insensitively, and
		/// returns the rest. With valeur "fond", the line "fond===abc" returns "abc". "fond===ab"
		/// is skipped because the trimmed line must have at least 3 characters beyond the key.
		/// </summary>
		public string Get_skindat(string chemin, string valeur) {
			trouve=0;
			result = "";
			try {
				StreamReader fichlect = new StreamReader(chemin + "\\system\\skins.dat");
				ligne1 = fichlect.ReadLine();
				valeur = valeur  + "===";
				while (ligne1 != null && trouve == 0) {
					if (ligne1.Trim() != "") { 
						if(ligne1.Trim().Length>=(valeur.Length+3)) { 
							if (ligne1.Substring(0, valeur.Length).ToLower().Trim() == valeur.ToLower().Trim()) {
								trouve = 1;
								result = ligne1.Substring(valeur.Length);
							}
						}
					}
					ligne1 = fichlect.ReadLine();
				}
				fichlect.Close();
				return result;
			} catch (Exception) {
				return "erreur";
			}
		}

		/// <summary>
		/// Performs exactly the same read-only lookup as Get_skindat on skins.dat; nothing is
		/// written.
		/// </summary>
		public string Ecrit_fichierdat(string chemin, string valeur) {
			trouve=0;
			result = "";
			try {
				StreamReader fichlect = new StreamReader(chemin + "\\system\\skins.dat");
				ligne1 = fichlect.ReadLine();
				valeur = valeur  + "===";
				while (ligne1 != null && trouve == 0) {
					if (ligne1.Trim() != "") { 
						if(ligne1.Trim().Length>=(valeur.Length+3)) { 
							if (ligne1.Substring(0, valeur.Length).ToLower().Trim() == valeur.ToLower().Trim()) {
								trouve = 1;
								result = ligne1.Substring(valeur.Length);
							}
						}
					}
					ligne1 = fichlect.ReadLine();
				}
				fichlect.Close();
				return result;
			} catch (Exception) {
				return "erreur";
			}
		}
		
		/// <summary>
		/// Matches element against the untrimmed start of each line, ignoring case, and returns the
		/// remainder of the first match. A line equal to the element returns "". Read errors return
		/// "0".
		/// </summary>
		public string Get_element_skin(string skinfile, string element) {
			int lgelement = element.Length;
			trouve = 0;
			result = "";
			try {
				StreamReader fichskin = new StreamReader(skinfile);
				ligne1 = fichskin.ReadLine();
				while (ligne1 != null && trouve == 0) {
			
					if (ligne1.Trim() != "") { 
						if(ligne1.Trim().Length>=lgelement) { 
							if (ligne1.Substring(0,lgelement).ToLower() == element.ToLower()) {
								trouve = 1;
								result = ligne1.Substring(lgelement);
							}
						}
					}
					ligne1 = fichskin.ReadLine();
				}
				fichskin.Close();
				return result;
			} catch (Exception) {
				return "0";
			}
		}
		
		/// <summary>
		/// Sizes the button to 8 pixels per character plus 36, so "OK" gives width 52. It draws a
		/// 3-pixel left cap, fills the middle with 3-pixel tiles, writes the text at (10,2) and
		/// draws the right cap at width-3.
		/// </summary>
		public void aff_bouton(System.Windows.Forms.Button mybutton, Graphics mygr, string txt, Color txtcolor, string imgdeb, string imgmid, string imgfin) {
			int bigf;
			int i;

			Image imgme= Image.FromFile(imgdeb);
			Image imgmm= Image.FromFile(imgmid);
			Image imgfm= Image.FromFile(imgfin);

			int lgbtn;
			System.Drawing.Font drawFont= new System.Drawing.Font("Courier New", 10, FontStyle.Regular);
			System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(txtcolor);
			lgbtn = txt.Length*8 + 30;
			mybutton.Width = 3 + lgbtn + 3;
			bigf = mybutton.Width;
			mygr.DrawImage(imgme,0,0,3,20 );
			i = 0;
			// Tiles step by 3. When a step overshoots width-3, the last tile is pulled back to
			// width-6. For width 52 the tiles run from x=3 to 45, then one at 46, and the right
			// cap sits at 49.
			while(i<bigf-3) {
				i+=3;
				if (i>(bigf-3)) {
					mygr.DrawImage(imgmm,bigf-6,0,3,20 );
				} else {
					mygr.DrawImage(imgmm,i,0,3,20 );
				}
			}

			mygr.DrawString (txt,drawFont,drawBrush,10,2 );
			mygr.DrawImage(imgfm,bigf-3,0,3,20 );
			imgme.Dispose(); imgmm.Dispose(); imgfm.Dispose();
			drawFont.Dispose(); drawBrush.Dispose();

					
		}

		public string Get_imagebk(string chemin) {
			trouve=0;
			result = "";

			try {
				// The path is joined without a separator, so chemin must already end with one. The
				// "imagebg=" prefix is matched case-sensitively.
				StreamReader fichlect = new StreamReader(chemin + "kernel\\codesource\\k.system");
				
				ligne1 = fichlect.ReadLine();
				while (ligne1 != null && trouve == 0) {
					if (ligne1.Trim() != "") { 
						if (ligne1.Length >= 8 && ligne1.Substring(0, 8) == "imagebg=") {
							trouve = 1;
							result = ligne1.Substring(8);
						}
					}
					ligne1 = fichlect.ReadLine();
				}
				fichlect.Close();
				return result;
			} catch (Exception) {
				return "0";
			}
			
		}

		public string Get_typeapplicationksh(string file) {

			try {
				StreamReader fichlect = new StreamReader(file);

				line = fichlect.ReadLine();
				// Only the first line is null-coalesced, so an empty file still runs the loop once
				// with "". Later lines end the loop when ReadLine returns null.
				line = (line ?? "").Trim();
				trouve=0;
				typeapp ="0";
				numligne = 0;
				while (line != null && trouve == 0) {
					numligne+=1;
					if (line.Trim() != "") {
						// Requires more than 12 trimmed characters, so a bare "_APPLICATION" line
						// never matches. Returns the uppercase, trimmed remainder, "0" when
						// absent, or "-1" after showing the error.
						if(line.Trim().Length>12) {
							if (line.Trim().Substring(0, 12).ToUpper() == "_APPLICATION") {
								trouve = 1;
								typeapp = line.Trim().Substring(12).ToUpper().Trim();
							}
						}
					}
					line = fichlect.ReadLine();
				}
				fichlect.Close();
				return typeapp;
			} catch (Exception erreur) {
				System.Windows.Forms.MessageBox.Show(erreur.Message, "Erreur K#");
				return "-1";
			}
			
		}

		/// <summary>
		/// Same scan as Get_typeapplicationksh for the "_ICONEAPPLICATION" prefix (17 characters);
		/// it reuses the typeapp field for its result.
		/// </summary>
		public string Get_iconeapplication(string file) {

			try {
				StreamReader fichlect = new StreamReader(file);
				
				line = fichlect.ReadLine();
				line = (line ?? "").Trim();
				trouve=0;
				typeapp ="0";
				numligne = 0;
				while (line != null && trouve == 0) {
					numligne+=1;
					if (line.Trim() != "") {
						if(line.Trim().Length>17) {
							if (line.Trim().Substring(0, 17).ToUpper() == "_ICONEAPPLICATION") {
								trouve = 1;
								typeapp = line.Trim().Substring(17).ToUpper().Trim();
							}
						}
					}
					line = fichlect.ReadLine();
				}
				fichlect.Close();
				return typeapp;
			} catch (Exception erreur) {
				System.Windows.Forms.MessageBox.Show(erreur.Message, "Erreur K#");
				return "-1";
			}
			
		}

		/// <summary>
		/// Compares both strings upper-cased. An empty souschaine is always found, because IndexOf
		/// returns 0.
		/// </summary>
		public bool Check_souschaine(string chaine,string souschaine) {
			trouve=0;
			if(chaine.ToUpper().IndexOf(souschaine.ToUpper())>=0) return true; else return false;
		}

		/// <summary>
		/// Returns the index found in the upper-cased string, or -1 when not found.
		/// </summary>
		public int strpos(string chaine,string souschaine) {
			trouve=0;
			if(chaine.ToUpper().IndexOf(souschaine.ToUpper())>=0) return chaine.ToUpper().IndexOf(souschaine.ToUpper()); else return -1;
		}

		public bool Transforme_source(string SourceFile) {
			return true;
		}

		/// <summary>
		/// Returns the trimmed field at zero-based position rang between single-character
		/// separators. For "a;b;c" with ";" and 1, the first loop stops on the first ';' and the
		/// second collects "b". If there are fewer separators than rang, it returns "".
		/// </summary>
		public string Get_chaineseparateur(string allchaine, string separateur,int rang) {
			a = -1;
			b = 0;
			while(a<(allchaine.Length-1) & b<rang) { 
				a ++;
				if(allchaine.Substring(a,1)==separateur) { 
					b++;
				}
			}
			b = 0;
			retour = "";
			while(a<(allchaine.Length-1) & b==0) { 
				a ++;
				if(allchaine.Substring(a,1)!=separateur) { 
					retour = retour + allchaine.Substring(a,1);
				}
				else {
					b = 1;
				}
			}
			return retour.Trim();
		}

		/// <summary>
		/// Checks only the first line. It returns 1 when the trimmed line starts with the trimmed
		/// flag (case-insensitive), and 0 otherwise, including for empty or unreadable files.
		/// </summary>
		public int verif_flag_file(string pathfile,string flag) {
			try {
			
				StreamReader fichlect = new StreamReader(pathfile);
				trouve=0;
				line = fichlect.ReadLine();
				line = (line ?? "").Trim();
				if(line.Trim()!="" && line.Trim().Length>=flag.Trim().Length) { 
					if(line.Trim().Substring(0,flag.Trim().Length).ToUpper()==flag.Trim().ToUpper()) { 
						trouve =1;
					}
				}
				fichlect.Close();
				if(trouve==1) { 
					return 1;
				}
				else {
					return 0;
				}
			} catch {
				return 0;
			}
		}	

		/// <summary>
		/// Truncates or right-pads with spaces to exactly longueur characters, so "ab" with 5 gives
		/// "ab   ".
		/// </summary>
		public string completechaine(string machaine,int longueur) {
			if (machaine.Length>longueur) {
				return(machaine.Substring (0,longueur));
			}
			a = machaine.Length;
			retour = "";
			while(a < longueur) {
				a += 1;
				retour = retour + " ";
			}
			return (machaine+retour);
		}

		/// <summary>
		/// True when every character is a digit or the separator. An empty string returns true, and
		/// the separator count is not limited, so "1,,2" passes.
		/// </summary>
		public bool isreal(string txtnbr, string separateur) {
			a = -1;
			trouve =0;
			while(a<(txtnbr.Length-1)&(trouve==0)) {
				a ++;
				if(txtnbr.Substring(a,1)!="0" & txtnbr.Substring(a,1)!="1" & txtnbr.Substring(a,1)!="2" & txtnbr.Substring(a,1)!="3" & txtnbr.Substring(a,1)!="4" & txtnbr.Substring(a,1)!="5" & txtnbr.Substring(a,1)!="6" & txtnbr.Substring(a,1)!="7" & txtnbr.Substring(a,1)!="8" & txtnbr.Substring(a,1)!="9" & txtnbr.Substring(a,1)!=separateur) { 
					trouve = 1;
				}
			}
			if (trouve == 1) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only for digits; "" returns true and "-5" returns false.
		/// </summary>
		public bool isentier(string txtnbr) {
			a = -1;
			trouve =0;
			while(a<(txtnbr.Length-1)&(trouve==0)) {
				a ++;
				if(txtnbr.Substring(a,1)!="0" & txtnbr.Substring(a,1)!="1" & txtnbr.Substring(a,1)!="2" & txtnbr.Substring(a,1)!="3" & txtnbr.Substring(a,1)!="4" & txtnbr.Substring(a,1)!="5" & txtnbr.Substring(a,1)!="6" & txtnbr.Substring(a,1)!="7" & txtnbr.Substring(a,1)!="8" & txtnbr.Substring(a,1)!="9") { 
					trouve = 1;
				}
			}
			if (trouve == 1) {
				return false;
			}
			return true;
		}

		public double convert_LbstoKg(double mylbs) {
			return mylbs * 0.4535923700;
		}
		public double convert_PiedtoCm(double mypied) {
			return mypied * 30.48;
		}
		public double convert_PoucetoCm(double mypouce) {
			return mypouce * 2.54;
		}

		/// <summary>
		/// Maps 0 to 6 to fixed French labels; any other rank returns "".
		/// </summary>
		public string recuplibperiode(int rang) {
			if (rang==0) return "Petit déjeuner";
			if (rang==1)  return "Collation du matin";
			if (rang==2)  return "Déjeuner Midi";
			if (rang==3)   return "Collation Après midi";
			if (rang==4)  return "Diner soir";
			if (rang==5)  return "Collation du soir";
			if (rang==6)  return "Exercices";
			return "";

		}
        
      
	}
}
