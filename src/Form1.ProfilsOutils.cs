/*
 * Handles the main form's profile management, licence activation, embedded web browser and the
 * buttons that open secondary dialogs. Adding a profile collects data through Form5, creates a
 * folder under CHEMIN named after the profile, seeds it with a one-record planning.xml, appends a
 * row to profils.xml and then calls init_profil_all. Deleting a profile and making one current
 * both read the selected entry of listBox3, where the current profile carries an "(Actuel)" prefix
 * that is stripped first, and both share the compareprofil and profilerror fields. A chosen
 * licence file goes through veriflic, then copiefilelic and remplirlicence, before the form
 * closes. Messages and captions are picked by comparing LANGUE with "FR".
 */
using System;
using System.Data;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace TELNOVIA
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Adds a profile. The two branches run the same steps and differ only in the licence
		/// check. A Z_NBPROFIL of 9 skips the check. Otherwise nbprofil + 1 must not exceed
		/// Z_NBPROFIL; for example, nbprofil 3 with Z_NBPROFIL 3 gives 4 &lt;= 3, which is false,
		/// so the refusal message is shown.
		/// </summary>
		private void button3_Click(System.Object sender, System.EventArgs e)
		{
			if (Z_NBPROFIL == 9) {
				//pas de limite de profils par la licence
				Form5 formprofil = new Form5("A", listBox3, LANGUE);
				//vient du bouton Ajouterentrée proprement dite
				formprofil.ShowDialog();
				// Form5 is modal, so its fields are read only after it closes. Nothing is written
				// unless it left vmode as "AA"; any other value leaves the disk and the list
				// unchanged.
				if (formprofil.vmode == "AA") {
					try {
						// The trimmed name from textBox3 is both the folder name and the "profil"
						// key written to profils.xml below, so the two stay matched by the same
						// string.
						System.IO.Directory.CreateDirectory(CHEMIN + "\\" + formprofil.textBox3.Text.Trim());
					} catch (Exception ex) {
						if (LANGUE == "FR") {
							MessageBox.Show("Le répertoire du profil " + formprofil.textBox3.Text.Trim() + " n'a pas pu être créé.");
							MessageBox.Show("Le profil n'est donc pas créé. Réessayer en indiquant un nom de profil valide");
						} else {
							MessageBox.Show("Directory of profile " + formprofil.textBox3.Text.Trim() + " does not be created.");
							MessageBox.Show("Try Again");
						}
					}
					try {
						//créé le fichier planning.xml associé au profil
						StreamWriter sw = new StreamWriter(CHEMIN + "\\" + formprofil.textBox3.Text.Trim() + "\\planning.xml");
						// The planning file gets one seed record so it loads as a table with these
						// columns. The date 01/01/1900 also appears as yyyyMMdd text in datetri,
						// and the aliment field carries a format marker string.
						sw.WriteLine("<?xml version=\"1.0\" standalone=\"yes\"?>");
						sw.WriteLine("<DocumentElement>");
						sw.WriteLine("<RECORD>");
						sw.WriteLine("<date>01/01/1900</date>");
						sw.WriteLine("<periodeday>0</periodeday>");
						sw.WriteLine("<aliment>Version_file_PLANNING_06.04.28</aliment>");
						sw.WriteLine("<qte>0</qte>");
						sw.WriteLine("<unite>0</unite>");
						sw.WriteLine("<proteine>0</proteine>");
						sw.WriteLine("<glucide>0</glucide>");
						sw.WriteLine("<lipide>0</lipide>");
						sw.WriteLine("<calorie>0</calorie>");
						sw.WriteLine("<datetri>19000101</datetri>");
						sw.WriteLine(" </RECORD>");
						sw.WriteLine("</DocumentElement>");
						// Close flushes the text to disk and releases the file before profils.xml
						// is touched.
						sw.Close();
						try {
							//mettre à jour le fichier profils.xml
							DataSet ds1 = new DataSet("RECORD");
							// ReadXml loads the whole profile list, and Tables[0] is the first
							// table it infers, holding one row per profile. If profils.xml is
							// missing or holds no table, this read or the index throws, and the
							// inner catch shows the exception message.
							ds1.ReadXml(CHEMIN + "\\profils.xml");
							//charge sauvegarde annuaire
							ds1.Dispose();
							DataTable dt1 = ds1.Tables[0];
							DataRow dr1 = dt1.NewRow();
							// A new profile starts as not default ("NON"). Making a profile
							// current is done separately through set_profilactuel in
							// button6_Click.
							dr1["profil"] = formprofil.textBox3.Text.Trim();
							dr1["default"] = "NON";
							dr1["nom"] = formprofil.textBox1.Text;
							dr1["prenom"] = formprofil.textBox2.Text;
							dr1["coordonnees"] = formprofil.textBox4.Text;
							dr1["age"] = formprofil.textBox7.Text;
							dr1["sexe"] = formprofil.comboBox1.Text;
							// Check boxes are stored as the text "OUI" or "NON", not as booleans.
							if (formprofil.checkBox1.Checked)
								dr1["grossesse"] = "OUI";
							else
								dr1["grossesse"] = "NON";
							if (formprofil.checkBox2.Checked)
								dr1["allaitement"] = "OUI";
							else
								dr1["allaitement"] = "NON";
							dr1["unitemesurepoids"] = formprofil.comboBox2.Text;
							dr1["poidsreel"] = formprofil.textBox6.Text;
							dr1["poids"] = formprofil.textBox15.Text;
							dr1["unitemesuretaille"] = formprofil.comboBox3.Text;
							dr1["taille"] = formprofil.textBox5.Text;
							dr1["taillepouce"] = formprofil.textBox16.Text;
							// The goal is stored as the list index in text form, so it is "-1"
							// when no item is selected in Form5's listBox1.
							dr1["objectif"] = formprofil.listBox1.SelectedIndex.ToString();
							//objectif
							dr1["imc"] = formprofil.IMC.Text;
							dr1["mb"] = formprofil.MB.Text;
							dr1["be"] = formprofil.BE.Text;
							dr1["calmax"] = formprofil.textBox11.Text;
							dr1["proteine"] = formprofil.textBox12.Text;
							dr1["glucide"] = formprofil.textBox13.Text;
							dr1["lipide"] = formprofil.textBox14.Text;
							dr1["ctproteine"] = formprofil.textBox9.Text;
							dr1["ctglucide"] = formprofil.textBox8.Text;
							dr1["ctlipide"] = formprofil.textBox10.Text;
							// WriteXml rewrites the whole file from the in-memory table, so the
							// new row is saved together with every row already read.
							dt1.Rows.Add(dr1);
							dt1.WriteXml(CHEMIN + "\\profils.xml");
							// init_profil_all runs only after profils.xml has been written, so it
							// sees the new row if it reads the file.
							init_profil_all();
						} catch (Exception ex) {
							MessageBox.Show(ex.Message);
						}
					} catch (Exception ex) {
						MessageBox.Show(ex.Message, "Lorvinia 2006 #100");
					}
				}
			} else {
				// This is the licence-limited path, with the same limit rule as the summary above.
				// Any change to the add steps must be made in both branches.
				if (nbprofil + 1 <= Z_NBPROFIL) {
					Form5 formprofil = new Form5("A", listBox3, LANGUE);
					//vient du bouton Ajouterentrée proprement dite
					formprofil.ShowDialog();
					// The steps from here to the end of this branch are the same as in the
					// unlimited branch above: folder, seed planning.xml, then the new row in
					// profils.xml.
					if (formprofil.vmode == "AA") {
						try {
							System.IO.Directory.CreateDirectory(CHEMIN + "\\" + formprofil.textBox3.Text.Trim());
						} catch (Exception ex) {
							if (LANGUE == "FR") {
								MessageBox.Show("Le répertoire du profil " + formprofil.textBox3.Text.Trim() + " n'a pas pu être créé.");
								MessageBox.Show("Le profil n'est donc pas créé. Réessayer en indiquant un nom de profil valide");
							} else {
								MessageBox.Show("Directory of profile " + formprofil.textBox3.Text.Trim() + " does not have created.");
								MessageBox.Show("Try again.");
							}
						}
						try {
							//créé le fichier planning.xml associé au profil
							StreamWriter sw = new StreamWriter(CHEMIN + "\\" + formprofil.textBox3.Text.Trim() + "\\planning.xml");
							sw.WriteLine("<?xml version=\"1.0\" standalone=\"yes\"?>");
							sw.WriteLine("<DocumentElement>");
							sw.WriteLine("<RECORD>");
							sw.WriteLine("<date>01/01/1900</date>");
							sw.WriteLine("<periodeday>0</periodeday>");
							sw.WriteLine("<aliment>Version_file_PLANNING_06.04.28</aliment>");
							sw.WriteLine("<qte>0</qte>");
							sw.WriteLine("<unite>0</unite>");
							sw.WriteLine("<proteine>0</proteine>");
							sw.WriteLine("<glucide>0</glucide>");
							sw.WriteLine("<lipide>0</lipide>");
							sw.WriteLine("<calorie>0</calorie>");
							sw.WriteLine("<datetri>19000101</datetri>");
							sw.WriteLine(" </RECORD>");
							sw.WriteLine("</DocumentElement>");
							sw.Close();
							try {
								//mettre à jour le fichier profils.xml
								DataSet ds1 = new DataSet("RECORD");
								ds1.ReadXml(CHEMIN + "\\profils.xml");
								//charge sauvegarde annuaire
								ds1.Dispose();
								DataTable dt1 = ds1.Tables[0];
								DataRow dr1 = dt1.NewRow();
								dr1["profil"] = formprofil.textBox3.Text.Trim();
								dr1["default"] = "NON";
								dr1["nom"] = formprofil.textBox1.Text;
								dr1["prenom"] = formprofil.textBox2.Text;
								dr1["coordonnees"] = formprofil.textBox4.Text;
								dr1["age"] = formprofil.textBox7.Text;
								dr1["sexe"] = formprofil.comboBox1.Text;
								if (formprofil.checkBox1.Checked)
									dr1["grossesse"] = "OUI";
								else
									dr1["grossesse"] = "NON";
								if (formprofil.checkBox2.Checked)
									dr1["allaitement"] = "OUI";
								else
									dr1["allaitement"] = "NON";
								dr1["unitemesurepoids"] = formprofil.comboBox2.Text;
								dr1["poidsreel"] = formprofil.textBox6.Text;
								dr1["poids"] = formprofil.textBox15.Text;
								dr1["unitemesuretaille"] = formprofil.comboBox3.Text;
								dr1["taille"] = formprofil.textBox5.Text;
								dr1["taillepouce"] = formprofil.textBox16.Text;
								dr1["objectif"] = formprofil.listBox1.SelectedIndex.ToString();
								//objectif
								dr1["imc"] = formprofil.IMC.Text;
								dr1["mb"] = formprofil.MB.Text;
								dr1["be"] = formprofil.BE.Text;
								dr1["calmax"] = formprofil.textBox11.Text;
								dr1["proteine"] = formprofil.textBox12.Text;
								dr1["glucide"] = formprofil.textBox13.Text;
								dr1["lipide"] = formprofil.textBox14.Text;
								dr1["ctproteine"] = formprofil.textBox9.Text;
								dr1["ctglucide"] = formprofil.textBox8.Text;
								dr1["ctlipide"] = formprofil.textBox10.Text;
								dt1.Rows.Add(dr1);
								dt1.WriteXml(CHEMIN + "\\profils.xml");
								init_profil_all();
							} catch (Exception ex) {
								MessageBox.Show(ex.Message);
							}
						} catch (Exception ex) {
							MessageBox.Show(ex.Message, "Lorvinia 2006");
						}
					}
				} else {
					//nombre maximum de profils atteint pour la licence
					if (LANGUE == "FR") {
						// This message is reached only when nbprofil + 1 exceeds Z_NBPROFIL, and
						// it shows the allowed maximum.
						MessageBox.Show("Votre licence permet de saisir jusqu'à un maximum de " + Z_NBPROFIL.ToString() + " profils");
					} else {
						MessageBox.Show("Your license enable to get until  " + Z_NBPROFIL.ToString() + " profiles");
					}
				}
			}
		}

		/// <summary>
		/// Deletes the selected profile after a Yes/No confirmation. It refuses when nothing is
		/// selected, when only one entry remains, or when the selection is the current profile.
		/// </summary>
		private void button5_Click(System.Object sender, System.EventArgs e)
		{
			if (!(listBox3.SelectedIndex == -1)) {
				if ((listBox3.Items.Count == 1)) {
					if (LANGUE == "FR") {
						MessageBox.Show("Vous ne pouvez pas supprimer le dernier profil restant. Au moins 1 profil doit exister");
					} else {
						MessageBox.Show("You can't delete the last profile. Minimum, one profile must exist");
					}
				} else {
					// compareprofil and profilerror are form fields also set by button6_Click, so
					// each handler resets them before use.
					compareprofil = listBox3.Items[listBox3.SelectedIndex].ToString();
					profilerror = 0;
					// The length test keeps Substring(0, 8) from throwing on names shorter than 8
					// characters. For example, "(Actuel) test" gives compareprofil "test" and
					// profilerror 1.
					if (listBox3.Items[listBox3.SelectedIndex].ToString().Length >= 8) {
						if (listBox3.Items[listBox3.SelectedIndex].ToString().Substring(0, 8) == "(Actuel)") {
							compareprofil = listBox3.Items[listBox3.SelectedIndex].ToString().Substring(8).Trim();
							profilerror = 1;
						}
					}
					if (profilerror == 0) {
						if (LANGUE == "FR") {
							if (MessageBox.Show("Etes-vous sûr de supprimer le profil " + compareprofil + " ? Son planning sera aussi supprimé. Confirmez ?", "Lorvinia 2006", MessageBoxButtons.YesNo) == DialogResult.Yes) {
								// The profile's row is removed first. Directory.Delete with true
								// then removes the folder and everything in it, planning.xml
								// included, before the list is rebuilt.
								supprime_profil(compareprofil);
								System.IO.Directory.Delete(CHEMIN + "\\" + compareprofil, true);
								init_profil_all();
							}
						} else {
							if (MessageBox.Show("Are-you sure to delete profile " + compareprofil + " ? Planning will be deleted too. Confirm ?", "Lorvinia 2006", MessageBoxButtons.YesNo) == DialogResult.Yes) {
								supprime_profil(compareprofil);
								System.IO.Directory.Delete(CHEMIN + "\\" + compareprofil, true);
								init_profil_all();
							}
						}
					} else {
						if (LANGUE == "FR") {
							MessageBox.Show("Vous ne pouvez pas supprimer le profil courant (Actuel)");
						} else {
							MessageBox.Show("You can't delete the current profile (Actual)");
						}
					}
				}
			} else {
				if (LANGUE == "FR") {
					MessageBox.Show("Vous devez sélectionner un profil pour le supprimer");
				} else {
					MessageBox.Show("You must select a profile to delete");
				}
			}
		}

		/// <summary>
		/// Makes the selected entry the current profile, using the same "(Actuel)" prefix test as
		/// button5_Click. Picking the entry that is already current only shows a message.
		/// </summary>
		private void button6_Click(System.Object sender, System.EventArgs e)
		{
			if (!(listBox3.SelectedIndex == -1)) {
				profilerror = 0;
				compareprofil = listBox3.Items[listBox3.SelectedIndex].ToString();
				if (listBox3.Items[listBox3.SelectedIndex].ToString().Length >= 8) {
					if (listBox3.Items[listBox3.SelectedIndex].ToString().Substring(0, 8) == "(Actuel)") {
						compareprofil = listBox3.Items[listBox3.SelectedIndex].ToString().Substring(8).Trim();
						profilerror = 1;
					}
				}
				if (profilerror == 1) {
					//profil selectionné est déjà le profil Actuel
					if (LANGUE == "FR") {
						MessageBox.Show("Le profil " + compareprofil + " est déjà défini comme 'Actuel'");
					} else {
						MessageBox.Show("Profile " + compareprofil + " is defined as 'Actual'");
					}
				} else {
					// curprofil is read only after set_profilactuel and init_profil_all have run,
					// so the planning reload and the status label use whatever value those calls
					// leave in it.
					set_profilactuel(compareprofil);
					init_profil_all();
					//Rafraichir planning


					lire_planning_profil(curprofil, dateTimePicker1.Value.ToString());
					//affiche le profil actuel
					if (LANGUE == "FR") {
						toolStripStatusLabel2.Text = "Profil actuel : " + curprofil;
					} else {
						toolStripStatusLabel2.Text = "Actual Profile : " + curprofil;
					}
				}
			} else {
				if (LANGUE == "FR") {
					MessageBox.Show("Vous devez sélectionner un profil pour le définir comme 'Actuel'");
				} else {
					MessageBox.Show("You must select a profile to define it as 'Actual'");
				}
			}
		}
		/// <summary>
		/// Switches tabControl2 to page 3, the browser tab, and loads a fixed help page. The same
		/// pattern is used by button2_Click, button7_Click and toolStripButton4_Click_1.
		/// </summary>
		private void toolStripButton2_Click(object sender, System.EventArgs e)
		{
			textBox27.Text = "http://www.dietplanner.example/fonctions.htm";
			numpage = 3;
			tabControl2.SelectedIndex = numpage;
			// Navigate receives the address before the text box is overwritten. The load runs
			// asynchronously, and webBrowser1_DocumentCompleted puts the real URL back in
			// textBox27.
			webBrowser1.Navigate(textBox27.Text);
			if (LANGUE == "FR") {
				textBox27.Text = "Chargement de la page en cours...";
			} else {
				textBox27.Text = "Loading page in progress...";
			}
		}
		private void commanderActiverLeFichierLicenceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			//affiche l'onglet du logiciel
			numpage = 4;
			// Page 4 of tabControl2 is the software and licence tab.
			tabControl2.SelectedIndex = numpage;
		}

		private void button1_Click_1(object sender, System.EventArgs e)
		{
			// Only the dialog is shown here. The licence itself is handled in
			// openFileDialog1_FileOk, which the dialog raises when the user confirms a file.
			openFileDialog1.InitialDirectory = CHEMIN;
			openFileDialog1.ShowDialog();
		}
		/// <summary>
		/// Checks and activates a chosen licence file. The file name is uppercased before the
		/// comparison, so lorvinia.lic is refused in any letter case. It is the name every
		/// activated licence is copied to, so it cannot be a source.
		/// </summary>
		private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// An empty FileName means no file was chosen, and nothing happens.
			if (openFileDialog1.FileName != "") {
				if ((System.IO.Path.GetFileName(openFileDialog1.FileName.ToUpper()) == "LORVINIA.LIC")) {
					if (LANGUE == "FR") {
						MessageBox.Show("Le fichier Lorvinia.lic est un fichier système lorvinia.\r\nIl ne peut pas faire l'objet d'une activation.\r\nPrendre le fichier .lic fournit par l'éditeur ou choisissez demolorvinia.lic pour utiliser le produit version démonstration", "Informations");
					} else {
						MessageBox.Show("File Lorvinia.lic is a lorvinia system file.\r\nHe can't be activated.\r\nTake file .lic from lorvinia editor or choose file demolorvinia.lic to use product", "Informations");
					}
				} else {
					// veriflic returns a status string. "error" means an invalid licence,
					// "errorhd" means a disk serial mismatch, and any other value is treated as
					// valid.
					errorlic = veriflic((openFileDialog1.FileName));
					if (errorlic == "error") {
						if (LANGUE == "FR") {
							MessageBox.Show("Le fichier " + openFileDialog1.FileName + " n'est pas une licence valide", "Vérification LORVINIA");
						} else {
							MessageBox.Show("File " + openFileDialog1.FileName + " is not a valid license", "Checking LORVINIA");
						}
					} else if (errorlic == "errorhd") {
						if (LANGUE == "FR") {
							MessageBox.Show("Le numéro de série du disque dur de cette licence ne correspond pas à celui de la machine", "Vérification LORVINIA");
						} else {
							MessageBox.Show("Serial number of Hard disk from this license is not the same than physical hard disk on your computer", "Checking LORVINIA");
						}
					} else {
						//copier le fichier licence source vers le chemin et lorvinia.lic
						copiefilelic(((string)openFileDialog1.FileName));
						//lire le fichier licence dans le logiciel
						remplirlicence();
						if (LANGUE == "FR") {
							MessageBox.Show("Félicitations. Le fichier licence a été copié vers 'lorvinia.lic' et vient d'être activé. \r\n\r\nRelancer Lorvinia pour bénéficier des nouvelles fonctionnalités", "Informations");
						} else {
							MessageBox.Show("Congratulations. License file has been copied to 'lorvinia.lic' and activated. \r\n\r\nReexecute Lorvinia to get news functionnalities now", "Informations");
						}
						// After a successful activation the form closes; the shown message asks
						// for a restart to get the new features.
						Close();
					}
				}
			}
		}
		private void pictureBox41_Click(object sender, System.EventArgs e)
		{
			// Navigates to whatever is typed in the address box, then replaces its text with the
			// loading message.
			webBrowser1.Navigate(textBox27.Text);
			if (LANGUE == "FR") {
				textBox27.Text = "Chargement de la page en cours...";
			} else {
				textBox27.Text = "Loading page in progress...";
			}
		}
		private void pictureBox45_Click(object sender, System.EventArgs e)
		{
			// Sets the address box to the site home page and loads it, the same way as
			// pictureBox41_Click.
			textBox27.Text = "http://www.dietplanner.example";
			webBrowser1.Navigate(textBox27.Text);
			if (LANGUE == "FR") {
				textBox27.Text = "Chargement de la page en cours...";
			} else {
				textBox27.Text = "Loading page in progress...";
			}
		}
		private void webBrowser1_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
		{
			// Puts back the address that the loading message replaced after each Navigate call.
			textBox27.Text = webBrowser1.Url.ToString();
		}

		private void webBrowser1_FileDownload(object sender, EventArgs e)
		{
		}

		private void textBox27_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only the Return key starts navigation; other keys edit the address normally.
			if (e.KeyCode == Keys.Return) {
				webBrowser1.Navigate(textBox27.Text);
				if (LANGUE == "FR") {
					textBox27.Text = "Chargement de la page en cours...";
				} else {
					textBox27.Text = "Loading page in progress...";
				}
			}
		}

		private void pictureBox47_Click(object sender, System.EventArgs e)
		{
			// The forward and back buttons use the WebBrowser's own history, which the address box
			// follows through DocumentCompleted.
			webBrowser1.GoForward();
		}

		private void pictureBox46_Click(object sender, System.EventArgs e)
		{
			webBrowser1.GoBack();
		}

		private void pictureBox48_Click(object sender, System.EventArgs e)
		{
			// Opens the grocery list dialog. CHEMIN and the profile name in textBox1 are set
			// before ShowDialog because the modal dialog can only read values it already has.
			Form9 monform = new Form9();
			monform.CHEMIN = CHEMIN;
			if (LANGUE == "FR") {
				monform.Text = "Liste des courses pour le calendrier courant de " + curprofil;
			} else {
				monform.Text = "List of grocery to current calendar of " + curprofil;
			}
			monform.textBox1.Text = curprofil;
			monform.ShowDialog();
		}

		private void pictureBox49_Click(object sender, System.EventArgs e)
		{
			// Opens the menu printing dialog for the current profile, passing the data folder and
			// profile name the same way as the grocery dialog.
			Form11 monform = new Form11();
			monform.CHEMIN = CHEMIN;
			if (LANGUE == "FR") {
				monform.Text = "Impression des menus pour le calendrier courant de " + curprofil;
			} else {
				monform.Text = "Printing menus for current calendar of " + curprofil;
			}
			monform.textBox1.Text = curprofil;
			monform.ShowDialog();
		}

		private void webBrowser2_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
		}

		private void pictureBox50_Click(object sender, System.EventArgs e)
		{
			// Opens the exercise printing dialog for the current profile, set up the same way as
			// the two dialogs above.
			Form12 monform = new Form12();
			monform.CHEMIN = CHEMIN;
			if (LANGUE == "FR") {
				monform.Text = "Impression des exercices effectués ou planifiés pour le calendrier courant de " + curprofil;
			} else {
				monform.Text = "Printing exercices realised or planified for current calendar of " + curprofil;
			}
			monform.textBox1.Text = curprofil;
			monform.ShowDialog();
		}
		private void toolStripButton4_Click_1(System.Object sender, System.EventArgs e)
		{
			// Form15 signals a validated result through its textBox1 holding "OK"; any other value
			// leaves the browser untouched.
			Form15 monform = new Form15(LANGUE);
			monform.ShowDialog();
			//test si form15 a retourné après validation est que textbox1.text soit vaut OK
			if (monform.textBox1.Text == "OK") {
				textBox27.Text = "http://www.dietplanner.example/secure";
				numpage = 3;
				tabControl2.SelectedIndex = numpage;
				webBrowser1.Navigate(textBox27.Text);
				textBox27.Text = "Chargement de la page en cours...";
			}
		}
		private void button2_Click(System.Object sender, System.EventArgs e)
		{
			textBox27.Text = "http://www.dietplanner.example/commandes.htm";
			numpage = 3;
			tabControl2.SelectedIndex = numpage;
			webBrowser1.Navigate(textBox27.Text);
			textBox27.Text = "Chargement de la page en cours...";
		}
		private void documentationFormatWordToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// mylib.StartProcess opens the documentation file from the application folder, in Word
			// format here and PDF in the next handler.
			mylib.StartProcess(CHEMIN + "\\DOC_LORVINIA.DOC", "");
		}
		private void documentationFormatPDFToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			mylib.StartProcess(CHEMIN + "\\DOC_LORVINIA.PDF", "");
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
			textBox27.Text = "http://www.dietplanner.example/support.htm";
			numpage = 3;
			tabControl2.SelectedIndex = numpage;
			webBrowser1.Navigate(textBox27.Text);
			textBox27.Text = "Chargement de la page en cours...";
		}
		private void pictureBox51_Click(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Copies the food shown in the detail labels into the "Favoris" category of the personal
		/// food list. trouv, i and j are form fields reused as scratch state.
		/// </summary>
		private void pictureBox52_Click(object sender, System.EventArgs e)
		{
			//transferer le texte de l'aliment selectionné dans ma liste personnalisé
			//vérifier qu'il est dans ma liste tree view
			trouv = 0;
			//reinitaliser indicateur trouvé dans le tree view
			for (i = 0; i <= treeView1.Nodes.Count - 1; i++) {
				// Only root nodes and their direct children are scanned, so a node selected deeper
				// in treeView1 leaves trouv at 0 and gets the selection message.
				if (treeView1.Nodes[i].IsSelected) {
					trouv = 1;
				}
				for (j = 0; j <= treeView1.Nodes[i].Nodes.Count - 1; j++) {
					if (treeView1.Nodes[i].Nodes[j].IsSelected) {
						trouv = 1;
					}
				}
			}
			// GetNodeCount(false) counts only direct children, so any node that has children is
			// treated as a category and refused.
			if (trouv == 1) {
				//dans le tree view
				if (treeView1.SelectedNode.GetNodeCount(false) > 0) {
					//il s'agit d'une categorie. il faut selectionner un aliment. on ne peut pas traiter.
					MessageBox.Show("Il s'agit d'une catégorie. Choisir un aliment");
				} else {
					//il s'agit d'un aliment.
					if (Z_MAXALIMPERSO == 9) {
						//pas de limite par logiciel
						ecrire_myaliment(label3.Text, textBox3.Text, label10.Text, label5.Text, label7.Text, label8.Text, textBox4.Text, "Favoris");
						// The personal list is reloaded right after the write so the new favourite
						// shows in the 'Mes Aliments' tab.
						init_myaliments("");
						MessageBox.Show(label3.Text + " a bien été ajouté à la catégorie Favoris de l'onglet 'Mes Aliments'");
					} else {
						//vérif le nombre de saisie max, on teste d'abord sur le nombre d'enreg de la treeview
						if (nbmyaliment + 1 <= Z_MAXALIMPERSO) {
							ecrire_myaliment(label3.Text, textBox3.Text, label10.Text, label5.Text, label7.Text, label8.Text, textBox4.Text, "Favoris");
							init_myaliments("");
							MessageBox.Show(label3.Text + " a bien été ajouté à la catégorie Favoris de l'onglet 'Mes Aliments'");
						} else {
							//plus le chiffre du max autorisé car limité par la licence
							MessageBox.Show("Votre licence permet de saisir jusqu'à un maximum de " + Z_MAXALIMPERSO.ToString() + " aliments personnels");
						}
					}
				}
			} else {
				MessageBox.Show("Vous devez d'abord sélectionner un aliment pour l'ajouter comme favori dans vos aliments personnels");
			}
		}

		private void pictureBox55_Click(object sender, EventArgs e)
		{
		}

		private void pictureBox51_Click_1(object sender, EventArgs e)
		{
		}
		private void button8_Click(System.Object sender, System.EventArgs e)
		{
			// create_fileconstante runs for the current profile before Form14 opens, so the
			// tracking dialog has that profile's file available.
			create_fileconstante(curprofil);
			Form14 monform = new Form14(curprofil, LANGUE);
			monform.CHEMIN = CHEMIN;
			monform.Text = "Suivi du Poids, Tension et Pouls au réveil pour " + curprofil;
			monform.ShowDialog();


		}

		private void button9_Click(object sender, EventArgs e)
		{
			// This button and the English menu item both set LANGUE to "US". Updatelanguage then
			// applies the language to the interface.
			LANGUE = "US";
			Updatelanguage(LANGUE);
		}

		private void françaisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LANGUE = "FR";
			Updatelanguage(LANGUE);
		}

		private void anglaisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LANGUE = "US";
			Updatelanguage(LANGUE);
		}

		private void pictureBox51_Click_2(System.Object sender, System.EventArgs e)
		{
			// Opens the dialog that copies planned items from one date to another for the current
			// profile, passing CHEMIN and the profile name before it is shown.
			Form16 monform = new Form16(LANGUE);
			monform.CHEMIN = CHEMIN;
			if (LANGUE == "FR") {
				monform.Text = "Copie des éléments d'une date vers une autre pour " + curprofil;
			} else {
				monform.Text = "Copy all items from date to another date for " + curprofil;
			}
			monform.textBox1.Text = curprofil;
			monform.ShowDialog();
		}
	}
}
