/*
 * Links a barcode to a stock item. On load, the distinct item names and codes are read into a
 * DataSet, and the Apply To combo box is bound to them. Selecting an item, leaving the box and
 * pressing Apply all resolve the item code by matching names against that in-memory table. Apply
 * then runs two count queries on the barcodes table and inserts the new row only when both counts
 * are zero. All three queries share one dbase connection, and every error is shown through
 * dbase.msg.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
	public class add_barcode_frm : Form
	{
		/// <summary>
		/// Filled once by the Load handler and read afterwards by both lookup methods, so it lives
		/// as long as the form.
		/// </summary>
		private DataSet dset = new DataSet();

		private IContainer components = null;

		private Label label1;

		private TextBox barcode_tbx;

		private Label label2;

		private ComboBox applied_item_comb;

		private Label label3;

		private TextBox item_code_tbx;

		private Button apply_btn;

		private Button cancel_btn;

		public add_barcode_frm()
		{
			InitializeComponent();
		}

		private void cancel_btn_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The "Items" table filled here is the only data that get_item_code and itemExist read, so
		/// items added after the form opens are not seen until it is reopened.
		/// </summary>
		private void add_barcode_frm_Load(object sender, EventArgs e)
		{
			try
			{
				string cmdstr = "select distinct item_name,item_code from stock_track order by item_name";
				dbase dbse = new dbase();
				// The "Items" name given here is the key the lookup methods later use to read the
				// table back from dset.
				dbse.moveData(cmdstr, "Items", dset);
				// The query already orders by name; a bound combo cannot be sorted.
				applied_item_comb.Sorted = false;
				applied_item_comb.DataSource = dset.Tables["Items"].DefaultView;
				applied_item_comb.DisplayMember = "item_name";
				// The value member is the name, so the item code is found by matching the name,
				// not through SelectedValue.
				applied_item_comb.ValueMember = "item_name";
			}
			catch (Exception ex)
			{
				dbase.msg(ex.Message, "", 0);
			}
		}

		/// <summary>
		/// Matching ignores case and surrounding spaces, and the first matching row wins. Returns
		/// "" when no row matches or the table cannot be read.
		/// </summary>
		private string get_item_code(string itemName)
		{
			string result = "";
			try
			{
				foreach (DataRow dr in dset.Tables["Items"].Rows)
				{
					// Both sides are trimmed and lowered before comparing, so a stored " Sugar"
					// and a typed "sugar " both become "sugar" and match.
					if (dr["item_name"].ToString().Trim().ToLower() == itemName.Trim().ToLower())
					{
						result = dr["item_code"].ToString();
						break;
					}
				}
				return result;
			}
			catch (Exception ex)
			{
				dbase.msg(ex.Message, "", 0);
				return result;
			}
		}

		/// <summary>
		/// Uses the same name matching as get_item_code; returns false on no match or on error.
		/// </summary>
		private bool itemExist(string itemName)
		{
			bool result = false;
			try
			{
				foreach (DataRow dr in dset.Tables["Items"].Rows)
				{
					if (dr["item_name"].ToString().Trim().ToLower() == itemName.Trim().ToLower())
					{
						result = true;
						break;
					}
				}
				return result;
			}
			catch (Exception ex)
			{
				dbase.msg(ex.Message, "", 0);
				return result;
			}
		}

		private void apply_btn_Click(object sender, EventArgs e)
		{
			try
			{
				string bcode = barcode_tbx.Text.Trim();
				string itemCode = get_item_code(applied_item_comb.Text).Trim();
				// Filled before the checks below, so the box is updated even when the save stops,
				// and it shows empty when the name matches no item.
				item_code_tbx.Text = itemCode;
				// Only the barcode and item text are required; the item code is looked up from
				// the item text.
				if (barcode_tbx.Text.Trim() == "" || applied_item_comb.Text.Trim() == "")
				{
					dbase.msg("Provide values for 'BarCode' and 'Apply To' fields to continue.", "Incomplete Form", 2);
				}
				else
				{
					dbase dbse = new dbase();
					string cmdstr = "select count(*) from barcodes where bcode=@bcode";
					OleDbCommand cmd = new OleDbCommand();
					cmd.CommandText = cmdstr;
					cmd.Parameters.AddWithValue("@bcode", bcode);
					cmd.Connection = dbse.conn;
					// Opened only when closed, so an already open connection is reused.
					if (dbse.conn.State.ToString().ToLower().Trim() == "closed")
					{
						dbse.conn.Open();
					}
					// The count comes back as an object and is parsed through its string form; a
					// failed parse is caught by the outer handler.
					object ea = cmd.ExecuteScalar();
					// Any existing row with this barcode blocks the save, whatever item it points
					// to.
					if (int.Parse(ea.ToString()) > 0)
					{
						dbase.msg("BarCode entered already exist; change BarCode to continue.", "Existing Barcode", 2);
					}
					else
					{
						// Both this query and the insert below use the same trimmed barcode and
						// looked-up item code as the first check.
						cmdstr = "select count(*) from barcodes where bcode=@bcode and item_code=@itemCode";
						cmd = new OleDbCommand();
						cmd.CommandText = cmdstr;
						// OleDb binds parameters by position, not by name, so these must be added
						// in the order they appear in the SQL.
						cmd.Parameters.AddWithValue("@bcode", bcode);
						cmd.Parameters.AddWithValue("@itemCode", itemCode);
						cmd.Connection = dbse.conn;
						if (dbse.conn.State.ToString().ToLower().Trim() == "closed")
						{
							dbse.conn.Open();
						}
						ea = cmd.ExecuteScalar();
						if (int.Parse(ea.ToString()) > 0)
						{
							dbase.msg("BarCode and Item Code combination entered already exist; change values to continue.", "Existing Barcode And Item Code", 2);
						}
						else
						{
							cmdstr = "insert into barcodes(bcode,item_code)values(@bcode,@itemCode)";
							cmd = new OleDbCommand();
							cmd.CommandText = cmdstr;
							cmd.Parameters.AddWithValue("@bcode", bcode);
							cmd.Parameters.AddWithValue("@itemCode", itemCode);
							cmd.Connection = dbse.conn;
							if (dbse.conn.State.ToString().ToLower().Trim() == "closed")
							{
								dbse.conn.Open();
							}
							// The insert affects one row when it succeeds, so zero rows is
							// reported as a failure rather than thrown.
							if (cmd.ExecuteNonQuery() > 0)
							{
								dbase.msg("Barcode successfully saved.", "Barcode Saved", 1);
								// Only the barcode is cleared, so the same item stays selected for
								// the next barcode.
								barcode_tbx.Text = "";
							}
							else
							{
								dbase.msg("System could not save Barcode; unexpected error occured.", "", 0);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception from the queries, the parsing or the connection ends up here, and
				// no later step of the save runs.
				dbase.msg(ex.Message, "", 0);
			}
		}

		private void applied_item_comb_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				string itemCode = get_item_code(applied_item_comb.Text);
				item_code_tbx.Text = itemCode;
			}
			catch (Exception ex)
			{
				dbase.msg(ex.Message, "", 0);
			}
		}

		private void applied_item_comb_Leave(object sender, EventArgs e)
		{
			try
			{
				// Autocomplete only suggests, so typed text may match no item; focus goes back to
				// the box until it does.
				if (!itemExist(applied_item_comb.Text))
				{
					dbase.msg("Enter existing item name to continue.", "", 2);
					// Leave fires again the next time the user tabs away, so the check repeats
					// until the text matches an item.
					applied_item_comb.Focus();
				}
			}
			catch (Exception ex)
			{
				dbase.msg(ex.Message, "", 0);
			}
		}

		private void applied_item_comb_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			dbase.fixDuplicateDropDown(sender);
		}

		protected override void Dispose(bool disposing)
		{
			// The container is only created for components that need it, so it may be null here.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and positions the controls and wires every handler in the class, including Load.
		/// The item code box is read-only, so it only ever shows the looked-up code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(add_barcode_frm));
			this.label1 = new System.Windows.Forms.Label();
			this.barcode_tbx = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.applied_item_comb = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.item_code_tbx = new System.Windows.Forms.TextBox();
			this.apply_btn = new System.Windows.Forms.Button();
			this.cancel_btn = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(49, 45);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "BarCode : ";
			this.barcode_tbx.Location = new System.Drawing.Point(116, 42);
			this.barcode_tbx.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.barcode_tbx.Name = "barcode_tbx";
			this.barcode_tbx.Size = new System.Drawing.Size(123, 20);
			this.barcode_tbx.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(256, 45);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Apply To : ";
			this.applied_item_comb.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.applied_item_comb.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.applied_item_comb.FormattingEnabled = true;
			this.applied_item_comb.Location = new System.Drawing.Point(317, 39);
			this.applied_item_comb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.applied_item_comb.Name = "applied_item_comb";
			this.applied_item_comb.Size = new System.Drawing.Size(240, 21);
			this.applied_item_comb.Sorted = true;
			this.applied_item_comb.TabIndex = 2;
			this.applied_item_comb.SelectedIndexChanged += new System.EventHandler(applied_item_comb_SelectedIndexChanged);
			this.applied_item_comb.Leave += new System.EventHandler(applied_item_comb_Leave);
			this.applied_item_comb.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(applied_item_comb_PreviewKeyDown);
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(49, 86);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Item Code : ";
			this.item_code_tbx.Location = new System.Drawing.Point(116, 84);
			this.item_code_tbx.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.item_code_tbx.Name = "item_code_tbx";
			this.item_code_tbx.ReadOnly = true;
			this.item_code_tbx.Size = new System.Drawing.Size(123, 20);
			this.item_code_tbx.TabIndex = 3;
			this.apply_btn.Location = new System.Drawing.Point(204, 132);
			this.apply_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.apply_btn.Name = "apply_btn";
			this.apply_btn.Size = new System.Drawing.Size(98, 30);
			this.apply_btn.TabIndex = 4;
			this.apply_btn.Text = "Apply Now";
			this.apply_btn.UseVisualStyleBackColor = true;
			this.apply_btn.Click += new System.EventHandler(apply_btn_Click);
			this.cancel_btn.Location = new System.Drawing.Point(329, 132);
			this.cancel_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cancel_btn.Name = "cancel_btn";
			this.cancel_btn.Size = new System.Drawing.Size(98, 30);
			this.cancel_btn.TabIndex = 5;
			this.cancel_btn.Text = "Cancel";
			this.cancel_btn.UseVisualStyleBackColor = true;
			this.cancel_btn.Click += new System.EventHandler(cancel_btn_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(600, 187);
			base.Controls.Add(this.cancel_btn);
			base.Controls.Add(this.apply_btn);
			base.Controls.Add(this.item_code_tbx);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.applied_item_comb);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.barcode_tbx);
			base.Controls.Add(this.label1);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			base.MaximizeBox = false;
			base.Name = "add_barcode_frm";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add New Barcode Form";
			base.Load += new System.EventHandler(add_barcode_frm_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
