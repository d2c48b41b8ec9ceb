/*
 * Handles Form1's recipe screens. It adds a chosen recipe with a quantity to a profile's dated
 * planning, and it adds, edits, views and deletes personal recipes kept in two XML files. Each
 * personal recipe is one row in mesrecettes.xml keyed by its aliment value, plus one row per
 * ingredient in mesrecettesdetails.xml carrying the same aliment value. Add and edit open Form4
 * modally and read its controls after it closes, writing the main row first and the ingredient
 * rows second. Edit and delete filter both files by name and rewrite them. The handlers share
 * Form1 fields such as i, j, trouv, recettesel, search and sort, and switch their messages between
 * French and English on LANGUE.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Talralin.Utility.syskshellsystem;

namespace TELNOVIA
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Adds the recipe named in label65 to the current profile's planning for the date in
		/// dateTimePicker1 and the slot index of comboBox5, then calls lire_planning_profil.
		/// Nothing is written when no recipe is chosen or when the quantity is blank or 0.
		/// </summary>
		private void pictureBox33_Click(object sender, System.EventArgs e)
		{
	
			// An empty label65 means no recipe is picked, so the handler returns before any number
			// conversion.
			if(label65.Text == "")
			{
				if (LANGUE == "FR") 
				{
					MessageBox.Show("Vous devez d'abord choisir une recette","LORVINIA 2006");
				}
				else
				{
					MessageBox.Show("You must select a recipe before","LORVINIA 2006");
				}
				return;
			}

			// The test compares the trimmed text with "0" and with blank only, so a value such as
			// "0,0" passes and is written.
			if ((textBox19.Text.Trim() != "0") && (textBox19.Text.Trim() != ""))
			{
				// The four totals are fields, so they are reset here. When textBox17 holds 0, the
				// entry is then written with zeros rather than with totals left over from an
				// earlier click.
				calc_prot = 0;
				calc_calo = 0;
				calc_gluc = 0;
				calc_lipi = 0;

				// Each total scales a per-reference value by quantity over textBox17 and rounds it
				// to two decimals. For example, with label69 at 12, a quantity of 150 and
				// textBox17 at 100, calc_prot is 12 × 150 / 100 = 18.00. Convert.ToDecimal follows
				// the current culture.
				if (Convert.ToDecimal(textBox17.Text) != 0 ) 
					{
						calc_prot = (Math.Round(Convert.ToDecimal(label69.Text) * Convert.ToDecimal(textBox19.Text) / Convert.ToDecimal(textBox17.Text),2));
						calc_gluc = (Math.Round(Convert.ToDecimal(label68.Text) * Convert.ToDecimal(textBox19.Text) / Convert.ToDecimal(textBox17.Text),2));
						calc_lipi = (Math.Round(Convert.ToDecimal(label66.Text) * Convert.ToDecimal(textBox19.Text) / Convert.ToDecimal(textBox17.Text),2));
						calc_calo = (Math.Round(Convert.ToDecimal(textBox18.Text) * Convert.ToDecimal(textBox19.Text) / Convert.ToDecimal(textBox17.Text),2));
					}
				// The date argument is the first ten characters of DateTime.ToString(), so its
				// form follows the current culture's date pattern. The totals are passed as
				// decimal strings.
				ecrire_planning_profil("---",curprofil,dateTimePicker1.Value.ToString().Substring(0,10),comboBox5.SelectedIndex.ToString(),label65.Text,textBox19.Text, label61.Text, calc_prot.ToString(), calc_gluc.ToString(),calc_lipi.ToString(),calc_calo.ToString());
				// Runs only after the write returns. It receives the full DateTime string rather
				// than the ten-character cut used above.
				lire_planning_profil(curprofil,dateTimePicker1.Value.ToString());
			}
			else
			{
				if (LANGUE == "FR") 
				{
					MessageBox.Show("Vous devez saisir une quantité","LORVINIA 2006");
				}
				else
				{
					MessageBox.Show("You must input a quantity","LORVINIA 2006");
				}
				textBox19.Focus();
			}
		}

		/// <summary>
		/// Checks each edit of the quantity box with mylib.isreal, passing a comma as the
		/// separator. If the check rejects the text, the handler warns and clears the box.
		/// </summary>
		private void textBox19_TextChanged(object sender, System.EventArgs e)
		{
			if (!mylib.isreal(textBox19.Text,","))
			{
				if (LANGUE == "FR") 
				{
					MessageBox.Show("Caractère incorrect pour un nombre - Utiliser la virgule comme séparateur décimal");
				}
				else
				{
					MessageBox.Show("Incorrect Caracter for digit - Use comma as decimal separator");
				} 
				// Setting Text to an empty string raises TextChanged again, so this check runs
				// once more on the empty text.
				textBox19.Text="";
				textBox19.Focus();
			}
		}

		/// <summary>
		/// Creates a personal recipe through Form4 in mode "A". When Z_RECPERSO is anything other
		/// than 9, nbmyrecette caps how many recipes may exist. At 9 the dialog opens with no count
		/// check, and read/write errors also show the exception text.
		/// </summary>
		private void pictureBox32_Click(object sender, System.EventArgs e)
		{
			if (Z_RECPERSO != 9)
			{
				// The dialog opens while one more recipe still fits. For example, with Z_RECPERSO
				// at 5, nbmyrecette 4 gives 5 <= 5 and the dialog opens, while nbmyrecette 5 gives
				// 6 and shows the limit message.
				if (nbmyrecette+1 <= Z_RECPERSO)
				{
					Form4 f4=new Form4("A","",LANGUE);
					f4.CHEMIN = CHEMIN;
					// The names in listmyrecette become the choices of Form4's comboBox1, and the
					// text of that box is saved as the categorie column.
					for(i=0;i<=listmyrecette.Items.Count-1;i++)
					{
						f4.comboBox1.Items.Add(listmyrecette.Items[i].ToString());
					}
					f4.ShowDialog();
					// ShowDialog blocks, so Form4's controls are read only after it closes. The
					// row is saved only when f4.mode still equals "A".
					if (f4.mode == "A")
					{
						try 
						{
							// The whole file is loaded, one row is appended to its first table and
							// that table is written back to the same path. A missing file, or a
							// column name below that the table lacks, throws and lands in the
							// catch.
							System.Data.DataSet axds = new System.Data.DataSet("RECORD");
							axds.ReadXml(CHEMIN+"\\mesrecettes.xml");
							axds.Dispose();
							DataTable dt = axds.Tables[0];
							DataRow dr = dt.NewRow();
							dr["aliment"] = f4.textBox3.Text.Trim();
							dr["pour"] = f4.textBox1.Text.Trim();
							dr["unite"] = f4.textBox2.Text.Trim();
							dr["proteine"] = f4.textBox4.Text.Trim();
							dr["glucide"] = f4.textBox5.Text.Trim();
							dr["lipide"] = f4.textBox6.Text.Trim();
							dr["calorie"] = f4.textBox7.Text.Trim();
							dr["categorie"] = f4.comboBox1.Text.Trim();
							dr["tpsprepa"] = f4.textBox8.Text.Trim();
							dr["tpscuisson"] = f4.textBox9.Text.Trim();
							dr["auteur"] = f4.textBox11.Text.Trim();
							// The three checks run in turn, so if several buttons are checked the
							// last match (radioButton4, "2") wins. If none is checked, difficulte
							// is left unset.
							if (f4.radioButton6.Checked)
							{
								dr["difficulte"] = "0";
							}
							if (f4.radioButton5.Checked)
							{
								dr["difficulte"] = "1";
							}
							if (f4.radioButton4.Checked)
							{
								dr["difficulte"] = "2";
							}
							dr["cout"] = f4.comboBox2.Text.Trim();
							dr["image"] = f4.imgrecette.ToString();
							dr["details"] = f4.textBox10.Text;

							dt.Rows.Add(dr);
							dt.WriteXml(CHEMIN+"\\mesrecettes.xml");
						}
						catch(Exception x)
						{
							if (LANGUE == "FR") 
							{
								MessageBox.Show("Impossible de lire/écrire le fichier \\\\mesrecettes.xml","Erreur Lorvinia");
							}
							else
							{
								MessageBox.Show("Impossible to read/write file \\\\mesrecettes.xml","Error Lorvinia");
							}
							// Close() does not stop this method, so return skips the details step.
							Close();
							return;
						}
						// The ingredient rows are saved in a separate try block. A failure here
						// therefore leaves the main recipe row already saved in mesrecettes.xml.
						try 
						{
							System.Data.DataSet ads = new System.Data.DataSet("RECORD");
							ads.ReadXml(CHEMIN+"\\mesrecettesdetails.xml");
							ads.Dispose();
							DataTable dt = ads.Tables[0];
							// The loop starts at index 1, so listBox1's first item is never
							// written. If the list holds only that item, the details file is
							// rewritten with no new rows.
							for(i=1;i<=f4.listBox1.Items.Count-1;i++)
							{
								DataRow dr = dt.NewRow();
								dr["aliment"] = f4.textBox3.Text.Trim();
								// Each item is read as fixed-width columns, each value trimmed:
								// quantity at 0–6, unit at 8–15, name at 17–66, calorie at 68–74,
								// protein at 76–82, glucide at 84–90 and lipide at 91–97. An item
								// shorter than 98 characters makes Substring throw
								// ArgumentOutOfRangeException. Because WriteXml follows the loop,
								// that error means none of the rows are written.
								dr["aliment2"] = f4.listBox1.Items[i].ToString().Substring(17,50).Trim();
								dr["pour"] = f4.listBox1.Items[i].ToString().Substring(0,7).Trim();
								dr["unite"] = f4.listBox1.Items[i].ToString().Substring(8,8).Trim();
								dr["proteine"] = f4.listBox1.Items[i].ToString().Substring(76,7).Trim();
								dr["glucide"] = f4.listBox1.Items[i].ToString().Substring(84,7).Trim();
								dr["lipide"] = f4.listBox1.Items[i].ToString().Substring(91,7).Trim();
								dr["calorie"] = f4.listBox1.Items[i].ToString().Substring(68,7).Trim();
								dt.Rows.Add(dr);
							}
							dt.WriteXml(CHEMIN+"\\mesrecettesdetails.xml");
							// Reached only when both files were written without an exception.
							init_myrecettes("");
						}
						catch(Exception x)
						{
							if (LANGUE == "FR") 
							{
								MessageBox.Show("Impossible de lire/écrire le fichier \\\\mesrecettesdetails.xml","Erreur Lorvinia");
							}
							else
							{
								MessageBox.Show("Impossible to read/write file \\\\mesrecettesdetails.xml","Error Lorvinia");
							}
						}
					}
				}
				else
				{
					if (LANGUE == "FR") 
					{
						MessageBox.Show("Votre licence permet d'obtenir un maximum de "+Z_RECPERSO+" recipes");
					}
					else
					{
						MessageBox.Show("Your license enable to get maximum up to "+Z_RECPERSO+" recipes");
					}
				}
			}
			else
			{
				// Same add sequence as the capped branch, without the count check. The catch
				// blocks also show x.Message.
				Form4 f4=new Form4("A","",LANGUE);
				f4.CHEMIN = CHEMIN;
				for(i=0;i<=listmyrecette.Items.Count-1;i++)
				{
					f4.comboBox1.Items.Add(listmyrecette.Items[i].ToString());
				}
				f4.ShowDialog();
				if (f4.mode == "A")
				{
					try 
					{
						System.Data.DataSet axds = new System.Data.DataSet("RECORD");
						axds.ReadXml(CHEMIN+"\\mesrecettes.xml");
						axds.Dispose();
						DataTable dt = axds.Tables[0];
						DataRow dr = dt.NewRow();
						dr["aliment"] = f4.textBox3.Text.Trim();
						dr["pour"] = f4.textBox1.Text.Trim();
						dr["unite"] = f4.textBox2.Text.Trim();
						dr["proteine"] = f4.textBox4.Text.Trim();
						dr["glucide"] = f4.textBox5.Text.Trim();
						dr["lipide"] = f4.textBox6.Text.Trim();
						dr["calorie"] = f4.textBox7.Text.Trim();
						dr["categorie"] = f4.comboBox1.Text.Trim();
						dr["tpsprepa"] = f4.textBox8.Text.Trim();
						dr["tpscuisson"] = f4.textBox9.Text.Trim();
						dr["auteur"] = f4.textBox11.Text.Trim();
						if (f4.radioButton6.Checked)
						{
							dr["difficulte"] = "0";
						}
						if (f4.radioButton5.Checked)
						{
							dr["difficulte"] = "1";
						}
						if (f4.radioButton4.Checked)
						{
							dr["difficulte"] = "2";
						}
						dr["cout"] = f4.comboBox2.Text.Trim();
						dr["image"] = f4.imgrecette.ToString();
						dr["details"] = f4.textBox10.Text;

						dt.Rows.Add(dr);
						dt.WriteXml(CHEMIN+"\\mesrecettes.xml");
					}
					catch(Exception x)
					{
						if (LANGUE == "FR") 
						{
							MessageBox.Show("Impossible de lire/écrire le fichier \\\\mesrecettes.xml","Erreur Lorvinia");
						}
						else
						{
							MessageBox.Show("Impossible to read/write file \\\\mesrecettes.xml","Error Lorvinia");
						}
						MessageBox.Show(x.Message);
						Close();
						return;
					}
					try 
					{
						System.Data.DataSet ads = new System.Data.DataSet("RECORD");
						ads.ReadXml(CHEMIN+"\\mesrecettesdetails.xml");
						ads.Dispose();
						DataTable dt = ads.Tables[0];
						// Uses the same fixed-width parsing and the same start at index 1 as the
						// capped branch.
						for(i=1;i<=f4.listBox1.Items.Count-1;i++)
						{
							DataRow dr = dt.NewRow();
							dr["aliment"] = f4.textBox3.Text.Trim();
							dr["aliment2"] = f4.listBox1.Items[i].ToString().Substring(17,50).Trim();
							dr["pour"] = f4.listBox1.Items[i].ToString().Substring(0,7).Trim();
							dr["unite"] = f4.listBox1.Items[i].ToString().Substring(8,8).Trim();
							dr["proteine"] = f4.listBox1.Items[i].ToString().Substring(76,7).Trim();
							dr["glucide"] = f4.listBox1.Items[i].ToString().Substring(84,7).Trim();
							dr["lipide"] = f4.listBox1.Items[i].ToString().Substring(91,7).Trim();
							dr["calorie"] = f4.listBox1.Items[i].ToString().Substring(68,7).Trim();
							dt.Rows.Add(dr);
						}
						dt.WriteXml(CHEMIN+"\\mesrecettesdetails.xml");
						init_myrecettes("");
					}
					catch(Exception x)
					{
						if (LANGUE == "FR") 
						{
							MessageBox.Show("Impossible de lire/écrire le fichier \\\\mesrecettesdetails.xml","Erreur Lorvinia");
						}
						else
						{
							MessageBox.Show("Impossible to read/write file \\\\mesrecettesdetails.xml","Error Lorvinia");
						}
						MessageBox.Show(x.Message);
					}
				}
			}
		}

		/// <summary>
		/// Shows the element at [1,1] of the aliment array in a message box.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(aliment[1,1].ToString());		
		}

		/// <summary>
		/// Edits the personal recipe selected in treeView5. It drops the rows matching the dialog's
		/// name from both XML files, then appends the edited recipe and its ingredient rows.
		/// </summary>
		private void pictureBox34_Click(object sender, System.EventArgs e)
		{
			// Scans only the top-level nodes and their direct children. trouv becomes 1 for a
			// selection at either level, but recettesel is set only from a child. A node selected
			// any deeper leaves trouv at 0 and shows the select-first message.
			trouv=0;
			for(i=0;i<=treeView5.Nodes.Count-1;i++) 
			{
				if (treeView5.Nodes[i].IsSelected)
				{
					trouv=1;
				}
				for(j=0;j<=treeView5.Nodes[i].Nodes.Count-1;j++) 
				{
					if (treeView5.Nodes[i].Nodes[j].IsSelected)
					{
						trouv=1;
						recettesel = treeView5.Nodes[i].Nodes[j].Text;
					}
				}
			}


			if (trouv == 1)
			{
				// A selected node with children is treated as a category. A childless node is
				// opened by the name held in recettesel.
				if (treeView5.SelectedNode.GetNodeCount(false) > 0)
				{
					if (LANGUE == "FR") 
					{
						MessageBox.Show("Il s'agit d'une catégorie. Choisir une recette");
					}
					else
					{
						MessageBox.Show("it's a category. Select a recipe");
					}
				}
				else
				{
					// The save below runs only if f4.mode is still "M" after the dialog closes.
					Form4 f4=new Form4("M",recettesel,LANGUE);
					f4.CHEMIN = CHEMIN;
					for(i=0;i<=listmyrecette.Items.Count-1;i++)
					{
						f4.comboBox1.Items.Add(listmyrecette.Items[i].ToString());
					}
					f4.ShowDialog();
					if (f4.mode == "M")
					{
						try 
						{
							//SUPPRESSION D'ABORD ANCIENNE RECETTE
							DataSet ds = new System.Data.DataSet("RECORD");
							ds.ReadXml(CHEMIN+"\\mesrecettes.xml");
							ds.Dispose();
							
							// Keeps each row whose aliment differs from the dialog's textBox3
							// text, so the rows dropped are those matching the name as it stands
							// after editing. Single quotes are doubled because a lone quote would
							// end the string literal in the DataTable filter expression.
							search="aliment <> '"+f4.textBox3.Text.Trim().Replace("'","''")+"'";
							sort="aliment ASC";

							DataRow[] tab_drsearch;
							// Clone copies the columns without the rows, and ImportRow adds back
							// the kept rows. The file is therefore rewritten sorted by aliment in
							// ascending order.
							DataTable dt= ds.Tables[0].Clone();
							tab_drsearch = ds.Tables[0].Select(search, sort);
							foreach (DataRow dr in tab_drsearch)
							{
								dt.ImportRow(dr);
							}

							dt.WriteXml(CHEMIN+"\\mesrecettes.xml");

							// The details file is filtered the same way, so ingredient rows with
							// the same aliment are dropped too.
							DataSet dsd = new System.Data.DataSet("RECORD");
							dsd.ReadXml(CHEMIN+"\\mesrecettesdetails.xml");
							dsd.Dispose();

							search="aliment <> '"+f4.textBox3.Text.Trim().Replace("'","''")+"'";
							sort="aliment ASC";

							DataRow[] tab_drsearchd;
							DataTable dtd= dsd.Tables[0].Clone();
							tab_drsearchd = dsd.Tables[0].Select(search, sort);
							foreach (DataRow dr in tab_drsearchd)
							{
								dtd.ImportRow(dr);
							}

							dtd.WriteXml(CHEMIN+"\\mesrecettesdetails.xml");
						}
						catch(Exception x)
						{
							// If the error comes after the first WriteXml, mesrecettes.xml stays
							// filtered while the details file is unchanged. The method returns
							// before anything is re-added.
							MessageBox.Show(x.Message);
							return;
						}
						//AJOUT DE LA NOUVELLE RECETTE MODIFIE
						try 
						{
							// Appends the edited recipe after the freshly sorted rows, using the
							// same column mapping as the add handler.
							System.Data.DataSet axds = new System.Data.DataSet("RECORD");
							axds.ReadXml(CHEMIN+"\\mesrecettes.xml");
							axds.Dispose();
							DataTable dt = axds.Tables[0];
							DataRow dr = dt.NewRow();
							dr["aliment"] = f4.textBox3.Text.Trim();
							dr["pour"] = f4.textBox1.Text.Trim();
							dr["unite"] = f4.textBox2.Text.Trim();
							dr["proteine"] = f4.textBox4.Text.Trim();
							dr["glucide"] = f4.textBox5.Text.Trim();
							dr["lipide"] = f4.textBox6.Text.Trim();
							dr["calorie"] = f4.textBox7.Text.Trim();
							dr["categorie"] = f4.comboBox1.Text.Trim();
							dr["tpsprepa"] = f4.textBox8.Text.Trim();
							dr["tpscuisson"] = f4.textBox9.Text.Trim();
							dr["auteur"] = f4.textBox11.Text.Trim();
							if (f4.radioButton6.Checked)
							{
								dr["difficulte"] = "0";
							}
							if (f4.radioButton5.Checked)
							{
								dr["difficulte"] = "1";
							}
							if (f4.radioButton4.Checked)
							{
								dr["difficulte"] = "2";
							}
							dr["cout"] = f4.comboBox2.Text.Trim();
							dr["image"] = f4.imgrecette.ToString();
							dr["details"] = f4.textBox10.Text;

							dt.Rows.Add(dr);
							dt.WriteXml(CHEMIN+"\\mesrecettes.xml");
						}
						catch(Exception x)
						{
							if (LANGUE == "FR") 
							{
								MessageBox.Show("Impossible de lire/ecrire le fichier \\\\mesrecettes.xml","Erreur Lorvinia");
							}
							else
							{
								MessageBox.Show("Impossible to read/write file \\\\mesrecettes.xml","Error Lorvinia");
							}
							Close();
							return;
						}
						try 
						{
							System.Data.DataSet ads = new System.Data.DataSet("RECORD");
							ads.ReadXml(CHEMIN+"\\mesrecettesdetails.xml");
							ads.Dispose();
							DataTable dt = ads.Tables[0];
							// Ingredient rows are parsed with the same fixed-width offsets as in
							// the add handler.
							for(i=1;i<=f4.listBox1.Items.Count-1;i++)
							{
								DataRow dr = dt.NewRow();
								dr["aliment"] = f4.textBox3.Text.Trim();
								dr["aliment2"] = f4.listBox1.Items[i].ToString().Substring(17,50).Trim();
								dr["pour"] = f4.listBox1.Items[i].ToString().Substring(0,7).Trim();
								dr["unite"] = f4.listBox1.Items[i].ToString().Substring(8,8).Trim();
								dr["proteine"] = f4.listBox1.Items[i].ToString().Substring(76,7).Trim();
								dr["glucide"] = f4.listBox1.Items[i].ToString().Substring(84,7).Trim();
								dr["lipide"] = f4.listBox1.Items[i].ToString().Substring(91,7).Trim();
								dr["calorie"] = f4.listBox1.Items[i].ToString().Substring(68,7).Trim();
								dt.Rows.Add(dr);
							}
							dt.WriteXml(CHEMIN+"\\mesrecettesdetails.xml");
							init_myrecettes("");
						}
						catch(Exception x)
						{
							if (LANGUE == "FR") 
							{
								MessageBox.Show("Impossible de lire/écrire le fichier \\\\mesrecettesdetails.xml","Erreur Lorvinia");
							}
							else
							{
								MessageBox.Show("Impossible to read/write file \\\\mesrecettesdetails.xml","Error Lorvinia");
							}
						}
					}
				}
			}
			else
			{
				if (LANGUE == "FR") 
				{
					MessageBox.Show("Vous devez sélectionner une recette pour la modifier");
				}
				else
				{
					MessageBox.Show("You must select a recipe to modify before");
				}
			}
		
		}

		/// <summary>
		/// Opens the selected treeView5 recipe in Form4 with mode "V". Nothing is read back after
		/// the dialog closes.
		/// </summary>
		private void pictureBox38_Click(object sender, System.EventArgs e)
		{
			trouv=0;
			for(i=0;i<=treeView5.Nodes.Count-1;i++) 
			{
				if (treeView5.Nodes[i].IsSelected)
				{
					trouv=1;
				}
				for(j=0;j<=treeView5.Nodes[i].Nodes.Count-1;j++) 
				{
					if (treeView5.Nodes[i].Nodes[j].IsSelected)
					{
						trouv=1;
						recettesel = treeView5.Nodes[i].Nodes[j].Text;
					}
				}
			}

			if (trouv == 1)
			{
				if (treeView5.SelectedNode.GetNodeCount(false) > 0)
				{
					if (LANGUE == "FR") 
					{
						MessageBox.Show("Il s'agit d'une catégorie. Choisir une recette");
					}
					else
					{
						MessageBox.Show("It's a category. Select a recipe");
					}	
				}
				else
				{
					Form4 f4=new Form4("V",recettesel,LANGUE);
					f4.CHEMIN = CHEMIN;
					f4.ShowDialog();
				}
			}
			else
			{
				if (LANGUE == "FR") 
				{
					MessageBox.Show("Vous devez d'abord sélectionner une recette pour la visualiser");
				}
				else
				{
					MessageBox.Show("You must select a recipe to view before");
				}	
			}
		}

		/// <summary>
		/// After a Yes/No confirmation, deletes the selected treeView5 recipe from mesrecettes.xml
		/// and every ingredient row with the same aliment from mesrecettesdetails.xml.
		/// </summary>
		private void pictureBox37_Click(object sender, System.EventArgs e)
		{

			trouv=0;
			for(i=0;i<=treeView5.Nodes.Count-1;i++) 
			{
				if (treeView5.Nodes[i].IsSelected)
				{
					trouv=1;
				}
				for(j=0;j<=treeView5.Nodes[i].Nodes.Count-1;j++) 
				{
					if (treeView5.Nodes[i].Nodes[j].IsSelected)
					{
						trouv=1;
						recettesel = treeView5.Nodes[i].Nodes[j].Text;
					}
				}
			}

			if (trouv == 1)
			{
				if (treeView5.SelectedNode.GetNodeCount(false) > 0)
				{
					if (LANGUE == "FR") 
					{
						MessageBox.Show("Il s'agit d'une catégorie. Choisir une recette");
					}
					else
					{
						MessageBox.Show("It's a category. Select a recipe");
					}	
				}
				else
				{
					// The French and English branches differ only in the confirmation text; the
					// delete steps are identical.
					if (LANGUE == "FR") 
					{
						DialogResult d=MessageBox.Show("Etes-vous sûr de vouloir supprimer la recette "+recettesel+" ?","LORVINIA 2006", MessageBoxButtons.YesNo);
						if (d == DialogResult.Yes) 
						{
							try 
							{
								DataSet ds = new System.Data.DataSet("RECORD");
								ds.ReadXml(CHEMIN+"\\mesrecettes.xml");
								ds.Dispose();
							
								// Keeps the rows not equal to recettesel, with quotes doubled for
								// the filter expression. Every row carrying that name is dropped,
								// not just the first one.
								search="aliment <> '"+recettesel.Replace("'","''")+"'";
								sort="aliment ASC";

								DataRow[] tab_drsearch;
								DataTable dt= ds.Tables[0].Clone();
								tab_drsearch = ds.Tables[0].Select(search, sort);
								foreach (DataRow dr in tab_drsearch)
								{
									dt.ImportRow(dr);
								}

								// The main file is written before the details file is read. An
								// exception in the second half therefore leaves the recipe row
								// gone while its ingredient rows remain.
								dt.WriteXml(CHEMIN+"\\mesrecettes.xml");

								DataSet dsd = new System.Data.DataSet("RECORD");
								dsd.ReadXml(CHEMIN+"\\mesrecettesdetails.xml");
								dsd.Dispose();

								search="aliment <> '"+recettesel.Replace("'","''")+"'";
								sort="aliment ASC";

								DataRow[] tab_drsearchd;
								DataTable dtd= dsd.Tables[0].Clone();
								tab_drsearchd = dsd.Tables[0].Select(search, sort);
								foreach (DataRow dr in tab_drsearchd)
								{
									dtd.ImportRow(dr);
								}

								dtd.WriteXml(CHEMIN+"\\mesrecettesdetails.xml");
								// Runs only after both files have been rewritten.
								init_myrecettes("");
							}
							catch(Exception x)
							{
								MessageBox.Show(x.Message);
							}
						}
					}
					else
					{
						DialogResult d=MessageBox.Show("Are you sure to delete recipe "+recettesel+" ?","LORVINIA 2006", MessageBoxButtons.YesNo);
						if (d == DialogResult.Yes) 
						{
							try 
							{
								DataSet ds = new System.Data.DataSet("RECORD");
								ds.ReadXml(CHEMIN+"\\mesrecettes.xml");
								ds.Dispose();
							
								search="aliment <> '"+recettesel.Replace("'","''")+"'";
								sort="aliment ASC";

								DataRow[] tab_drsearch;
								DataTable dt= ds.Tables[0].Clone();
								tab_drsearch = ds.Tables[0].Select(search, sort);
								foreach (DataRow dr in tab_drsearch)
								{
									dt.ImportRow(dr);
								}

								dt.WriteXml(CHEMIN+"\\mesrecettes.xml");

								DataSet dsd = new System.Data.DataSet("RECORD");
								dsd.ReadXml(CHEMIN+"\\mesrecettesdetails.xml");
								dsd.Dispose();

								search="aliment <> '"+recettesel.Replace("'","''")+"'";
								sort="aliment ASC";

								DataRow[] tab_drsearchd;
								DataTable dtd= dsd.Tables[0].Clone();
								tab_drsearchd = dsd.Tables[0].Select(search, sort);
								foreach (DataRow dr in tab_drsearchd)
								{
									dtd.ImportRow(dr);
								}

								dtd.WriteXml(CHEMIN+"\\mesrecettesdetails.xml");
								init_myrecettes("");
							}
							catch(Exception x)
							{
								MessageBox.Show(x.Message);
							}
						}
					}
				}
			}
			else
			{
				if (LANGUE == "FR") 
				{
					MessageBox.Show("Vous devez d'abord sélectionner une recette pour la supprimer");
				}
				else
				{
					MessageBox.Show("You must select a recipe to delete before");
				}	
			}
		}
		
		/// <summary>
		/// Opens the recipe selected in treeView4 with Form7 in mode "V". It uses the same
		/// two-level scan and the same category check as the treeView5 handlers.
		/// </summary>
		private void pictureBox28_Click(object sender, System.EventArgs e)
		{
			trouv=0;
			for(i=0;i<=treeView4.Nodes.Count-1;i++) 
			{
				if (treeView4.Nodes[i].IsSelected)
				{
					trouv=1;
				}
				for(j=0;j<=treeView4.Nodes[i].Nodes.Count-1;j++) 
				{
					if (treeView4.Nodes[i].Nodes[j].IsSelected)
					{
						trouv=1;
						recettesel = treeView4.Nodes[i].Nodes[j].Text;
					}
				}
			}


			if (trouv == 1)
			{
				if (treeView4.SelectedNode.GetNodeCount(false) > 0)
				{
					if (LANGUE == "FR") 
					{
						MessageBox.Show("Il s'agit d'une catégorie. Choisir une recette");
					}
					else
					{
						MessageBox.Show("It's a category. Select a recipe");
					}	
				}
				else
				{
					Form7 f7=new Form7("V",recettesel,LANGUE);
					f7.CHEMIN = CHEMIN;
					f7.ShowDialog();
				}
			}
			else
			{
				if (LANGUE == "FR") 
				{
					MessageBox.Show("Vous devez d'abord sélectionner une recette pour la visualiser");
				}
				else
				{
					MessageBox.Show("You must select a recipe to view before");
				}	
			}
		}
	}
}
