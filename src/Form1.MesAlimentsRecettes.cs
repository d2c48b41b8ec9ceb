/*
 * Handles the food and recipe panels of the main form. Three searchable trees (treeView3 for
 * personal foods, treeView4 for recipes, treeView5 for personal recipes) fill detail labels when a
 * leaf is picked. For the first two trees, an add button then scales that item's values to a typed
 * quantity, writes the result to the day plan of curprofil and rereads the plan into listBox1. The
 * three listbox helpers parse plan rows back into a period slot, a name and a calorie figure.
 * Counters and flags (i, j, l, m, trouve, trouv) and the calc_ totals are form fields shared by
 * every method here, so calling one method inside another's loop over the same field overwrites
 * that loop's counter.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TELNOVIA
{
	public partial class Form1 : System.Windows.Forms.Form
	{
// Fonctions		

		public int listbox_recupperiode(int rang) {
			// Walks listBox1 upward from the row just above rang until it meets a period header,
			// and returns that header's slot: 0 to 6, in the order tested below. Which header
			// texts count depends on LANGUE. If rang is 0, or no header lies above it, m stays 0
			// and the first slot is returned. Example: rows ["BREAKFAST", " x", "LUNCH", " y"]
			// with rang 3 checks row 2, matches LUNCH and returns 2.
			l=rang;
			trouve=0;
			m=0;
			while ((l>0 ) && (trouve==0)){
				l--;
				if (LANGUE=="FR") {
					if (listBox1.Items[l].ToString()=="PETIT DEJEUNER") {
						trouve=1; m=0 ;}
					if (listBox1.Items[l].ToString()=="COLLATION DU MATIN") {
						trouve=1; m=1 ;}
					if (listBox1.Items[l].ToString()=="DEJEUNER MIDI") {
						trouve=1; m=2 ;}
					if (listBox1.Items[l].ToString()=="COLLATION APRES MIDI") {
						trouve=1; m=3 ;}
					if (listBox1.Items[l].ToString()=="DINER SOIR") {
						trouve=1; m=4 ;}
					if (listBox1.Items[l].ToString()=="COLLATION DU SOIR") {
						trouve=1; m=5 ;}
					if (listBox1.Items[l].ToString()=="EXERCICES") {
						trouve=1; m=6 ;}
				} else {
					if (listBox1.Items[l].ToString()=="BREAKFAST") {
						trouve=1; m=0 ;}
					if (listBox1.Items[l].ToString()=="COLLATION OF THE MORNING") {
						trouve=1; m=1 ;}
					if (listBox1.Items[l].ToString()=="LUNCH") {
						trouve=1; m=2 ;}
					if (listBox1.Items[l].ToString()=="COLLATION AFTER MIDDAY") {
						trouve=1; m=3 ;}
					if (listBox1.Items[l].ToString()=="DINER EVENING") {
						trouve=1; m=4 ;}
					if (listBox1.Items[l].ToString()=="COLLATION AFTER DINER") {
						trouve=1; m=5 ;}
					if (listBox1.Items[l].ToString()=="EXERCISES") {
						trouve=1; m=6 ;}
				}
				
			}
			return m ;
		}

    	public string listbox_recupaliment(string ligne)
		{
			// Returns the trimmed text between the first ')' and the first "==>" of a plan row.
			// Example: "(x) Apple ==> 52" has ')' at 2 and "==>" at 10, so Substring(3, 7) gives "
			// Apple " and the result is "Apple".
			l=ligne.IndexOf("==>");
			m=-1;
			trouve=0;
			// The scan stops at the first ')', so any ')' that comes later, inside the name, stays
			// in the returned text.
			while ((m<(ligne.Length-1)) && (trouve==0))
			{
				m++;                                   
				if (ligne.Substring(m,1)==")") 
				{
				  trouve=1; 
				}
			}
			return ligne.Substring(m+1,l-m-1).Trim();
		} 

    	public string listbox_recupcalorie(string ligne)
		{
			// Finds the last '=' in the row and returns the text after it, minus the final eight
			// characters of the trimmed tail. Example: "abc = 120 Calories" has its last '=' at 4,
			// and the trimmed tail "120 Calories" has length 12. Substring(5, 4) therefore gives "
			// 120", and the result is "120".
			l=ligne.Length;
			m=-1;
			trouve=0;
			while ((l>0) && (trouve==0)) 
			{
			    l--;                                   
				if (ligne.Substring(l,1)=="=") 
				{
				   trouve=1; 
				}
			}
         	m=ligne.Substring(l+1).Trim().Length;
			return ligne.Substring(l+1,m-8).Trim();
		} 
		
		private void pictureBox16_MouseEnter(object sender, System.EventArgs e)
		{
		}
	
		private void pictureBox17_MouseEnter(object sender, System.EventArgs e)
		{
		}

		private void pictureBox17_Click(object sender, System.EventArgs e)
		{
			// A row starting with a space counts as a plan entry. The header texts tested in
			// listbox_recupperiode do not start with one, so a list that holds only such headers
			// reports that there is nothing to delete.
			trouve=0;
			for(i=0;i<listBox1.Items.Count;i++)
			{
				if(listBox1.Items[i].ToString().Length>0)
				{
					if (listBox1.Items[i].ToString().Substring(0,1)==" ")
					{
					   trouve=1;
					}
				}
			}
			if (trouve==1) {
				if (LANGUE=="FR") {
					// After a Yes answer, deletes every entry of curprofil for the shown day, then
					// rereads the plan so listBox1 reflects the deletion. The day key is the first
					// ten characters of the picker's culture-formatted DateTime string, while
					// lire_planning_profil is given the full string.
					if (MessageBox.Show("Etes-vous sûr de vouloir supprimer tous les éléments du "+dateTimePicker1.Value.ToString().Substring(0,10)+" ?","LORVINIA 2006",MessageBoxButtons.YesNo)==DialogResult.Yes
					) {		
						supprimer_planning_profil_date(curprofil,dateTimePicker1.Value.ToString().Substring(0,10));
				        lire_planning_profil(curprofil,dateTimePicker1.Value.ToString());
					}
				} else {
					if (MessageBox.Show("Are you sure to delete all items from "+dateTimePicker1.Value.ToString().Substring(0,10)+" ?","LORVINIA 2006",MessageBoxButtons.YesNo)==DialogResult.Yes
					) {		
						supprimer_planning_profil_date(curprofil,dateTimePicker1.Value.ToString().Substring(0,10));
				        lire_planning_profil(curprofil,dateTimePicker1.Value.ToString());
					}
				}			
			} else {
				if (LANGUE=="FR") {
					MessageBox.Show("Il n'y a rien à supprimer","LORVINIA 2006");
				} else {
					MessageBox.Show("There's nothing to delete","LORVINIA 2006");
				}
			}
		}

    	private void pictureBox22_Click(object sender, System.EventArgs e)
		{
			// Clearing the box and reloading with an empty filter brings back the whole personal
			// food tree.
			textBox12.Text="";
			init_myaliments(textBox12.Text.Trim());
		}

		private void pictureBox23_Click(object sender, System.EventArgs e)
		{
			// The trimmed keywords are added to the box's autocomplete source before filtering, so
			// the same search can be picked again later. The tree is then fully expanded so that
			// matches under every category are visible.
			if  (textBox12.Text.Trim()!="") {
				textBox12.AutoCompleteCustomSource.Add(textBox12.Text.Trim());
				init_myaliments(textBox12.Text.Trim());
				treeView3.ExpandAll();
			} else {
				if (LANGUE=="FR") {
					MessageBox.Show("Saisir un ou plusieurs mots clés de recherche","LORVINIA 2006");
				} else {
					MessageBox.Show("Input one ou every search keywords","LORVINIA 2006");
				}
				textBox12.Focus();
			}
		}

    	private void treeView3_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Only nodes below the top level are items; selecting a top-level category does
			// nothing. The three labels first receive the node's level, index and parent index,
			// and they keep these numbers if no category row matches below.
			if (e.Node.Level > 0) {
				label42.Text=e.Node.Level.ToString();
				label44.Text=e.Node.Index.ToString();
				label46.Text=e.Node.Parent.Index.ToString();
				j=0 ;
				trouve =0;
				// Rows in myposcategorie and myaliment start at 1, so j is raised before use and
				// runs from 1 to nbmycategorie. For the same reason the item column is node index
				// + 1. The first row whose stored tree position equals the parent node's index is
				// the one used.
				while (( j< nbmycategorie) && (trouve==0)) {
					j++;					
                    if ( myposcategorie[j] == e.Node.Parent.Index ) {									
					    // Fields of the ';' record: 0 is the name; 1 to 3 are the values
					    // pictureBox21_Click scales into calc_prot, calc_gluc and calc_lipi; 4 is
					    // the unit; 5 is the reference quantity; 6 is the calories for that
					    // reference quantity.
					    label42.Text=mylib.Get_chaineseparateur(myaliment[j,e.Node.Index+1],";",0);
					    if(LANGUE=="FR") {
					    	label44.Text="Pour "+mylib.Get_chaineseparateur(myaliment[j,e.Node.Index+1],";",5)+" "+mylib.Get_chaineseparateur(myaliment[j,e.Node.Index+1],";",4)+" ("+mylib.Get_chaineseparateur(myaliment[j,e.Node.Index+1],";",6)+" Calories)";
					    } else {
					    	label44.Text="For "+mylib.Get_chaineseparateur(myaliment[j,e.Node.Index+1],";",5)+" "+mylib.Get_chaineseparateur(myaliment[j,e.Node.Index+1],";",4)+" ("+mylib.Get_chaineseparateur(myaliment[j,e.Node.Index+1],";",6)+" Calories)";
					    }
					    label46.Text=mylib.Get_chaineseparateur(myaliment[j,e.Node.Index+1],";",1);
					    label45.Text=mylib.Get_chaineseparateur(myaliment[j,e.Node.Index+1],";",2);
					    label43.Text=mylib.Get_chaineseparateur(myaliment[j,e.Node.Index+1],";",3);
					    label38.Text=mylib.Get_chaineseparateur(myaliment[j,e.Node.Index+1],";",4);
					    textBox10.Text=mylib.Get_chaineseparateur(myaliment[j,e.Node.Index+1],";",5);
					    textBox9.Text=mylib.Get_chaineseparateur(myaliment[j,e.Node.Index+1],";",6);
					    trouve=1;
                    } 	
				}	
			}  
		}

		private void textBox11_TextChanged(object sender, System.EventArgs e)
		{
			// Text that mylib.isreal rejects, with ',' as the decimal separator, is wiped and
			// focus is sent back. The quantity box thus keeps only text that passes that check.
			if (!mylib.isreal(textBox11.Text,",")) {
				if (LANGUE=="FR") {
					MessageBox.Show("Caractère incorrect pour un nombre - Utiliser la virgule comme séparateur décimal");
				} else {
					MessageBox.Show("Incorrect caracter for digit - Use comma as decimal separator");
				}
				textBox11.Text="";
				textBox11.Focus();
			}
		}

      	private void pictureBox21_Click(object sender, System.EventArgs e)
		{
			// label42 holds the chosen food's name once treeView3_AfterSelect has matched a
			// record; an empty label means nothing has been picked yet.
			if ( label42.Text=="") {
				if (LANGUE=="FR") {
					MessageBox.Show("Vous devez d'abord choisir un aliment","LORVINIA 2006");
				} else {
					MessageBox.Show("You must select a food before","LORVINIA 2006");
				}	
			} else {
				// A trimmed quantity of exactly "0" is refused like an empty one; other spellings
				// of zero, such as "0,0", pass this test.
				if  ( ( textBox11.Text.Trim()!="0") && (textBox11.Text.Trim() !="")) {
					calc_prot=0;
					calc_calo=0;
					calc_gluc=0;
					calc_lipi=0;
				    // Each value is scaled from the reference quantity in textBox10 to the typed
				    // quantity and rounded to two decimals. Example: 12 for a reference of 100
				    // with a quantity of 150 gives 12*150/100 = 18.00. With a reference of 0 the
				    // four totals stay 0, but the entry is still written.
				    if (Convert.ToDecimal(textBox10.Text)!=0)	{
						calc_prot=Math.Round(Convert.ToDecimal(label46.Text)*Convert.ToDecimal(textBox11.Text)/Convert.ToDecimal(textBox10.Text),2);
						calc_gluc=Math.Round(Convert.ToDecimal(label45.Text)*Convert.ToDecimal(textBox11.Text)/Convert.ToDecimal(textBox10.Text),2);
						calc_lipi=Math.Round(Convert.ToDecimal(label43.Text)*Convert.ToDecimal(textBox11.Text)/Convert.ToDecimal(textBox10.Text),2);
						calc_calo=Math.Round(Convert.ToDecimal(textBox9.Text)*Convert.ToDecimal(textBox11.Text)/Convert.ToDecimal(textBox10.Text),2);
					}
				    // The period slot is comboBox3's selected index, and the day key is the same
				    // ten-character prefix used for deletion. The plan is reread afterwards so
				    // listBox1 shows the new row.
				    ecrire_planning_profil("",curprofil,dateTimePicker1.Value.ToString().Substring(0,10),comboBox3.SelectedIndex.ToString(),label42.Text,
					    textBox11.Text, label38.Text, calc_prot.ToString(), calc_gluc.ToString(), calc_lipi.ToString(), calc_calo.ToString());
				    lire_planning_profil(curprofil,dateTimePicker1.Value.ToString());			
				} else {
					if (LANGUE=="FR") {
						MessageBox.Show("Vous devez saisir une quantité","LORVINIA 2006");
					} else {
						MessageBox.Show("You must input a quantity","LORVINIA 2006");
					}
					textBox11.Focus();
				}
   			}
		}

		private void pictureBox25_Click(object sender, System.EventArgs e)
		{
			// When Z_MAXALIMPERSO is 9 the dialog opens with no count check. Otherwise one more
			// food is allowed only while nbmyaliment + 1 stays within that maximum; for example, a
			// maximum of 50 with 50 foods already stored is refused.
			if (Z_MAXALIMPERSO!=9)
			{
			   if (nbmyaliment+1<=Z_MAXALIMPERSO) {
					// The dialog's category list is filled from listmyAliments before it is shown
					// modally. A record is written only when the dialog ends with mode set to "A",
					// and the tree is then reloaded unfiltered.
					Form3 dlg = new Form3(LANGUE);
				    for (i=0;i<listmyAliments.Items.Count;i++) {
					    dlg.comboBox1.Items.Add(listmyAliments.Items[i].ToString());
				    }
				    dlg.ShowDialog();
				    if (dlg.mode=="A")
				    {
					    ecrire_myaliment(dlg.textBox3.Text,dlg.textBox1.Text,dlg.textBox2.Text,dlg.textBox4.Text
					    ,dlg.textBox5.Text,dlg.textBox6.Text,dlg.textBox7.Text,dlg.comboBox1.Text);
					    init_myaliments("");
				    }
			    } else {
					if (LANGUE=="FR") {
						MessageBox.Show("Votre licence permet de saisir jusqu'à un maximum de "+Z_MAXALIMPERSO.ToString()+" aliments");
					} else {
						MessageBox.Show("Your license enable to get until maximum of "+Z_MAXALIMPERSO.ToString()+" foods");
					}
			    }
			} else {
				Form3 dlg = new Form3(LANGUE);
    			for (i=0;i<listmyAliments.Items.Count;i++) {
	    			dlg.comboBox1.Items.Add(listmyAliments.Items[i].ToString());
    			}
    			dlg.ShowDialog();
			    if (dlg.mode=="A")
			    {
				    ecrire_myaliment(dlg.textBox3.Text,dlg.textBox1.Text,dlg.textBox2.Text,dlg.textBox4.Text
				    ,dlg.textBox5.Text,dlg.textBox6.Text,dlg.textBox7.Text,dlg.comboBox1.Text);
				    init_myaliments("");
			    }
			}
		}

		private void textBox12_MouseEnter(object sender, System.EventArgs e)
		{
			// The tooltip is set again on every mouse entry, so its text follows the current
			// LANGUE.
			if (LANGUE=="FR" ) {
			   	toolTip1.SetToolTip(this.textBox12,"Entrez un ou plusieurs mots clés pour rechercher un aliment personnel, un produit ou une marque");	
			} else {
				toolTip1.SetToolTip(this.textBox12,"Input one or every keywords to search personal food, product or brand");
			}			
		}

		private void textBox12_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		  // Pressing Enter in the box runs the same search as pictureBox23_Click.
		  if (e.KeyCode == Keys.Return) {
		  	if  (textBox12.Text.Trim()!="") {
			   textBox12.AutoCompleteCustomSource.Add(textBox12.Text.Trim());
			   init_myaliments(textBox12.Text.Trim());
			   treeView3.ExpandAll();
		    } else {
				if (LANGUE=="FR") {
					MessageBox.Show("Saisir un ou plusieurs mots clés de recherche","LORVINIA 2006");
				} else {
					MessageBox.Show("Input one or every search keywords","LORVINIA 2006");
				}
				textBox12.Focus();
		    }
		  }		
		}

		private void pictureBox24_Click(object sender, System.EventArgs e)
		{
		 // The flag trouv, not trouve, records whether any node on the first two levels of
		 // treeView3 is selected; deeper levels are not checked.
		 trouv=0;
		 for(i=0;i<treeView3.Nodes.Count;i++) {
			 if (treeView3.Nodes[i].IsSelected) {
				 trouv=1;
			 } 
			 for (j=0;j<treeView3.Nodes[i].Nodes.Count;j++) {
				 if (treeView3.Nodes[i].Nodes[j].IsSelected) {
					 trouv=1;
				 }
			 }
		 }
 
		 if(trouv==1) {
           // A selected node with children is a category and is not deleted. A node without
           // children, including a category that holds no items, is deleted by its displayed text,
           // and the tree is then reloaded unfiltered.
           if (treeView3.SelectedNode.GetNodeCount(false)>0)
				{
					 if (LANGUE=="FR") {
						   MessageBox.Show("Il s'agit d'une catégorie. Choisir un aliment");	
					 } else {
						   MessageBox.Show("It's a category. Select a food");		
					 }
				} else {
				    supprimer_myaliment(treeView3.SelectedNode.Text);
				    init_myaliments("");
				}
		    } else {
				if (LANGUE=="FR") {
					MessageBox.Show("Vous devez d'abord sélectionner un aliment pour le supprimer");	
				} else {
					MessageBox.Show("You must select a food to delete before");	
				}
		    }
		}		

		private void pictureBox26_Click(object sender, System.EventArgs e)
		{
			// Uses the same add dialog as pictureBox25_Click, but fills it from listAliments,
			// writes with ecrire_aliment, reloads with init_aliments and applies no count check.
			Form3 dlg = new Form3(LANGUE);
			for (i=0;i<listAliments.Items.Count;i++) {
				dlg.comboBox1.Items.Add(listAliments.Items[i].ToString());
			}
			dlg.ShowDialog();
			if (dlg.mode=="A")
			{
				ecrire_aliment(dlg.textBox3.Text,dlg.textBox1.Text,dlg.textBox2.Text,dlg.textBox4.Text
				,dlg.textBox5.Text,dlg.textBox6.Text,dlg.textBox7.Text,dlg.comboBox1.Text);
				init_aliments("");
			}
		}
		
		private void textBox16_MouseEnter(object sender, System.EventArgs e)
		{
			if (LANGUE=="FR" ) {
			   	toolTip1.SetToolTip(this.textBox16,"Entrez un ou plusieurs mots clés pour rechercher une recette lorvinia");	
			} else {
				toolTip1.SetToolTip(this.textBox16,"Input one or every keywords to search recipe Lorvinia");
			}
		}

	    private void pictureBox30_Click(object sender, System.EventArgs e)
		{
			// Clearing the box and reloading with an empty filter brings back the whole recipe
			// tree.
			textBox16.Text="";
			init_recettes(textBox16.Text.Trim());			
		}

        private void pictureBox31_Click(object sender, System.EventArgs e)
		{
			// Works like pictureBox23_Click, but for the recipe tree: the keywords are remembered
			// for autocomplete, the tree is filtered and then expanded.
			if  (textBox16.Text.Trim()!="") {
				textBox16.AutoCompleteCustomSource.Add(textBox16.Text.Trim());
				init_recettes(textBox16.Text.Trim());
				treeView4.ExpandAll();
			} else {
				if (LANGUE=="FR") {
					MessageBox.Show("Saisir un ou plusieurs mots clés de recherche","LORVINIA 2006");
				} else {
					MessageBox.Show("Input one or every search keywords","LORVINIA 2006");
				}
				textBox16.Focus();
			}
		}

		private void textBox16_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		  // Pressing Enter runs the same recipe search as pictureBox31_Click.
		  if (e.KeyCode == Keys.Return) {
		  	if  (textBox16.Text.Trim()!="") {
			   textBox16.AutoCompleteCustomSource.Add(textBox16.Text.Trim());
			   init_recettes(textBox16.Text.Trim());
			   treeView4.ExpandAll();
		    } else {
				if (LANGUE=="FR") {
					MessageBox.Show("Saisir un ou plusieurs mots clés de recherche","LORVINIA 2006");
				} else {
					MessageBox.Show("Input one or every search keywords","LORVINIA 2006");
				}
				textBox16.Focus();
		    }
		  }
		}

    	private void treeView4_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Mirrors treeView3_AfterSelect for recipes: it reads recette rows matched through
			// recposcategorie and fills the label53 group, textBox13 and textBox14, following the
			// same 1-based row and column rules.
			if (e.Node.Level > 0) {
				label53.Text=e.Node.Level.ToString();
				label55.Text=e.Node.Index.ToString();
				label57.Text=e.Node.Parent.Index.ToString();
				j=0 ;
				trouve =0;
				while (( j< nbreccategorie) && (trouve==0)) {
					j++;
                    if ( recposcategorie[j] == e.Node.Parent.Index ) {
					    label53.Text=mylib.Get_chaineseparateur(recette[j,e.Node.Index+1],";",0);
					    if(LANGUE=="FR") {
					    	label55.Text="Pour "+mylib.Get_chaineseparateur(recette[j,e.Node.Index+1],";",5)+" "+mylib.Get_chaineseparateur(recette[j,e.Node.Index+1],";",4)+" ("+mylib.Get_chaineseparateur(recette[j,e.Node.Index+1],";",6)+" Calories)";
					    } else {
					    	label55.Text="For "+mylib.Get_chaineseparateur(recette[j,e.Node.Index+1],";",5)+" "+mylib.Get_chaineseparateur(recette[j,e.Node.Index+1],";",4)+" ("+mylib.Get_chaineseparateur(recette[j,e.Node.Index+1],";",6)+" Calories)";
					    }
					    label57.Text=mylib.Get_chaineseparateur(recette[j,e.Node.Index+1],";",1);
					    label56.Text=mylib.Get_chaineseparateur(recette[j,e.Node.Index+1],";",2);
					    label54.Text=mylib.Get_chaineseparateur(recette[j,e.Node.Index+1],";",3);
					    label48.Text=mylib.Get_chaineseparateur(recette[j,e.Node.Index+1],";",4);
					    textBox13.Text=mylib.Get_chaineseparateur(recette[j,e.Node.Index+1],";",5);
					    textBox14.Text=mylib.Get_chaineseparateur(recette[j,e.Node.Index+1],";",6);
					    trouve=1;
                    }
                }
			}  
		}

		private void textBox15_TextChanged(object sender, System.EventArgs e)
		{
			// Applies the same isreal check as textBox11_TextChanged, here to the recipe quantity.
			if (!mylib.isreal(textBox15.Text,",")) {
				if (LANGUE=="FR") {
					MessageBox.Show("Caractère incorrect pour un nombre - Utiliser la virgule comme séparateur décimal");
				} else {
					MessageBox.Show("Incorrect Caracter for digit - Use comma as decimal separator");
				}
				textBox15.Text="";
				textBox15.Focus();
			}
		}

	   	private void pictureBox29_Click(object sender, System.EventArgs e)
		{
			// label53 holds the chosen recipe's name once treeView4_AfterSelect has matched a
			// record.
			if ( label53.Text=="") {
				if (LANGUE=="FR") {
					MessageBox.Show("Vous devez d'abord choisir une recette","LORVINIA 2006");
				} else {
					MessageBox.Show("You must select a recipe before","LORVINIA 2006");
				}
			} else {
				if  ( ( textBox15.Text.Trim()!="0") && (textBox15.Text.Trim() !="")) {
					calc_prot=0;
					calc_calo=0;
					calc_gluc=0;
					calc_lipi=0;
				    // Scales the values as in pictureBox21_Click, here from the recipe's reference
				    // quantity in textBox13; a reference of 0 leaves all four totals at 0.
				    if (Convert.ToDecimal(textBox13.Text)!=0)	{
						calc_prot=Math.Round(Convert.ToDecimal(label57.Text)*Convert.ToDecimal(textBox15.Text)/Convert.ToDecimal(textBox13.Text),2);
						calc_gluc=Math.Round(Convert.ToDecimal(label56.Text)*Convert.ToDecimal(textBox15.Text)/Convert.ToDecimal(textBox13.Text),2);
						calc_lipi=Math.Round(Convert.ToDecimal(label54.Text)*Convert.ToDecimal(textBox15.Text)/Convert.ToDecimal(textBox13.Text),2);
						calc_calo=Math.Round(Convert.ToDecimal(textBox14.Text)*Convert.ToDecimal(textBox15.Text)/Convert.ToDecimal(textBox13.Text),2);
					}
                    // The entry is written with "---" as its first argument instead of "", and
                    // with comboBox4's selected index as the period slot.
                    ecrire_planning_profil("---",curprofil,dateTimePicker1.Value.ToString().Substring(0,10),comboBox4.SelectedIndex.ToString(),label53.Text,
					    textBox15.Text, label48.Text, calc_prot.ToString(), calc_gluc.ToString(), calc_lipi.ToString(), calc_calo.ToString());
				    lire_planning_profil(curprofil,dateTimePicker1.Value.ToString());			
				} else {
					if (LANGUE=="FR") {
						MessageBox.Show("Vous devez saisir une quantité","LORVINIA 2006");
					} else {
						MessageBox.Show("You must input a quantity","LORVINIA 2006");
					}
					textBox15.Focus();
				}
			}
		}

		private void textBox20_MouseEnter(object sender, System.EventArgs e)
		{
			if (LANGUE=="FR" ) {
			  	toolTip1.SetToolTip(this.textBox20,"Entrez un ou plusieurs mots clés pour rechercher une recette personnelle");	
			} else {
				toolTip1.SetToolTip(this.textBox20,"Input one or every keywords to search personal recipe");
			}
		}

		private void pictureBox36_Click(object sender, System.EventArgs e)
		{
			// Filters the personal recipe tree with the trimmed keywords, remembers them for
			// autocomplete and expands every category.
			if  (textBox20.Text.Trim()!="") {
				textBox20.AutoCompleteCustomSource.Add(textBox20.Text.Trim());
				init_myrecettes(textBox20.Text.Trim());
			    treeView5.ExpandAll();
			} else {
				if (LANGUE=="FR") {
					MessageBox.Show("Saisir un ou plusieurs mots clés de recherche","Message LORVINIA 2006");
				} else {
					MessageBox.Show("Input one or every search keywords","Message LORVINIA 2006");
				}
				textBox20.Focus();
			}
		}

		/// <summary>
		/// Clearing the box and reloading with an empty filter brings back the whole personal
		/// recipe tree.
		/// </summary>
		private void pictureBox35_Click(object sender, System.EventArgs e)
		{
			textBox20.Text="";
			init_myrecettes(textBox20.Text.Trim());
		}

		private void textBox20_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		  // Pressing Enter runs the same personal recipe search as pictureBox36_Click.
		  if (e.KeyCode == Keys.Return) {
		  	if  (textBox20.Text.Trim()!="") {
			   textBox20.AutoCompleteCustomSource.Add(textBox20.Text.Trim());
			   init_myrecettes(textBox20.Text.Trim());
			   treeView5.ExpandAll();
			} else	{
				if (LANGUE=="FR") {
					MessageBox.Show("Saisir un ou plusieurs mots clés de recherche","Message LORVINIA 2006");
				} else {
					MessageBox.Show("Input one or every search keywords","Message LORVINIA 2006");
				}
				textBox20.Focus();
			}
		  }
		}

		private void treeView5_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Mirrors treeView3_AfterSelect for personal recipes: it reads myrecette rows matched
			// through myrecposcategorie, from 1 to nbmyreccategorie, and fills the label65 group,
			// textBox17 and textBox18.
			if (e.Node.Level > 0) {
				label65.Text=e.Node.Level.ToString();
				label67.Text=e.Node.Index.ToString();
				label69.Text=e.Node.Parent.Index.ToString();
				j=0 ;
				trouve =0;
				while (( j< nbmyreccategorie) && (trouve==0)) {
					j++;
				    if ( myrecposcategorie[j] == e.Node.Parent.Index ) {
					    label65.Text=mylib.Get_chaineseparateur(myrecette[j,e.Node.Index+1],";",0);
					    if(LANGUE=="FR") {
					    	label67.Text="Pour "+mylib.Get_chaineseparateur(myrecette[j,e.Node.Index+1],";",5)+" "+mylib.Get_chaineseparateur(myrecette[j,e.Node.Index+1],";",4)+" ("+mylib.Get_chaineseparateur(myrecette[j,e.Node.Index+1],";",6)+" Calories)";
					    } else {
					    	label67.Text="For "+mylib.Get_chaineseparateur(myrecette[j,e.Node.Index+1],";",5)+" "+mylib.Get_chaineseparateur(myrecette[j,e.Node.Index+1],";",4)+" ("+mylib.Get_chaineseparateur(myrecette[j,e.Node.Index+1],";",6)+" Calories)";
					    }
					    label69.Text=mylib.Get_chaineseparateur(myrecette[j,e.Node.Index+1],";",1);
					    label68.Text=mylib.Get_chaineseparateur(myrecette[j,e.Node.Index+1],";",2);
					    label66.Text=mylib.Get_chaineseparateur(myrecette[j,e.Node.Index+1],";",3);
					    label61.Text=mylib.Get_chaineseparateur(myrecette[j,e.Node.Index+1],";",4);
					    textBox17.Text=mylib.Get_chaineseparateur(myrecette[j,e.Node.Index+1],";",5);
					    textBox18.Text=mylib.Get_chaineseparateur(myrecette[j,e.Node.Index+1],";",6);
					    trouve=1;
                    }
                }
			}  	
		}
	}
}
