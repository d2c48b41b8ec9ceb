/*
 * Event handlers of the main form for three areas: the recipe catalogue, the exercise search with
 * calorie entry, and editing an existing profile. Recipes are stored in two XML files.
 * recettes.xml holds one row per recipe, and recettesdetails.xml holds one row per ingredient,
 * keyed by the recipe name in "aliment". Every change reads a file whole into a DataSet, alters
 * its first table and writes it back under CHEMIN, then calls init_recettes to refresh the view.
 * An edit removes the matching rows from both files and then appends new ones, the same way
 * creation does. Exercise selection fills text boxes and labels that pictureBox44_Click later
 * reads to compute calories, while form fields such as i, j, trouv, search and sort serve as
 * shared scratch state and LANGUE picks French or English messages.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;

namespace TELNOVIA
{
	/// <summary>
	/// Description résumée de Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region Procedure de la gestion des recettes

		/// <summary>
		/// Creates a recipe. Form7 opens in mode "A" with the category list copied from
		/// listrecette. If the dialog still reports mode "A" when it closes, the recipe row and its
		/// ingredient rows are appended to the two XML files.
		/// </summary>
		private void pictureBox27_Click(object sender, System.EventArgs e)
		{
			// Creation de nouvelle recette
			Form7 f7 = new Form7("A", "",LANGUE);
			f7.CHEMIN = CHEMIN;
			// i starts at -1 and is incremented before use, so every item from index 0 to Count-1
			// is copied into the dialog's category box.
			i = -1;
			while (i<listrecette.Items.Count-1)
			{
				i++;
				f7.comboBox1.Items.Add(listrecette.Items[i].ToString());
			}				
	
			f7.ShowDialog();
			// The dialog's mode field decides whether anything is saved; any other value after
			// ShowDialog leaves both files untouched.
			if (f7.mode == "A")
			{
			try 
				{
					// Lire le catalogue des aliments existant
					DataSet DS1 = new DataSet("RECORD");
					// The whole file is loaded, the new row is added to its first table, and the
					// full table is written back over the same path.
					DS1.ReadXml(CHEMIN + @"\recettes.xml");
					DS1.Dispose();

					DataTable  MyDataT1 = DS1.Tables[0];

					// creation d'une nouvelle recette avec ses caractéristiques
					DataRow MyDataR1 = MyDataT1.NewRow();
					MyDataR1["aliment"] = f7.textBox3.Text.Trim();
					MyDataR1["pour"] = f7.textBox1.Text.Trim();
					MyDataR1["unite"] = f7.textBox2.Text.Trim();
					MyDataR1["proteine"] =  f7.textBox4.Text.Trim();
					MyDataR1["glucide"] =  f7.textBox5.Text.Trim();
					MyDataR1["lipide"] = f7.textBox6.Text.Trim();
					MyDataR1["calorie"] = f7.textBox7.Text.Trim();
					MyDataR1["categorie"] = f7.comboBox1.Text.Trim();
					MyDataR1["tpsprepa"] = f7.textBox8.Text.Trim();
					MyDataR1["tpscuisson"] = f7.textBox9.Text.Trim();
					MyDataR1["auteur"] = f7.textBox11.Text.Trim();
					// The three radio buttons map to difficulty "0", "1" and "2"; if none is
					// checked, the column stays unset in the new row.
					if (f7.radioButton6.Checked == true)
						MyDataR1["difficulte"] = "0";
					if (f7.radioButton5.Checked == true)
						MyDataR1["difficulte"] = "1";
					if (f7.radioButton4.Checked == true)
						MyDataR1["difficulte"] = "2";
					MyDataR1["cout"] = f7.comboBox2.Text.Trim();
					MyDataR1["image"] = @f7.imgrecette.ToString();
					MyDataR1["details"] = f7.textBox10.Text;
								
					MyDataT1.Rows.Add(MyDataR1);
					MyDataT1.WriteXml(CHEMIN + @"\recettes.xml");
				}  
				catch (Exception ex) 
				{
					if (LANGUE == "FR")
						MessageBox.Show("Impossible de lire/écrire le fichier \\\\recettes.xml","Erreur Lorvinia");
					else
						MessageBox.Show("Impossible to read/write file \\\\recettes.xml", "Error Lorvinia");
					// A failure on recettes.xml closes this form and returns before
					// recettesdetails.xml is touched.
					this.Close();
					return;
				}
				try 
				{
					DataSet DS2 = new DataSet("RECORD");
					DS2.ReadXml(CHEMIN + @"\recettesdetails.xml");
					DS2.Dispose();
						
					DataTable  MyDataT2 = DS2.Tables[0];
						
					// i starts at 0 and is incremented before indexing, so the item at index 0 of
					// listBox1 is never read. Rows are built from items 1 to Count-1, and a list
					// with one item or fewer adds no ingredient rows.
					i = 0;
					while (i<f7.listBox1.Items.Count-1)
					{
						i++;
						DataRow MyDataR2 = MyDataT2.NewRow();
						MyDataR2["aliment"] = f7.textBox3.Text.Trim();
						// Each list item is a fixed-width line: quantity in columns 0-6, unit
						// 8-15, ingredient name 17-66, calories 68-74, protein 76-82, carbohydrate
						// 84-90 and fat 91-97. A line shorter than 98 characters makes Substring
						// throw, which lands in the catch below while the recipe row is already
						// saved in recettes.xml.
						MyDataR2["aliment2"] =  f7.listBox1.Items[i].ToString().Substring(17,50).Trim();
						MyDataR2["pour"] =  f7.listBox1.Items[i].ToString().Substring(0,7).Trim();
						MyDataR2["unite"] = f7.listBox1.Items[i].ToString().Substring(8,8).Trim();
						MyDataR2["proteine"] = f7.listBox1.Items[i].ToString().Substring(76,7).Trim();
						MyDataR2["glucide"] = f7.listBox1.Items[i].ToString().Substring(84,7).Trim() ;
						MyDataR2["lipide"] = f7.listBox1.Items[i].ToString().Substring(91,7).Trim();
						MyDataR2["calorie"] = f7.listBox1.Items[i].ToString().Substring(68,7).Trim();
						MyDataT2.Rows.Add(MyDataR2);
					}
					MyDataT2.WriteXml(CHEMIN + @"\recettesdetails.xml");
					// Reloads the recipe view with an empty filter once both files are written.
					init_recettes("");
				}  
				catch (Exception ex) 
				{
					if (LANGUE == "FR")
						MessageBox.Show("Impossible de lire/écrire le fichier \\\\recettesdetails.xml","Erreur Lorvinia");
					else
						MessageBox.Show("Impossible to read/write file \\\\recettesdetails.xml", "Error Lorvinia");
				}				
			}
		}
		#endregion

		#region Procedure de la gestion des recettes (pictureBox39_Click)
		/// <summary>
		/// Edits the selected recipe in treeView4, whose top-level nodes are categories and whose
		/// child nodes are recipes. The old rows are removed from both XML files, and the edited
		/// recipe is then saved the same way as a new one.
		/// </summary>
		private void pictureBox39_Click(object sender, System.EventArgs e)
		{
			// Modifier la recette sélectionnée
			trouv = 0;
			i = -1;
			// Scans every category node and its children. trouv becomes 1 if any node is selected,
			// but recettesel is set only when the selected node is a child.
			while (i<treeView4.Nodes.Count-1)
			{
				i++;
				if (treeView4.Nodes[i].IsSelected) 
					trouv = 1;
				j = -1;
				while (j<treeView4.Nodes[i].Nodes.Count-1)
				{
					j++;
					if (treeView4.Nodes[i].Nodes[j].IsSelected) 
					{  
						trouv = 1;
						recettesel = treeView4.Nodes[i].Nodes[j].Text;
					}
				}
			}

			if (trouv == 1)
			{
				// A selected node that has children is a category and is refused; only a leaf node
				// reaches the dialog.
				if (treeView4.SelectedNode.GetNodeCount(false ) > 0 )
				{
					// c'est une catégorie on ne peut pas modifier les noeud de catégorie
					if (LANGUE == "FR")
						MessageBox.Show("Il s'agit d'une catégorie. Choisir une recette");
					else
						MessageBox.Show("It's a category. Select a recipe");
				}
				else
				{	
					// Form7 in mode "M" receives the recipe name so it can load that recipe for
					// editing.
					Form7 f7 = new Form7("M", recettesel, LANGUE);
					f7.CHEMIN = CHEMIN;
					i = -1;
					while (i<listrecette.Items.Count-1)
					{
						i++;
						f7.comboBox1.Items.Add(listrecette.Items[i].ToString());
					}				

					f7.ShowDialog();
					if (f7.mode == "M")
					{
						// Lire le catalogue des aliments existant
						try 
						{
							DataSet DS1 = new DataSet("RECORD");
							DS1.ReadXml(CHEMIN + @"\recettes.xml");
							DS1.Dispose();
							// The filter keeps rows whose aliment differs from the name in the
							// dialog's name box. Doubling single quotes keeps a name such as
							// l'orange valid inside the filter's quoted literal.
							search = "aliment <> '" + f7.textBox3.Text.Trim().Replace("'","''") + "'";
							sort = "aliment ASC";
							// Select with "aliment ASC" returns the kept rows sorted, so the
							// rewritten file is ordered by recipe name.
							DataRow[] foundRows = DS1.Tables[0].Select(search,sort);
				
							// Clone copies only the schema. The kept rows are imported into it,
							// and that table replaces the file, which drops the matching rows.
							DataTable dt = DS1.Tables[0].Clone();

							foreach (DataRow dr in foundRows)
								dt.ImportRow(dr);
							dt.WriteXml(CHEMIN + @"\recettes.xml");

							// enlever aussi l'aliment dans les details
							DataSet DS2 = new DataSet("RECORD");
							DS2.ReadXml(CHEMIN + @"\recettesdetails.xml");
							DS2.Dispose();
							// The same name filter is applied to recettesdetails.xml, so the
							// recipe's ingredient rows are removed along with it.
							search = "aliment <> '" + f7.textBox3.Text.Trim().Replace("'","''") + "'";
							sort = "aliment ASC";
							DataRow[] foundRows2 = DS2.Tables[0].Select(search,sort);
				
							DataTable dt2 = DS2.Tables[0].Clone();

							foreach (DataRow dr2 in foundRows2)
								dt2.ImportRow(dr2);
							dt2.WriteXml(CHEMIN + @"\recettesdetails.xml");
						}
						catch (Exception ex) 
						{
							// An error here shows the exception text and stops before any new rows
							// are written, even if recettes.xml has already been rewritten.
							MessageBox.Show(ex.Message); 
							return;
						}
						try 
						{
							// The file is read again after the removal above, and the edited
							// recipe is appended exactly as in pictureBox27_Click.
							DataSet DS1 = new DataSet("RECORD");
							DS1.ReadXml(CHEMIN + @"\recettes.xml");
							DS1.Dispose();

							DataTable  MyDataT1 = DS1.Tables[0];

							DataRow MyDataR1 = MyDataT1.NewRow();
							MyDataR1["aliment"] = f7.textBox3.Text.Trim();
							MyDataR1["pour"] = f7.textBox1.Text.Trim();
							MyDataR1["unite"] = f7.textBox2.Text.Trim();
							MyDataR1["proteine"] =  f7.textBox4.Text.Trim();
							MyDataR1["glucide"] =  f7.textBox5.Text.Trim();
							MyDataR1["lipide"] = f7.textBox6.Text.Trim();
							MyDataR1["calorie"] = f7.textBox7.Text.Trim();
							MyDataR1["categorie"] = f7.comboBox1.Text.Trim();
							MyDataR1["tpsprepa"] = f7.textBox8.Text.Trim();
							MyDataR1["tpscuisson"] = f7.textBox9.Text.Trim();
							MyDataR1["auteur"] = f7.textBox11.Text.Trim();
							if (f7.radioButton6.Checked == true)
								MyDataR1["difficulte"] = "0";
							if (f7.radioButton5.Checked == true)
								MyDataR1["difficulte"] = "1";
							if (f7.radioButton4.Checked == true)
								MyDataR1["difficulte"] = "2";
							MyDataR1["cout"] = f7.comboBox2.Text.Trim();
							MyDataR1["image"] = @f7.imgrecette.ToString();
							MyDataR1["details"] = f7.textBox10.Text;
								
							MyDataT1.Rows.Add(MyDataR1);
							MyDataT1.WriteXml(CHEMIN + @"\recettes.xml");
						}  
						catch (Exception ex) 
						{
							if (LANGUE == "FR")
								MessageBox.Show("Impossible de lire/écrire le fichier \\\\recettes.xml","Erreur Lorvinia");
							else
								MessageBox.Show("Impossible to read/write file \\\\recettes.xml", "Error Lorvinia");
							this.Close();
							return;
						}
						try 
						{
							DataSet DS2 = new DataSet("RECORD");
							DS2.ReadXml(CHEMIN + @"\recettesdetails.xml");
							DS2.Dispose();
						
							DataTable  MyDataT2 = DS2.Tables[0];
						
							// As at creation, item 0 of listBox1 is skipped and items 1 to Count-1
							// become ingredient rows.
							i = 0;
							while (i<f7.listBox1.Items.Count-1)
							{
								i++;
								DataRow MyDataR2 = MyDataT2.NewRow();
								MyDataR2["aliment"] = f7.textBox3.Text.Trim();
								MyDataR2["aliment2"] =  f7.listBox1.Items[i].ToString().Substring(17,50).Trim();
								MyDataR2["pour"] =  f7.listBox1.Items[i].ToString().Substring(0,7).Trim();
								MyDataR2["unite"] = f7.listBox1.Items[i].ToString().Substring(8,8).Trim();
								MyDataR2["proteine"] = f7.listBox1.Items[i].ToString().Substring(76,7).Trim();
								MyDataR2["glucide"] = f7.listBox1.Items[i].ToString().Substring(84,7).Trim() ;
								MyDataR2["lipide"] = f7.listBox1.Items[i].ToString().Substring(91,7).Trim();
								MyDataR2["calorie"] = f7.listBox1.Items[i].ToString().Substring(68,7).Trim();
								MyDataT2.Rows.Add(MyDataR2);
							}
							MyDataT2.WriteXml(CHEMIN + @"\recettesdetails.xml");
							init_recettes("");
						}  
						catch (Exception ex) 
						{
							if (LANGUE == "FR")
								MessageBox.Show("Impossible de lire/écrire le fichier \\\\recettesdetails.xml","Erreur Lorvinia");
							else
								MessageBox.Show("Impossible to read/write file \\\\recettesdetails.xml", "Error Lorvinia");
						}
					}
				}
			}
			else
			{
				if (LANGUE == "FR")
					MessageBox.Show("Vous devez d'abord sélectionner une recette pour la modifier");
				else
					MessageBox.Show("You must select a recipe to modify before");			
			}
		}
		#endregion

		#region Procedure de la gestion des recettes (pictureBox40_Click)
		/// <summary>
		/// Deletes the selected recipe after a Yes/No confirmation; the French and English branches
		/// differ only in their prompt text.
		/// </summary>
		private void pictureBox40_Click(object sender, System.EventArgs e)
		{
			// supprimer la recette sélectionnée
			trouv = 0;
			i = -1;
			// Uses the same selection scan as the edit handler, taking recettesel from a selected
			// child node.
			while (i<treeView4.Nodes.Count-1)
			{
				i++;
				if (treeView4.Nodes[i].IsSelected) 
					trouv=1;

				j = -1;
				while (j<treeView4.Nodes[i].Nodes.Count-1)
				{
					j++;
					if (treeView4.Nodes[i].Nodes[j].IsSelected) 
					{  
						trouv =1;
						recettesel = treeView4.Nodes[i].Nodes[j].Text;
					}
				}
			}

			if (trouv == 1)
			{
				if (treeView4.SelectedNode.GetNodeCount(false ) > 0 )
				{

					// c'est une catégorie on ne peut pas supprimer les noeud de catégorie
					if (LANGUE == "FR")
						MessageBox.Show("Il s'agit d'une catégorie. Choisir une recette");
					else
						MessageBox.Show("It's a category. Select a recipe");
				}
				else
				{	
					if (LANGUE == "FR")
					{
						if (MessageBox.Show("Etes-vous sûr de vouloir supprimer la recette " + recettesel + " ?",
							"LORVINIA 2006", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							// Lire le catalogue des aliments existant
							try 
							{
								DataSet DS1 = new DataSet("RECORD");
								DS1.ReadXml(CHEMIN + @"\recettes.xml");
								DS1.Dispose();
								// Here the filter uses recettesel, the tree node's text, so rows
								// whose aliment equals exactly that text are removed from
								// recettes.xml.
								search = "aliment <> '" + recettesel.Replace("'","''") + "'";
								sort = "aliment ASC";
								DataRow[] foundRows = DS1.Tables[0].Select(search,sort);
				
								DataTable dt = DS1.Tables[0].Clone();

								foreach (DataRow dr in foundRows)
									dt.ImportRow(dr);
								dt.WriteXml(CHEMIN + @"\recettes.xml");

								// enlever aussi l'aliment dans les details
								DataSet DS2 = new DataSet("RECORD");
								// The recipe's ingredient rows in recettesdetails.xml are removed
								// with the same filter.
								DS2.ReadXml(CHEMIN + @"\recettesdetails.xml");
								DS2.Dispose();
								search = "aliment <> '" + recettesel.Replace("'","''") + "'";
								sort = "aliment ASC";
								DataRow[] foundRows2 = DS2.Tables[0].Select(search,sort);
				
								DataTable dt2 = DS2.Tables[0].Clone();

								foreach (DataRow dr2 in foundRows2)
									dt2.ImportRow(dr2);
								dt2.WriteXml(CHEMIN + @"\recettesdetails.xml");
								// The recipe tree is refreshed only when both files were rewritten
								// without error.
								init_recettes("");
							}
							catch (Exception ex) 
							{
								MessageBox.Show(ex.Message); 
							}
						}
					}
					else
					{
						if (MessageBox.Show("Are-you sure to delete recipe " + recettesel + " ?",
							"LORVINIA 2006", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							// Lire le catalogue des aliments existant
							try 
							{
								DataSet DS1 = new DataSet("RECORD");
								DS1.ReadXml(CHEMIN + @"\recettes.xml");
								DS1.Dispose();
								search = "aliment <> '" + recettesel.Replace("'","''") + "'";
								sort = "aliment ASC";
								DataRow[] foundRows = DS1.Tables[0].Select(search,sort);
				
								DataTable dt = DS1.Tables[0].Clone();

								foreach (DataRow dr in foundRows)
									dt.ImportRow(dr);
								dt.WriteXml(CHEMIN + @"\recettes.xml");

								// enlever aussi l'aliment dans les details
								DataSet DS2 = new DataSet("RECORD");
								DS2.ReadXml(CHEMIN + @"\recettesdetails.xml");
								DS2.Dispose();
								search = "aliment <> '" + recettesel.Replace("'","''") + "'";
								sort = "aliment ASC";
								DataRow[] foundRows2 = DS2.Tables[0].Select(search,sort);
				
								DataTable dt2 = DS2.Tables[0].Clone();

								foreach (DataRow dr2 in foundRows2)
									dt2.ImportRow(dr2);
								dt2.WriteXml(CHEMIN + @"\recettesdetails.xml");
								init_recettes("");
							}
							catch (Exception ex) 
							{
								MessageBox.Show(ex.Message); 
							}
						}
					}
				}
			}
			else
			{
				if (LANGUE == "FR")
					MessageBox.Show("Vous devez d'abord sélectionner une recette pour la supprimer");
				else
					MessageBox.Show("You must select a recipe to delete before");			
			}
		}
		#endregion

		#region Procedure de la recherche d'exercice
		/// <summary>
		/// Sets a French or English tooltip on the exercise search box each time the pointer enters
		/// it.
		/// </summary>
		private void textBox21_MouseEnter(object sender, System.EventArgs e)
		{
			if (LANGUE == "FR")	
			{
				this.toolTip1.SetToolTip(
					this.textBox21, "Entrez un ou plusieurs mots clés pour rechercher un exercice ou une activité");
			}
			else
			{
				this.toolTip1.SetToolTip(
					this.textBox21, "Input one or every keywords to search exercice or activity");

			}
		}

		private void pictureBox42_Click(object sender, System.EventArgs e)
		{
			// vider les exercice dans la view
			textBox21.Text = "";
			// With an empty keyword, init_exercices receives "" and reloads the exercise view
			// without a search term.
			init_exercices(textBox21.Text.Trim());
		}

		private void pictureBox43_Click(object sender, System.EventArgs e)
		{
			// chercher un mot dans la listbox
			if (textBox21.Text.Trim() != "")
			{
				// Each searched keyword is added to the box's auto-complete source before the
				// search runs.
				textBox21.AutoCompleteCustomSource.Add(textBox21.Text.Trim());
				init_exercices(textBox21.Text.Trim());
				// Expands all nodes so the matching exercises are visible under their categories.
				this.treeView6.ExpandAll();		
			}
			else
			{
				if (LANGUE == "FR")
					MessageBox.Show("Saisir un ou plusieurs mots clés de recherche","Message LORVINIA 2006");
				else
					MessageBox.Show("Input one or every search keywords","LORVINIA 2006");
				textBox21.Focus();
			}
		}

		/// <summary>
		/// Pressing Enter runs the same search as pictureBox43_Click, including the empty-keyword
		/// message.
		/// </summary>
		private void textBox21_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// appuyer sur entree pour valider la saisie
			if (e.KeyCode == Keys.Return)
			{
				// chercher le mot dans la listebox
				if (textBox21.Text.Trim() != "")
				{
					textBox21.AutoCompleteCustomSource.Add(textBox21.Text.Trim());
					init_exercices(textBox21.Text.Trim());
					this.treeView6.ExpandAll();		
				}
				else
				{
					if (LANGUE == "FR")
						MessageBox.Show("Saisir un ou plusieurs mots clés de recherche","Message LORVINIA 2006");
					else
						MessageBox.Show("Input one or every search keywords","LORVINIA 2006");						
					textBox21.Focus();
				}
			}
		}

		/// <summary>
		/// Fills the calorie panel for the chosen exercise. It looks up the exercise's record in
		/// alimentex and computes calories from the profile weight.
		/// </summary>
		private void treeView6_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// l'utilisateur a sélectionne un exercice...
			if (e.Node.Level > 0) // 0 = categorie sinon c'est un exercice
			{
				// Both the profile weight and its unit must be set; otherwise only a message is
				// shown.
				if ((poids_profil != "")&&(unite_poids_profil != ""))
				{
					label78.Text = e.Node.Level.ToString();
			
					j = 0;
					trouve = 0;
					// j runs from 1 to nbcategorieex and is incremented before use. The loop stops
					// at the first category whose poscategorieex[j] equals the index of the node's
					// parent.
					while ((j<nbcategorieex)&&(trouve == 0))
					{
						j++;
						if (poscategorieex[j] == e.Node.Parent.Index)
						{
							// alimentex[j, k] holds the exercise at 1-based column k, hence Index
							// + 1. The record is a ';'-separated string: field 0 goes to label78,
							// field 1 to label74, fields 2 and 1 form the "Pour"/"For" text, and
							// field 3 multiplies the weight.
							label78.Text = mylib.Get_chaineseparateur(alimentex[j,e.Node.Index + 1] ,";",0);
							if (LANGUE == "FR")
							{
								label75.Text = "Pour " + mylib.Get_chaineseparateur(alimentex[j,e.Node.Index + 1] ,";",2) + 
									" " + mylib.Get_chaineseparateur(alimentex[j,e.Node.Index + 1] ,";",1);
							}
							else
							{
								label75.Text = "For " + mylib.Get_chaineseparateur(alimentex[j,e.Node.Index + 1] ,";",2) + 
									" " + mylib.Get_chaineseparateur(alimentex[j,e.Node.Index + 1] ,";",1);
							}
							
							label74.Text = mylib.Get_chaineseparateur(alimentex[j, e.Node.Index + 1] ,";", 1);

							// The weight is used in kilograms. Any unit other than "kg" (ignoring
							// case) is treated as pounds and converted with mylib.convert_LbstoKg.
							if (unite_poids_profil.ToLower() == "kg")
							{
								ratio_profil =  Convert.ToDouble(poids_profil);
							}
							else
							{									
								ratio_profil = mylib.convert_LbstoKg( Convert.ToDouble(poids_profil));
							}
							ratio_profil = ratio_profil * Convert.ToDouble(mylib.Get_chaineseparateur(alimentex[j,e.Node.Index + 1],";",3));
							ratio_profil = Math.Round(ratio_profil,2);

							if (LANGUE == "FR")
							{	
								label80.Text = "Poids de " + curprofil + " : " + poids_profil + 
									" " + unite_poids_profil + " = " + ratio_profil.ToString() + " Calories dép.";
							}
							else
							{	
								label80.Text = "Weight of " + curprofil + " : " + poids_profil + 
									" " + unite_poids_profil + " = " + ratio_profil.ToString() + " Calories dép.";
							}
							// textBox22 keeps the calories for the reference amount, and textBox23
							// keeps the reference amount from field 2. pictureBox44_Click scales
							// the entered quantity by their ratio.
							textBox22.Text = ratio_profil.ToString();
							textBox23.Text = mylib.Get_chaineseparateur(alimentex[j,e.Node.Index + 1],";",2); 
							// calories par heure
							textBox25.Text = poids_profil;
							textBox26.Text = unite_poids_profil;

							trouve = 1;
						}	
					}					
				}
				else
				{
					if (LANGUE == "FR")
						MessageBox.Show("Vous devez renseigner un poids dans votre profil " + curprofil);
					else
						MessageBox.Show("You must input weight in your profile " + curprofil);
			
				}
			}
		}

		/// <summary>
		/// Rejects any text that mylib.isreal does not accept as a number with a comma decimal
		/// separator, then clears the box and refocuses it.
		/// </summary>
		private void textBox24_TextChanged(object sender, System.EventArgs e)
		{
			// verifier si le caracte est correct  sinon remettre a blanc
			if (mylib.isreal(textBox24.Text,",") == false)
			{
				if (LANGUE == "FR")
					MessageBox.Show("Caractère incorrect pour un nombre - Utiliser la virgule " +
						"comme séparateur décimal");
				else
					MessageBox.Show("Incorrect Caracter for digit - Use comma as separator decimal");
				textBox24.Text = "";
				textBox24.Focus();
			}
		}

		/// <summary>
		/// Adds the chosen exercise with the entered quantity to the current profile's planning for
		/// the date in dateTimePicker1.
		/// </summary>
		private void pictureBox44_Click(object sender, System.EventArgs e)
		{
			// label78 is filled by treeView6_AfterSelect, so an empty label means no exercise has
			// been chosen yet.
			if (label78.Text == "")
			{
				if (LANGUE == "FR")
					MessageBox.Show("Vous devez d'abord choisir un exercice / une activité", 
						"LORVINIA 2006");
				else
					MessageBox.Show("You must select an exercice / activity", 
						"LORVINIA 2006");
			}
			else
			{
				if ((textBox24.Text.Trim() != "0")&&(textBox24.Text.Trim() != ""))
				{
					calc_calo = 0;
					// Calories equal quantity × textBox22 / textBox23, rounded to two decimals;
					// for example, 30 with 350 per 60 gives 175. A zero reference amount leaves
					// calc_calo at 0 instead of dividing.
					if (Convert.ToDecimal(textBox23.Text) != 0)
					{
						calc_calo = Math.Round( 
							Convert.ToDecimal(textBox24.Text) * Convert.ToDecimal(textBox22.Text) / 
							Convert.ToDecimal(textBox23.Text), 2);										
					}
					// The date is the first 10 characters of DateTime.ToString, so its format
					// follows the current culture.
					ecrire_planning_profil("", curprofil, 
						dateTimePicker1.Value.ToString().Substring(0,10),"6",
						label78.Text,textBox24.Text,label74.Text,textBox25.Text,textBox26.Text,"0",
						calc_calo.ToString());
					// Reloads the planning for the date so the new entry is shown.
					lire_planning_profil(curprofil, dateTimePicker1.Value.ToString());
				}
				else
				{
					if (LANGUE == "FR")
						MessageBox.Show("Vous devez saisir une quantité", 
							"LORVINIA 2006");
					else
						MessageBox.Show("You must input a quantity", 
							"LORVINIA 2006");
					textBox24.Focus();
				}
			}
		}
		#endregion

		#region Procedure de la gestion des profils(button4_Click)
		/// <summary>
		/// Edits the profile selected in listBox3. It loads the profile's row from profils.xml into
		/// Form5, and if the dialog returns vmode "AA", it replaces that row with the edited
		/// values.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			if (listBox3.SelectedIndex != -1)
			{
				actuel = 0;
				compareprofil = listBox3.Items[listBox3.SelectedIndex].ToString();
				// The active profile's item starts with the 8-character prefix "(Actuel)". The
				// prefix is stripped to get the stored name, and actuel remembers it so the saved
				// row gets default "OUI".
				if (listBox3.Items[listBox3.SelectedIndex].ToString().Length >= 8)
				{
					if (listBox3.Items[listBox3.SelectedIndex].ToString().Substring(0,8) == "(Actuel)")
					{
						compareprofil = listBox3.Items[listBox3.SelectedIndex].ToString().Substring(8).Trim();
						actuel = 1;
					}
				}
				Form5 f5 = new Form5("M", listBox3,LANGUE);

				// Lire le catalogue des profils existant
				try 
				{
					DataSet DS1 = new DataSet("RECORD");
					DS1.ReadXml(CHEMIN + @"\profils.xml");
					DS1.Dispose();

					DataTable  MyDataT1 = DS1.Tables[0];
					// Selects rows whose profil equals the name exactly; with several matches, the
					// dialog's fields end up holding the last one.
					search = "profil = '" + compareprofil.Replace("'","''") + "'";
					sort = "profil ASC";
					DataRow[] foundRows = DS1.Tables[0].Select(search,sort);
				
					DataTable dt = DS1.Tables[0].Clone();

					foreach (DataRow dr in foundRows)
						dt.ImportRow(dr);

					foreach (DataRow dr in dt.Rows) 
					{
						f5.textBox3.Text = dr["profil"].ToString();
						f5.textBox1.Text =  dr["nom"].ToString();
						f5.textBox2.Text = dr["prenom"].ToString();
						f5.textBox4.Text =  dr["coordonnees"].ToString();
						f5.textBox7.Text =  dr["age"].ToString() ;
						f5.comboBox1.Text = dr["sexe"].ToString();
						if (dr["grossesse"].ToString() == "OUI")
						{
							f5.checkBox1.Checked = true;
						}
						else
						{
							f5.checkBox1.Checked = false;
						}
						if (dr["allaitement"].ToString() == "OUI")
						{
							f5.checkBox2.Checked = true;
						}
						else
						{
							f5.checkBox2.Checked = false;
						}
						f5.comboBox2.Text = dr["unitemesurepoids"].ToString();
						f5.textBox6.Text =  dr["poidsreel"].ToString();
						f5.textBox15.Text =  dr["poids"].ToString();
						f5.comboBox3.Text = dr["unitemesuretaille"].ToString();
						f5.textBox5.Text =  dr["taille"].ToString();
						f5.textBox16.Text =  dr["taillepouce"].ToString();
						// The stored objectif value is shown in indicelistbox, while on save the
						// dialog's listBox1.SelectedIndex is written to that column.
						f5.indicelistbox.Text =  dr["objectif"].ToString();
						f5.IMC.Text = dr["imc"].ToString();
						f5.MB.Text = dr["mb"].ToString();
						f5.BE.Text = dr["be"].ToString();
						f5.textBox11.Text =  dr["calmax"].ToString();
						f5.textBox12.Text =  dr["proteine"].ToString();
						f5.textBox13.Text =  dr["glucide"].ToString();
						f5.textBox14.Text =  dr["lipide"].ToString();
						f5.textBox9.Text =  dr["ctproteine"].ToString()  ;
						f5.textBox8.Text =  dr["ctglucide"].ToString() ;
						f5.textBox10.Text =  dr["ctlipide"].ToString();
					}						
				}
				catch (Exception ex) 
				{
					if (LANGUE == "FR")
						MessageBox.Show("Impossible de lire le fichier profils.xml. Veuillez réinstaller le fichier" , "Erreur Lorvinia");
					else
						MessageBox.Show("Impossible to read file profils.xml. Do reinstall this file", "Error Lorvinia");
					this.Close();
				}
		
				f5.ShowDialog();
				if (f5.vmode == "AA")
				{
					// supprime_profil receives the name now in the dialog's name box, and a fresh
					// row is then appended to profils.xml.
					supprime_profil(f5.textBox3.Text.Trim());//effacer l'ancien dans profils.xml

					try 
					{
						DataSet DS1 = new DataSet("RECORD");
						DS1.ReadXml(CHEMIN + @"\profils.xml");
						DS1.Dispose();

						DataTable  MyDataT1 = DS1.Tables[0];

						DataRow MyDataR1 = MyDataT1.NewRow();
						MyDataR1["profil"] = f5.textBox3.Text.Trim();
						// default is "NON" unless the selected item carried the "(Actuel)" prefix.
						MyDataR1["default"] = "NON";
						if (actuel == 1)
						{
							MyDataR1["default"] = "OUI";
						}
						MyDataR1["nom"] =  f5.textBox1.Text;
						MyDataR1["prenom"] = f5.textBox2.Text;
						MyDataR1["coordonnees"] =  f5.textBox4.Text;
						MyDataR1["age"] =  f5.textBox7.Text;
						MyDataR1["sexe"] = f5.comboBox1.Text;
						if (f5.checkBox1.Checked)
						{
							MyDataR1["grossesse"] = "OUI";
						}
						else
						{
							MyDataR1["grossesse"] = "NON";						
						}
						if (f5.checkBox2.Checked)
						{
							MyDataR1["allaitement"] = "OUI";
						}
						else
						{
							MyDataR1["allaitement"] = "NON";						
						}
						MyDataR1["unitemesurepoids"] = f5.comboBox2.Text;
						MyDataR1["poidsreel"] =  f5.textBox6.Text;
						MyDataR1["poids"] =  f5.textBox15.Text;
						MyDataR1["unitemesuretaille"] = f5.comboBox3.Text;
						MyDataR1["taille"] =  f5.textBox5.Text;
						MyDataR1["taillepouce"] =  f5.textBox16.Text;
						MyDataR1["objectif"] =  f5.listBox1.SelectedIndex.ToString();
						MyDataR1["imc"] = f5.IMC.Text;
						MyDataR1["mb"] = f5.MB.Text;
						MyDataR1["be"] = f5.BE.Text;
						MyDataR1["calmax"] =  f5.textBox11.Text;
						MyDataR1["proteine"] =  f5.textBox12.Text;
						MyDataR1["glucide"] =  f5.textBox13.Text;
						MyDataR1["lipide"] = f5.textBox14.Text;
						MyDataR1["ctproteine"] = f5.textBox9.Text;
						MyDataR1["ctglucide"] = f5.textBox8.Text;
						MyDataR1["ctlipide"] = f5.textBox10.Text;
								
						MyDataT1.Rows.Add(MyDataR1);
						MyDataT1.WriteXml(CHEMIN + @"\profils.xml");
						// Reloads all profiles and the current profile's planning after the write
						// succeeds.
						init_profil_all();
						lire_planning_profil(curprofil,dateTimePicker1.Value.ToString());
					}  
					catch (Exception ex) 
					{
						MessageBox.Show(ex.Message);
					}
				}
			}
			else
			{
				if (LANGUE == "FR")
					MessageBox.Show("Vous devez sélectionner un profil pour le modifier");
				else
					MessageBox.Show("You must select a profile to modify");			
			}
		}
		#endregion
	}
}
