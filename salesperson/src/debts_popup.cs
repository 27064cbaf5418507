/*
 * Fills three read-only grids when the form loads. One holds customer debts with a positive
 * balance, grouped and coloured by how far past due they are. The other two hold uncleared
 * post-dated cheques and uncleared supplier invoices that are due today or earlier. All five
 * queries go through one dbase instance. Rows either go straight into a grid through show_table2
 * or come back from return_query_result2 as strings that are split into cells by hand. Every date
 * filter is built from today's date formatted as yyyy/MM/dd, so what appears depends on the
 * machine clock at load time.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using allutilities;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;

namespace salesperson
{
	/// <summary>
	/// Popup filled on load with customer debts by overdue band, uncleared post-dated cheques due
	/// by today, and uncleared supplier invoices due by today.
	/// </summary>
	public class debts_popup : Form
	{
		/// <summary>
		/// Starts with no columns; its five columns are added in code during load rather than here
		/// in the designer.
		/// </summary>
		private DataGridView debts_grid;

		private DataGridView post_date_grid;

		private Label label10;

		private Label label11;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private DataGridView creditors_invoice_grid;

		private IContainer components = null;

		public debts_popup()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fills the cheque grid and the creditor grid first, then appends the red, blue and green
		/// debt bands to debts_grid in that sequence.
		/// </summary>
		private void debts_popup_Load(object sender, EventArgs e)
		{
			// The cursor is reset after the catch, so a failed query still leaves the form usable
			// with whatever grids were already filled.
			base.Cursor = Cursors.WaitCursor;
			try
			{
				dbase dbase = new dbase();
				// The date literal is wrapped in # and compared with <=, so a cheque due yesterday
				// or today is listed and one due tomorrow is not.
				string sql = "select customer_name,bank_name,invoice_no,cheque_no,due_date,amount from post_dated_cheques where due_date<=#" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "# and cleared=0 order by due_date";
				// The six headers are listed in the same order as the six selected columns.
				dbase.show_table2(new string[6]
				{
					"Customer Name",
					"Bank Name",
					"Invoice #",
					"Cheque #",
					"Due Date",
					"Amount (GH)"
				}, sql, post_date_grid);
				// Unlike the cheque query, this has no order by clause, so invoices appear in
				// whatever order the database returns them.
				sql = "select creditor_name,invoice_no,remark,date_received,due_date,amount,balance from creditors_invoice where due_date<=#" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "# and cleared=0";
				dbase.show_table2(new string[7]
				{
					"Creditor Name",
					"Invoice #",
					"Remark",
					"Received On",
					"Due Date",
					"Amount",
					"Balance (GH)"
				}, sql, creditors_invoice_grid);
				// Red band: 91 or more days past due_date. Rows are appended red, then blue, then
				// green, so the grid groups them by band in that order.
				sql = "select customer_name,due_date,invoice_no,initial_credit,debt_balance from credit_info where DateDiff('d',due_date,'" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "')>=91 and debt_balance>0";
				// DateDiff('d', due_date, today) counts days from the due date to today. A debt
				// due 100 days ago yields 100 and passes the >=91 test, while one due in the
				// future yields a negative number.
				ArrayList arrayList = dbase.return_query_result2(sql);
				// Columns are built by hand so rows can be added one at a time and coloured by
				// band.
				DataGridViewColumn dataGridViewColumn = new DataGridViewColumn();
				dataGridViewColumn.HeaderText = "Customer Name";
				dataGridViewColumn.CellTemplate = new DataGridViewTextBoxCell();
				debts_grid.Columns.Add(dataGridViewColumn);
				dataGridViewColumn = new DataGridViewColumn();
				dataGridViewColumn.HeaderText = "Due Date";
				dataGridViewColumn.CellTemplate = new DataGridViewTextBoxCell();
				debts_grid.Columns.Add(dataGridViewColumn);
				dataGridViewColumn = new DataGridViewColumn();
				dataGridViewColumn.HeaderText = "Invoice #";
				dataGridViewColumn.CellTemplate = new DataGridViewTextBoxCell();
				debts_grid.Columns.Add(dataGridViewColumn);
				dataGridViewColumn = new DataGridViewColumn();
				dataGridViewColumn.HeaderText = "Initial Credit";
				dataGridViewColumn.CellTemplate = new DataGridViewTextBoxCell();
				debts_grid.Columns.Add(dataGridViewColumn);
				dataGridViewColumn = new DataGridViewColumn();
				dataGridViewColumn.HeaderText = "Debt Balance";
				dataGridViewColumn.CellTemplate = new DataGridViewTextBoxCell();
				debts_grid.Columns.Add(dataGridViewColumn);
				// An empty result can come back as a single blank entry, which is skipped.
				if (arrayList.Count > 0 && arrayList[0].ToString().Trim() != "")
				{
					foreach (object item in arrayList)
					{
						// Fields arrive joined by '$' in select-list order, so cells 0 to 4 line
						// up with the column headers above.
						string[] array = item.ToString().Split('$');
						debts_grid.Rows.Add();
						// Count - 2 assumes one trailing row below the row just added.
						int num = debts_grid.Rows.Count - 2;
						debts_grid.Rows[num].Cells[0].Value = array[0];
						debts_grid.Rows[num].Cells[1].Value = array[1];
						debts_grid.Rows[num].Cells[2].Value = array[2];
						debts_grid.Rows[num].Cells[3].Value = array[3];
						debts_grid.Rows[num].Cells[4].Value = array[4];
						// Each band sets white text on its own row colour so the values stay
						// readable.
						debts_grid.Rows[num].DefaultCellStyle.BackColor = Color.Red;
						debts_grid.Rows[num].DefaultCellStyle.ForeColor = Color.White;
					}
				}
				// Blue band: 31 to 90 days past due. A debt 45 or 75 days overdue lands here, up to
				// where the red band begins.
				sql = "select customer_name,due_date,invoice_no,initial_credit,debt_balance from credit_info where DateDiff('d',due_date,'" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "')>=31 and DateDiff('d',due_date,'" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "')<=90 and debt_balance>0";
				// The columns built above serve all three bands, so each band's query must select
				// the same five fields in the same order.
				arrayList = dbase.return_query_result2(sql);
				if (arrayList.Count > 0 && arrayList[0].ToString().Trim() != "")
				{
					foreach (object item2 in arrayList)
					{
						string[] array2 = item2.ToString().Split('$');
						debts_grid.Rows.Add();
						int num2 = debts_grid.Rows.Count - 2;
						debts_grid.Rows[num2].Cells[0].Value = array2[0];
						debts_grid.Rows[num2].Cells[1].Value = array2[1];
						debts_grid.Rows[num2].Cells[2].Value = array2[2];
						debts_grid.Rows[num2].Cells[3].Value = array2[3];
						debts_grid.Rows[num2].Cells[4].Value = array2[4];
						debts_grid.Rows[num2].DefaultCellStyle.BackColor = Color.Blue;
						debts_grid.Rows[num2].DefaultCellStyle.ForeColor = Color.White;
					}
				}
				// Green band: due strictly after today. A debt due today, or 1 to 30 days overdue,
				// appears in no band.
				sql = "select customer_name,due_date,invoice_no,initial_credit,debt_balance from credit_info  where due_date>#" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "# and debt_balance>0 order by customer_name";
				arrayList = dbase.return_query_result2(sql);
				if (arrayList.Count > 0 && arrayList[0].ToString().Trim() != "")
				{
					foreach (object item3 in arrayList)
					{
						string[] array3 = item3.ToString().Split('$');
						debts_grid.Rows.Add();
						int num3 = debts_grid.Rows.Count - 2;
						debts_grid.Rows[num3].Cells[0].Value = array3[0];
						debts_grid.Rows[num3].Cells[1].Value = array3[1];
						debts_grid.Rows[num3].Cells[2].Value = array3[2];
						debts_grid.Rows[num3].Cells[3].Value = array3[3];
						debts_grid.Rows[num3].Cells[4].Value = array3[4];
						debts_grid.Rows[num3].DefaultCellStyle.BackColor = Color.Green;
						debts_grid.Rows[num3].DefaultCellStyle.ForeColor = Color.White;
					}
				}
			}
			catch (Exception ex)
			{
				// Shows the exception's stack trace and message through dbase.msg; queries after
				// the one that failed are not run.
				dbase.msg(ex.StackTrace, ex.Message, 0);
			}
			base.Cursor = Cursors.Arrow;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Load is subscribed near the end, so the grids are filled when the form is first shown,
		/// not when it is constructed. The green legend uses FromArgb(0, 192, 0), while green rows
		/// use Color.Green.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(debts_popup));
			debts_grid = new System.Windows.Forms.DataGridView();
			post_date_grid = new System.Windows.Forms.DataGridView();
			label10 = new System.Windows.Forms.Label();
			label11 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			creditors_invoice_grid = new System.Windows.Forms.DataGridView();
			((ISupportInitialize)debts_grid).BeginInit();
			((ISupportInitialize)post_date_grid).BeginInit();
			((ISupportInitialize)creditors_invoice_grid).BeginInit();
			SuspendLayout();
			debts_grid.BackgroundColor = Color.White;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = Color.White;
			dataGridViewCellStyle.SelectionForeColor = Color.Black;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			debts_grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			debts_grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			debts_grid.Location = new Point(12, 38);
			debts_grid.Name = "debts_grid";
			debts_grid.ReadOnly = true;
			debts_grid.Size = new Size(696, 232);
			debts_grid.TabIndex = 0;
			post_date_grid.BackgroundColor = Color.White;
			post_date_grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			post_date_grid.Location = new Point(12, 310);
			post_date_grid.Name = "post_date_grid";
			post_date_grid.ReadOnly = true;
			post_date_grid.Size = new Size(696, 151);
			post_date_grid.TabIndex = 1;
			label10.AutoSize = true;
			label10.BackColor = Color.White;
			label10.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
			label10.ForeColor = Color.Blue;
			label10.Location = new Point(12, 8);
			label10.Name = "label10";
			label10.Size = new Size(144, 25);
			label10.TabIndex = 27;
			label10.Text = "Overdue Debts";
			label11.AutoSize = true;
			label11.BackColor = Color.Red;
			label11.ForeColor = Color.White;
			label11.Location = new Point(199, 20);
			label11.Name = "label11";
			label11.Size = new Size(214, 13);
			label11.TabIndex = 28;
			label11.Text = "Red => Debts overdue for 3 months or more";
			label1.AutoSize = true;
			label1.BackColor = Color.Blue;
			label1.ForeColor = Color.White;
			label1.Location = new Point(425, 20);
			label1.Name = "label1";
			label1.Size = new Size(236, 13);
			label1.TabIndex = 29;
			label1.Text = "Blue => Debts overdue between 1 and 2 months";
			label2.AutoSize = true;
			label2.BackColor = Color.FromArgb(0, 192, 0);
			label2.ForeColor = Color.White;
			label2.Location = new Point(345, 1);
			label2.Name = "label2";
			label2.Size = new Size(138, 13);
			label2.TabIndex = 30;
			label2.Text = "Green => Debts not due yet";
			label3.AutoSize = true;
			label3.BackColor = Color.White;
			label3.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
			label3.ForeColor = Color.Blue;
			label3.Location = new Point(13, 282);
			label3.Name = "label3";
			label3.Size = new Size(233, 25);
			label3.TabIndex = 31;
			label3.Text = "Due Post-dated Cheques";
			label4.AutoSize = true;
			label4.BackColor = Color.White;
			label4.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
			label4.ForeColor = Color.Blue;
			label4.Location = new Point(12, 473);
			label4.Name = "label4";
			label4.Size = new Size(214, 25);
			label4.TabIndex = 33;
			label4.Text = "Due Creditors Invoices ";
			creditors_invoice_grid.BackgroundColor = Color.White;
			creditors_invoice_grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			creditors_invoice_grid.Location = new Point(12, 501);
			creditors_invoice_grid.Name = "creditors_invoice_grid";
			creditors_invoice_grid.ReadOnly = true;
			creditors_invoice_grid.Size = new Size(696, 132);
			creditors_invoice_grid.TabIndex = 32;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(720, 639);
			Controls.Add(label4);
			Controls.Add(creditors_invoice_grid);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(label11);
			Controls.Add(label10);
			Controls.Add(post_date_grid);
			Controls.Add(debts_grid);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "debts_popup";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Debts and Due Post-dated Cheques Form";
			base.Load += new EventHandler(debts_popup_Load);
			((ISupportInitialize)debts_grid).EndInit();
			((ISupportInitialize)post_date_grid).EndInit();
			((ISupportInitialize)creditors_invoice_grid).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
