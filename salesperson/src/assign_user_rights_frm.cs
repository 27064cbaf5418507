/*
 * Loads the rights catalogue and each login type's granted rights into one shared DataSet, lists
 * right names in four grids (accounts, forms, search tables, reports), and ticks the boxes held by
 * the login type chosen in the combo. The load handler must fill the tables "AllRights",
 * "LoginTypeRights" and "TableRights" before any grid or lookup method runs, because all of them
 * read that DataSet in memory. Changing the combo re-ticks the grids. Assign turns ticked rows
 * back into access codes and sends a delete of the login type's rights, followed by one insert per
 * ticked right, in a single transaction call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace salesperson
{
    public partial class assign_user_rights_frm : Form
    {
		/// <summary>
		/// Holds the three tables filled on load; every lookup below scans these rows instead of
		/// querying the database again.
		/// </summary>
		private DataSet dset = new DataSet();

		public assign_user_rights_frm()
        {
            InitializeComponent();
        }
		private void set_search_tables()    //sets the list of all search-tables
		{
			// t is the index of the row just added, which holds only if the grid has no rows
			// before this runs.
			int t = 0;
			foreach (DataRow drw in dset.Tables["TableRights"].Rows)
			{
				search_rights_grid.Rows.Add();
				search_rights_grid.Rows[t].Cells[0].Value = drw["user_friendly_tablename"].ToString();
				t++;
			}
		}
		/// <summary>
		/// Gathers the distinct trimmed right_detail values of one right_class from AllRights,
		/// keeping the query's right_detail order, then adds one grid row per name in the column
		/// named col_name.
		/// </summary>
		private void set_rights(String rightClass, String col_name, DataGridView right_grid)
		{
			ArrayList rightMembers = new ArrayList();
			bool alreadyExist = false   ;
			foreach(DataRow drw in dset.Tables["AllRights"].Rows)
			{
				alreadyExist = false;
				for (int i = 0;i<rightMembers.Count;i++)
				{
					if(rightMembers[i].ToString().Trim()==drw["right_detail"].ToString().Trim() && (drw["right_class"].ToString().Trim().ToLower()==rightClass))
					{
						alreadyExist = true;
						break;
					}
				}
				// A detail is kept only when its trimmed right_class equals rightClass exactly;
				// for example two rows ("form", "Sales") produce a single "Sales" row.
				if (!alreadyExist && drw["right_class"].ToString().Trim()==rightClass)
					rightMembers.Add(drw["right_detail"].ToString().Trim());
			}
			// Like set_search_tables, k matches the new row index only when the grid started
			// empty.
			int k = 0;
			foreach(Object  obj in rightMembers)
			{
				right_grid.Rows.Add();
                right_grid.Rows[k].Cells[col_name].Value = obj.ToString().Trim();
				k++;
			}
		}
		/// <summary>
		/// Returns the detail of the first row whose code column text equals access_code exactly,
		/// with no trimming, or "" when no row matches.
		/// </summary>
		private string get_column_detail(string access_code,string tableName,string detail_col,string code_col)	//returns the detail matching the given code from the given table
		{
			string detailData = "";
			foreach (DataRow drw in dset.Tables[tableName].Rows)
			{
				if (drw[code_col].ToString() == access_code)
				{
					detailData = drw[detail_col].ToString();
					break;
				}
			}
			return detailData;
		}
		/// <summary>
		/// Maps each LoginTypeRights row of the selected type to a grid by code_type ("f" form, "a"
		/// account, "r" report, "s" search) and ticks the grid row whose displayed text equals that
		/// right's name; rows with any other code_type are ignored.
		/// </summary>
		private void apply_rights(String selected_login_type)
		{
			// Clears every tick first so that switching login types does not leave the previous
			// type's rights shown.
			foreach(DataGridViewRow  drwrow in form_right_grid.Rows)
				drwrow.Cells[1].Value = 0;
			foreach(DataGridViewRow  drwrow in search_rights_grid.Rows)
				drwrow.Cells[1].Value = 0;
            foreach (DataGridViewRow drwrow in report_rights_grid.Rows)
                drwrow.Cells[1].Value = 0;
            foreach (DataGridViewRow drwrow in accounts_right_grid.Rows)
                drwrow.Cells[1].Value = 0;
            String accessCode = "";
			String detailData = "";

			String codeType = "";
			foreach(DataRow drw in dset.Tables["LoginTypeRights"].Rows)
			{
                if (drw["lg_type_name"].ToString().Trim() == selected_login_type.Trim())
			    {
				    if(drw["code_type"].ToString().Trim()=="f")
					{
						accessCode = drw["access_code"].ToString();
                        // Form, account and report codes resolve through AllRights by access_code,
                        // while search codes resolve through TableRights by table_id.
                        detailData = get_column_detail(accessCode,"AllRights", "right_detail", "access_code");
					    foreach(DataGridViewRow pt in form_right_grid.Rows)
						{
							// Matching is on the cell's displayed text, and only the first
							// matching row is ticked.
							if (pt.Cells[0].EditedFormattedValue.ToString() == detailData)
							{
								pt.Cells[1].Value = 1;
								break;
							}
						}
				    }
                    else if (drw["code_type"].ToString().Trim() == "a")
                    {
                        accessCode = drw["access_code"].ToString();
                        detailData = get_column_detail(accessCode, "AllRights", "right_detail", "access_code");
                        foreach (DataGridViewRow pt in accounts_right_grid.Rows)
                            {
                            if (pt.Cells[0].EditedFormattedValue.ToString() == detailData)
                                {
                                pt.Cells[1].Value = 1;
                                break;
                                 }
                            }
                    }
                    else if (drw["code_type"].ToString().Trim() == "r")   
					{
						accessCode = drw["access_code"].ToString();
						detailData = get_column_detail(accessCode,"AllRights", "right_detail", "access_code");
						foreach(DataGridViewRow  pt in report_rights_grid.Rows)
						{
							if (pt.Cells[0].EditedFormattedValue.ToString() == detailData)
							{
								pt.Cells[1].Value = 1;
								break;
							}
						}
					}
					else if (drw["code_type"].ToString().Trim() == "s")	//if it is a search table
					{
						accessCode = drw["access_code"].ToString();
						detailData = get_column_detail(accessCode, "TableRights", "user_friendly_tablename", "table_id");
						foreach(DataGridViewRow  pt in search_rights_grid.Rows)
						{
							if (pt.Cells[0].EditedFormattedValue.ToString() == detailData)
							{
								pt.Cells[1].Value = 1;
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Used for the search grid, whose codes live in TableRights rather than AllRights; each
		/// ticked row's name is looked up in tableName and its code collected in grid order.
		/// </summary>
		private ArrayList get_other_rights(string tableName, string columnName,string code_col,DataGridView right_grid)
		{
			ArrayList rights_list = new ArrayList();
			string right_detail = "";
			string code ="";
			string currentCheckState = "";
			foreach (DataGridViewRow drwrow in right_grid.Rows)
			{
				right_detail = drwrow.Cells[0].EditedFormattedValue.ToString().Trim();
				currentCheckState = drwrow.Cells[1].EditedFormattedValue.ToString().Trim();
				// A checkbox cell's EditedFormattedValue reads "True" or "False", and reading the
				// edited value also counts a tick the user has not yet committed.
				if (currentCheckState == "True")
				{
					code = get_right_code(right_detail, tableName, columnName,code_col);
					rights_list.Add(code);
				}
			}
			return rights_list;
		}
        /// <summary>
        /// Scans every row without stopping, so when several rows share a detail the last one's
        /// code wins; returns "" when nothing matches.
        /// </summary>
        private string get_right_code(string right_detail,string tableName,string columnName,string code_col)
		{
			string accessCode = "";
			foreach (DataRow drw in dset.Tables[tableName].Rows)
			{
				if (drw[columnName].ToString().Trim() == right_detail.Trim())
				{
					accessCode = drw[code_col].ToString();
				}
			}
			return accessCode;
		}
        /// <summary>
        /// Order matters: the three tables must be loaded before the grids are filled, and the
        /// grids must be filled before the combo is bound and apply_rights ticks them.
        /// </summary>
        private void assign_user_rights_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                String query = "select * from all_rights order by right_class,right_detail ";
                db.moveData(query, "AllRights", dset);      //load all the rights into a dataset

                query = "select * from login_rights";
                db.moveData(query, "LoginTypeRights", dset);    //load all rights assigned for the different login-types

                query = "select * from search_tables order by user_friendly_tablename";  
                db.moveData(query, "TableRights", dset);    //load all the rights for accessing one-lineEnquiry

                set_rights("form","form_name_col",form_right_grid);
                set_rights("report", "report_name_col", report_rights_grid);
                set_rights("account", "ledger_name_col", accounts_right_grid);
                set_search_tables();

                //----------------------load the existing login-types-------------------------------//
                query = "select lg_type_name from login_types where lg_type_name<>'supervisor'";
                // The query leaves out the supervisor type, so its rights cannot be edited here.
                login_types_cmb.DataSource = db.return_query_result(query);
                apply_rights(login_types_cmb.Text);
            }
            catch (Exception ex)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            //---cancel button-----//
            this.Close();
        }

		private void account_tab_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// After the add dialog closes, the combo is re-bound so that a newly added type shows up
		/// in it.
		/// </summary>
		private void new_login_type_btn_Click(object sender, EventArgs e)
		{
            try
            {
                //-----------show the forn for registering a new login-type-----------//
                add_login_type_frm display_frm = new add_login_type_frm();
                display_frm.ShowDialog();

                //---------and finally reset the login-types combo-----------//
                dbase db = new dbase();
                String query = "select lg_type_name from login_types where lg_type_name<>'supervisor'";
                login_types_cmb.DataSource = db.return_query_result(query);
            }
            catch (Exception ex)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

		/// <summary>
		/// Appends one parameterised insert per code to the same list that already holds the
		/// delete, so the delete runs before the inserts. OleDb binds parameters by position, so
		/// the AddWithValue order must match the placeholder order.
		/// </summary>
		private void prepare_insertion_query(List<OleDbCommand> mqries, ArrayList rights_list,string login_alc_type,string type)
		{
			OleDbCommand insertQuery;
			foreach (Object right in rights_list)
			{
				insertQuery = new OleDbCommand();
				insertQuery.CommandText = "insert into login_rights(lg_type_name,access_code,code_type)values(@typename,@accesscode,@codetype)";
				insertQuery.Parameters.AddWithValue("@typename", login_alc_type);
				insertQuery.Parameters.AddWithValue("@accesscode", right.ToString());  //this right contains the correct access code
				insertQuery.Parameters.AddWithValue("@codetype", type);
				mqries.Add(insertQuery);
			}
		}
		/// <summary>
		/// Treats every column after the first as a check column; each ticked cell produces a code
		/// looked up by its row's name within right_type, and the codes are returned in grid order.
		/// </summary>
		private ArrayList get_rights(string right_type,DataGridView right_grid)
		{
			ArrayList rights_list = new ArrayList();
			string right_detail = "";
			string accessType = "";
			string code = "";
			foreach (DataGridViewRow drwrow in right_grid.Rows)
			{
				right_detail = drwrow.Cells[0].EditedFormattedValue.ToString().Trim();
				foreach (DataGridViewCell cll in drwrow.Cells)
				{
					if (cll.ColumnIndex > 0)	//since the first column is always for the right_detail 
					{
						if (cll.EditedFormattedValue.ToString().Trim() == "True")
						{
							accessType = right_grid.Columns[cll.ColumnIndex].Name;
							code = get_right_code(right_detail, accessType, right_type);
							rights_list.Add(code);
						}
					}
				}
			}
			return rights_list;
		}
		/// <summary>
		/// Matches on both class and detail, because the same detail text can appear under
		/// different right classes; the last match wins and "" is returned when none matches.
		/// </summary>
		private string get_right_code(string right_detail, string access_type,string right_type)
		{
			string accessCode = "";
			foreach (DataRow drw in dset.Tables["AllRights"].Rows)
			{
				if(drw["right_class"].ToString().Trim()==right_type && drw["right_detail"].ToString().Trim()==right_detail.Trim())
				{
					accessCode = drw["access_code"].ToString();
				}
			}
			return accessCode;
		}
		/// <summary>
		/// The code_type letters written here (a, r, f, s) are the same ones apply_rights uses to
		/// send each stored right back to its grid.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)  
		{
            //-------it assigns user rights after first truncating the existing rights---------//
            try
            {
                OleDbCommand sQry = new OleDbCommand();
                List<OleDbCommand> lstQries = new List<OleDbCommand>();
                ArrayList accesses, r_accesses, a_accesses, s_accesses;

                String login_alc_type = login_types_cmb.Text.Trim();   //will now be the actual name of the login login_alc_type

                // Deleting first replaces the login type's rights rather than adding to them, so
                // rights that were unticked are removed.
                sQry.CommandText = "delete from login_rights where lg_type_name=@typename";
                sQry.Parameters.AddWithValue("@typename", login_types_cmb.Text);
                lstQries.Add(sQry);

                accesses = get_rights("account",accounts_right_grid);
                prepare_insertion_query(lstQries, accesses, login_alc_type, "a");

                r_accesses = get_rights("report",report_rights_grid);
                prepare_insertion_query(lstQries, r_accesses, login_alc_type, "r");

                a_accesses = get_rights("form", form_right_grid);
                prepare_insertion_query(lstQries, a_accesses, login_alc_type, "f");

                s_accesses = get_other_rights("TableRights", "user_friendly_tablename","table_id",search_rights_grid);
                prepare_insertion_query(lstQries, s_accesses, login_alc_type, "s");     


                //---------------------------------------------------//
                dbase db = new dbase();
                // All commands go to the database as one array in one call; the message shown
                // depends on the boolean it returns, where true reports success.
                bool apply_unsuccess = db.general_trans_commands(lstQries.ToArray());
                if(apply_unsuccess)
					dbase.msg("Rights successfully assigned to Login Type.", "Success", 1);
				else
					dbase.msg("Unexpected problems occured, report to System Administrator.", "", 0);
            }
            catch (Exception ex)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

		/// <summary>
		/// Re-ticks the grids from the stored rights each time the selected login type changes,
		/// which discards any unsaved ticks.
		/// </summary>
		private void login_types_cmb_SelectedIndexChanged(object sender, EventArgs e)
		{
            apply_rights(login_types_cmb.Text);
		}
	}
}
