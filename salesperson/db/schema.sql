-- The program's database (stand-in for the Access file salesperson.mdb, run by SQLite through
-- stubs/oledb): every table and column the program's SQL uses, then the rows a fresh database
-- needs. Types follow how the code reads them: amounts and quantities DOUBLE, dates DATETIME
-- (stored as 'yyyy-MM-dd HH:mm:ss', read back as DateTime), counters and ids INTEGER, text
-- TEXT COLLATE NOCASE (Access compares text without regard to case).
-- The build makes salesperson.mdb beside the exe from this script when none is there.

-- ---- people, rights, settings ----------------------------------------------------------------

CREATE TABLE login_types (
  lg_type_name TEXT COLLATE NOCASE
);

-- System users ("salespersons"); sp_password holds allutilities.encryption.encrypt(password).
CREATE TABLE sales_logger (
  sp_fullname TEXT COLLATE NOCASE PRIMARY KEY,
  sp_password TEXT COLLATE NOCASE,
  lg_type_name TEXT COLLATE NOCASE,
  state TEXT COLLATE NOCASE
);

-- code_type: f form, r report, a account, s search.
CREATE TABLE login_rights (
  lg_type_name TEXT COLLATE NOCASE,
  access_code INTEGER,
  code_type TEXT COLLATE NOCASE
);

CREATE TABLE all_rights (
  access_code INTEGER,
  right_class TEXT COLLATE NOCASE,
  right_detail TEXT COLLATE NOCASE,
  access_btn_name TEXT COLLATE NOCASE,
  menu_item_name TEXT COLLATE NOCASE,
  access_rpt_radio_name TEXT COLLATE NOCASE,
  posting_class TEXT COLLATE NOCASE
);

CREATE TABLE search_tables (
  table_id INTEGER,
  user_friendly_tablename TEXT COLLATE NOCASE
);

-- Counters and settings: code_id names the row, last_id holds the number (-101 marks the
-- currency row, -202 the company initials); last_code -303 marks the first accounting year
-- (class_name 'name-start-end').
CREATE TABLE codes (
  code_id TEXT COLLATE NOCASE,
  last_id INTEGER,
  class_name TEXT COLLATE NOCASE,
  last_code INTEGER
);

CREATE TABLE sales_id (
  last_id INTEGER
);

CREATE TABLE receipt_id_info (
  last_id INTEGER
);

CREATE TABLE last_purchase_id (
  last_id INTEGER
);

CREATE TABLE company_info (
  company_name TEXT COLLATE NOCASE,
  telephones TEXT COLLATE NOCASE,
  fax TEXT COLLATE NOCASE,
  email TEXT COLLATE NOCASE,
  address TEXT COLLATE NOCASE,
  location TEXT COLLATE NOCASE
);

CREATE TABLE plicense (
  pkey TEXT COLLATE NOCASE
);

CREATE TABLE debt_ceil (
  current_ceil DOUBLE
);

CREATE TABLE vat_rates (
  rate_name TEXT COLLATE NOCASE,
  rate DOUBLE
);

CREATE TABLE projects (
  project_name TEXT COLLATE NOCASE,
  project_state TEXT COLLATE NOCASE
);

CREATE TABLE sales_agents (
  agent_name TEXT COLLATE NOCASE,
  state TEXT COLLATE NOCASE
);

CREATE TABLE agent_customers (
  agent_name TEXT COLLATE NOCASE,
  customer_name TEXT COLLATE NOCASE
);

CREATE TABLE properties (
  property_name TEXT COLLATE NOCASE,
  location TEXT COLLATE NOCASE
);

CREATE TABLE rooms (
  property_name TEXT COLLATE NOCASE,
  room_no TEXT COLLATE NOCASE,
  room_type TEXT COLLATE NOCASE,
  rate DOUBLE,
  state TEXT COLLATE NOCASE
);

-- ---- customers and creditors ------------------------------------------------------------------

CREATE TABLE customers (
  customer_name TEXT COLLATE NOCASE,
  account_balance DOUBLE DEFAULT 0,
  telephone_no TEXT COLLATE NOCASE,
  mobile_no TEXT COLLATE NOCASE,
  current_address TEXT COLLATE NOCASE,
  state TEXT COLLATE NOCASE
);

CREATE TABLE customers_book (
  customer_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  CR_or_DR TEXT COLLATE NOCASE,
  amount DOUBLE,
  description TEXT COLLATE NOCASE,
  account_involved TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE,
  invoice_no TEXT COLLATE NOCASE,
  agent_name TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

CREATE TABLE credit_info (
  customer_name TEXT COLLATE NOCASE,
  invoice_no TEXT COLLATE NOCASE,
  initial_credit DOUBLE,
  due_date DATETIME,
  debt_balance DOUBLE
);

CREATE TABLE post_dated_cheques (
  cheque_no TEXT COLLATE NOCASE,
  bank_name TEXT COLLATE NOCASE,
  customer_name TEXT COLLATE NOCASE,
  amount DOUBLE,
  due_date DATETIME,
  issue_date DATETIME,
  invoice_no TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE,
  cleared INTEGER DEFAULT 0
);

CREATE TABLE bounced_cheques (
  trans_date DATETIME,
  invoice_no TEXT COLLATE NOCASE,
  customer_name TEXT COLLATE NOCASE,
  amount DOUBLE,
  cheque_no TEXT COLLATE NOCASE,
  bank_name TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE
);

CREATE TABLE branches (
  branch_name TEXT COLLATE NOCASE
);

CREATE TABLE creditors (
  creditor_name TEXT COLLATE NOCASE,
  creditor_type TEXT COLLATE NOCASE,
  account_balance DOUBLE DEFAULT 0,
  telephone_no TEXT COLLATE NOCASE,
  mobile_no TEXT COLLATE NOCASE,
  current_address TEXT COLLATE NOCASE
);

CREATE TABLE creditors_book (
  creditor_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  CR_or_DR TEXT COLLATE NOCASE,
  amount DOUBLE,
  description TEXT COLLATE NOCASE,
  account_involved TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE,
  invoice_no TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

CREATE TABLE creditors_invoice (
  invoice_no TEXT COLLATE NOCASE,
  amount DOUBLE,
  date_received DATETIME,
  due_date DATETIME,
  creditor_name TEXT COLLATE NOCASE,
  remark TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE,
  balance DOUBLE,
  cleared INTEGER DEFAULT 0
);

-- ---- stock and items --------------------------------------------------------------------------

CREATE TABLE stock_track (
  item_code TEXT COLLATE NOCASE,
  item_name TEXT COLLATE NOCASE,
  quantity DOUBLE DEFAULT 0,
  sales_qty DOUBLE DEFAULT 1,
  retail_price DOUBLE DEFAULT 0,
  whls_price DOUBLE DEFAULT 0,
  whls_price_credit DOUBLE DEFAULT 0,
  unit_cost DOUBLE DEFAULT 0,
  sales_qty_whls DOUBLE,
  sales_qty_name_rtl TEXT COLLATE NOCASE,
  sales_qty_name_whls TEXT COLLATE NOCASE,
  unit_name TEXT COLLATE NOCASE,
  category TEXT COLLATE NOCASE,
  item_state TEXT COLLATE NOCASE
);

CREATE TABLE item_categories (
  category TEXT COLLATE NOCASE
);

CREATE TABLE item_units (
  unit_name TEXT COLLATE NOCASE
);

CREATE TABLE item_unit_cost (
  item_name TEXT COLLATE NOCASE,
  unit_cost DOUBLE
);

CREATE TABLE items_suppliers (
  item_name TEXT COLLATE NOCASE,
  supplier_name TEXT COLLATE NOCASE
);

CREATE TABLE barcodes (
  bcode TEXT COLLATE NOCASE,
  item_code TEXT COLLATE NOCASE
);

CREATE TABLE group_members (
  group_name TEXT COLLATE NOCASE,
  group_member TEXT COLLATE NOCASE,
  member_qty DOUBLE
);

-- One row per item of a purchase batch (group_id is the batch label of purchase.get_batchNo,
-- "B00001", read back as text).
CREATE TABLE stock_group_id (
  item_name TEXT COLLATE NOCASE,
  group_id TEXT COLLATE NOCASE,
  expire_date DATETIME,
  inflow_date DATETIME,
  supplier_name TEXT COLLATE NOCASE,
  invoice_no TEXT COLLATE NOCASE
);

CREATE TABLE stock_inflow (
  item_name TEXT COLLATE NOCASE,
  quantity DOUBLE,
  inflow_date DATETIME,
  supplier_name TEXT COLLATE NOCASE,
  invoice_no TEXT COLLATE NOCASE
);

CREATE TABLE faulty_items (
  item_name TEXT COLLATE NOCASE,
  quantity DOUBLE,
  trans_date DATETIME,
  remark TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE
);

CREATE TABLE branch_stock (
  branch_name TEXT COLLATE NOCASE,
  item_name TEXT COLLATE NOCASE,
  quantity DOUBLE DEFAULT 0
);

CREATE TABLE branch_transfer (
  transfer_id TEXT COLLATE NOCASE,
  branch_name TEXT COLLATE NOCASE,
  item_name TEXT COLLATE NOCASE,
  quantity DOUBLE,
  unit_cost DOUBLE,
  trans_date DATETIME,
  recorded_by TEXT COLLATE NOCASE
);

-- ---- purchases --------------------------------------------------------------------------------

CREATE TABLE purchases (
  purchase_id INTEGER,
  purchase_date DATETIME,
  supplier_name TEXT COLLATE NOCASE,
  payment_type TEXT COLLATE NOCASE,
  amount_paid DOUBLE,
  reference_no TEXT COLLATE NOCASE,
  total_cost DOUBLE,
  recorded_by TEXT COLLATE NOCASE,
  bank_name TEXT COLLATE NOCASE,
  discount DOUBLE,
  VAT DOUBLE,
  grand_cost DOUBLE,
  invoice_no TEXT COLLATE NOCASE,
  cr_or_dr TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

-- edited_purchase_details takes rows of this table with "select *": keep the two alike.
CREATE TABLE purchase_details (
  purchase_id INTEGER,
  item_name TEXT COLLATE NOCASE,
  quantity DOUBLE,
  unit_cost DOUBLE,
  cost DOUBLE,
  disc_type TEXT COLLATE NOCASE,
  disc_value DOUBLE,
  net_cost DOUBLE,
  invoice_no TEXT COLLATE NOCASE,
  expire_date DATETIME
);

CREATE TABLE edited_purchases (
  purchase_id INTEGER,
  purchase_date DATETIME,
  supplier_name TEXT COLLATE NOCASE,
  payment_type TEXT COLLATE NOCASE,
  amount_paid DOUBLE,
  reference_no TEXT COLLATE NOCASE,
  total_cost DOUBLE,
  recorded_by TEXT COLLATE NOCASE,
  bank_name TEXT COLLATE NOCASE,
  discount DOUBLE,
  VAT DOUBLE,
  grand_cost DOUBLE,
  invoice_no TEXT COLLATE NOCASE,
  cr_or_dr TEXT COLLATE NOCASE,
  edited_by TEXT COLLATE NOCASE
);

CREATE TABLE edited_purchase_details (
  purchase_id INTEGER,
  item_name TEXT COLLATE NOCASE,
  quantity DOUBLE,
  unit_cost DOUBLE,
  cost DOUBLE,
  disc_type TEXT COLLATE NOCASE,
  disc_value DOUBLE,
  net_cost DOUBLE,
  invoice_no TEXT COLLATE NOCASE,
  expire_date DATETIME
);

CREATE TABLE purchase_returns (
  supplier_name TEXT COLLATE NOCASE,
  return_date DATETIME,
  cr_or_dr TEXT COLLATE NOCASE,
  reference_no TEXT COLLATE NOCASE,
  grand_returns DOUBLE,
  recorded_by TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

CREATE TABLE purchase_returns_details (
  invoice_no TEXT COLLATE NOCASE,
  item_name TEXT COLLATE NOCASE,
  qty_returned DOUBLE,
  unit_cost DOUBLE,
  cost DOUBLE
);

-- ---- sales ------------------------------------------------------------------------------------

CREATE TABLE customer_sales (
  sales_id INTEGER,
  customer_name TEXT COLLATE NOCASE,
  payment_type TEXT COLLATE NOCASE,
  reference_no TEXT COLLATE NOCASE,
  amount_paid DOUBLE,
  total_cost DOUBLE,
  VAT DOUBLE,
  discount DOUBLE,
  grand_cost DOUBLE,
  sales_type TEXT COLLATE NOCASE,
  agent_name TEXT COLLATE NOCASE,
  bank_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  record_date DATETIME,
  recorded_by TEXT COLLATE NOCASE,
  received_by TEXT COLLATE NOCASE,
  paid_by TEXT COLLATE NOCASE,
  invoice_no TEXT COLLATE NOCASE,
  cr_or_dr TEXT COLLATE NOCASE,
  discount_on_whole_rate DOUBLE,
  retail_customer_detail TEXT COLLATE NOCASE,
  customer_paid_amt DOUBLE,
  change DOUBLE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

-- edited_customer_sales_details takes rows of this table with "select *": keep the two alike.
CREATE TABLE customer_sales_details (
  sales_id INTEGER,
  item_name TEXT COLLATE NOCASE,
  price_type TEXT COLLATE NOCASE,
  quantity DOUBLE,
  cost DOUBLE,
  disc_type TEXT COLLATE NOCASE,
  disc_value DOUBLE,
  net_cost DOUBLE,
  invoice_no TEXT COLLATE NOCASE,
  price DOUBLE
);

CREATE TABLE edited_customer_sales (
  sales_id INTEGER,
  customer_name TEXT COLLATE NOCASE,
  payment_type TEXT COLLATE NOCASE,
  reference_no TEXT COLLATE NOCASE,
  amount_paid DOUBLE,
  total_cost DOUBLE,
  VAT DOUBLE,
  discount DOUBLE,
  grand_cost DOUBLE,
  sales_type TEXT COLLATE NOCASE,
  agent_name TEXT COLLATE NOCASE,
  bank_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  record_date DATETIME,
  recorded_by TEXT COLLATE NOCASE,
  received_by TEXT COLLATE NOCASE,
  paid_by TEXT COLLATE NOCASE,
  invoice_no TEXT COLLATE NOCASE,
  cr_or_dr TEXT COLLATE NOCASE,
  discount_on_whole_rate DOUBLE,
  retail_customer_detail TEXT COLLATE NOCASE,
  customer_paid_amt DOUBLE,
  change DOUBLE,
  edited_by TEXT COLLATE NOCASE
);

CREATE TABLE edited_customer_sales_details (
  sales_id INTEGER,
  item_name TEXT COLLATE NOCASE,
  price_type TEXT COLLATE NOCASE,
  quantity DOUBLE,
  cost DOUBLE,
  disc_type TEXT COLLATE NOCASE,
  disc_value DOUBLE,
  net_cost DOUBLE,
  invoice_no TEXT COLLATE NOCASE,
  price DOUBLE
);

CREATE TABLE sales_breakdown (
  invoice_no TEXT COLLATE NOCASE,
  item_name TEXT COLLATE NOCASE,
  quantity DOUBLE,
  amount DOUBLE
);

CREATE TABLE customer_sales_returns (
  customer_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  cr_or_dr TEXT COLLATE NOCASE,
  reference_no TEXT COLLATE NOCASE,
  grand_return DOUBLE,
  recorded_by TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

CREATE TABLE customer_sales_returns_details (
  invoice_no TEXT COLLATE NOCASE,
  item_name TEXT COLLATE NOCASE,
  qty_returned DOUBLE,
  price DOUBLE,
  cost DOUBLE
);

CREATE TABLE customer_sales_branch (
  sales_id INTEGER,
  customer_name TEXT COLLATE NOCASE,
  payment_type TEXT COLLATE NOCASE,
  reference_no TEXT COLLATE NOCASE,
  amount_paid DOUBLE,
  total_cost DOUBLE,
  VAT DOUBLE,
  discount DOUBLE,
  grand_cost DOUBLE,
  sales_type TEXT COLLATE NOCASE,
  agent_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  recorded_by TEXT COLLATE NOCASE,
  invoice_no TEXT COLLATE NOCASE,
  cr_or_dr TEXT COLLATE NOCASE
);

CREATE TABLE customer_sales_details_branch (
  sales_id INTEGER,
  item_name TEXT COLLATE NOCASE,
  price_type TEXT COLLATE NOCASE,
  quantity DOUBLE,
  cost DOUBLE,
  disc_type TEXT COLLATE NOCASE,
  disc_value DOUBLE,
  net_cost DOUBLE,
  invoice_no TEXT COLLATE NOCASE,
  price DOUBLE
);

-- ---- cash and banks ---------------------------------------------------------------------------

CREATE TABLE cash_book (
  trans_date DATETIME,
  amount DOUBLE,
  CR_or_DR TEXT COLLATE NOCASE,
  description TEXT COLLATE NOCASE,
  account_involved TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE,
  receipt_no TEXT COLLATE NOCASE,
  invoice_no TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

CREATE TABLE cash_balance (
  bal_date DATETIME,
  balance DOUBLE
);

CREATE TABLE bank_info (
  bank_name TEXT COLLATE NOCASE,
  account_balance DOUBLE DEFAULT 0
);

CREATE TABLE bank_book (
  trans_date DATETIME,
  amount DOUBLE,
  CR_or_DR TEXT COLLATE NOCASE,
  description TEXT COLLATE NOCASE,
  account_involved TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE,
  cheque_no TEXT COLLATE NOCASE,
  bank_name TEXT COLLATE NOCASE,
  invoice_no TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

CREATE TABLE bank_balance (
  bal_date DATETIME,
  balance DOUBLE
);

-- ---- ledgers and accounts ---------------------------------------------------------------------

CREATE TABLE asset_alcs (
  account_name TEXT COLLATE NOCASE,
  account_class TEXT COLLATE NOCASE
);

CREATE TABLE assets_register (
  asset_name TEXT COLLATE NOCASE,
  main_type_name TEXT COLLATE NOCASE
);

CREATE TABLE asset_records (
  asset_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  amount DOUBLE,
  cr_or_dr TEXT COLLATE NOCASE,
  description TEXT COLLATE NOCASE,
  account_involved TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

CREATE TABLE accumulated_depreciation (
  asset_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  amount DOUBLE,
  cr_or_dr TEXT COLLATE NOCASE,
  description TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE
);

CREATE TABLE asset_disposal_alc (
  asset_code TEXT COLLATE NOCASE,
  trans_date DATETIME,
  amount DOUBLE,
  cr_or_dr TEXT COLLATE NOCASE,
  description TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE
);

CREATE TABLE fixed_asset_register (
  asset_name TEXT COLLATE NOCASE,
  asset_code TEXT COLLATE NOCASE,
  purchase_date DATETIME,
  cost DOUBLE
);

CREATE TABLE other_assets (
  asset_name TEXT COLLATE NOCASE,
  amount DOUBLE
);

CREATE TABLE liability_alcs (
  account_name TEXT COLLATE NOCASE,
  account_class TEXT COLLATE NOCASE
);

CREATE TABLE liabilities_alcs (
  liability_name TEXT COLLATE NOCASE
);

CREATE TABLE liabilities_book (
  liability_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  amount DOUBLE,
  cr_or_dr TEXT COLLATE NOCASE,
  remark TEXT COLLATE NOCASE,
  account_involved TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

CREATE TABLE capital_alcs (
  account_name TEXT COLLATE NOCASE,
  capital_name TEXT COLLATE NOCASE
);

CREATE TABLE capital_book (
  capital_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  amount DOUBLE,
  cr_or_dr TEXT COLLATE NOCASE,
  remark TEXT COLLATE NOCASE,
  account_involved TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

CREATE TABLE expenditures (
  expense_name TEXT COLLATE NOCASE,
  expense_balance DOUBLE DEFAULT 0
);

CREATE TABLE expense_types (
  expense_type TEXT COLLATE NOCASE
);

CREATE TABLE expense_book (
  expense_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  cr_or_dr TEXT COLLATE NOCASE,
  remark TEXT COLLATE NOCASE,
  account_involved TEXT COLLATE NOCASE,
  amount DOUBLE,
  recorded_by TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

CREATE TABLE revenue_alcs (
  account_name TEXT COLLATE NOCASE
);

CREATE TABLE revenue_book (
  account_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  cr_or_dr TEXT COLLATE NOCASE,
  remark TEXT COLLATE NOCASE,
  account_involved TEXT COLLATE NOCASE,
  amount DOUBLE,
  recorded_by TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

CREATE TABLE other_operating_incomes_alcs (
  income_name TEXT COLLATE NOCASE
);

CREATE TABLE other_operating_income_book (
  income_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  amount DOUBLE,
  cr_or_dr TEXT COLLATE NOCASE,
  remark TEXT COLLATE NOCASE,
  account_involved TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

CREATE TABLE sales_related_alcs (
  account_name TEXT COLLATE NOCASE
);

CREATE TABLE sales_related_book (
  account_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  amount DOUBLE,
  cr_or_dr TEXT COLLATE NOCASE,
  remark TEXT COLLATE NOCASE,
  account_involved TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

CREATE TABLE purchases_related_book (
  account_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  amount DOUBLE,
  cr_or_dr TEXT COLLATE NOCASE,
  remark TEXT COLLATE NOCASE,
  account_involved TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

CREATE TABLE control_book (
  control_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  amount DOUBLE,
  cr_or_dr TEXT COLLATE NOCASE,
  remark TEXT COLLATE NOCASE,
  account_involved TEXT COLLATE NOCASE,
  recorded_by TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER
);

-- Account postings: one row per leg (recid orders the legs).
CREATE TABLE transaction_log (
  recid INTEGER PRIMARY KEY AUTOINCREMENT,
  ledger_name TEXT COLLATE NOCASE,
  account_name TEXT COLLATE NOCASE,
  posting TEXT COLLATE NOCASE,
  amount DOUBLE,
  remark TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER,
  trans_date DATETIME
);

CREATE TABLE reversed_transaction (
  ledger_name TEXT COLLATE NOCASE,
  account_name TEXT COLLATE NOCASE,
  trans_date DATETIME,
  amount DOUBLE,
  remark TEXT COLLATE NOCASE,
  project_name TEXT COLLATE NOCASE,
  tid INTEGER,
  reversed_by TEXT COLLATE NOCASE
);

-- ---- rows a fresh database needs ---------------------------------------------------------------

INSERT INTO login_types(lg_type_name) VALUES ('supervisor');
-- user admin, password admin (allutilities.encryption.encrypt("admin"))
INSERT INTO sales_logger(sp_fullname, sp_password, lg_type_name, state) VALUES ('admin', 'v79001901501011', 'supervisor', 'active');

INSERT INTO company_info(company_name, telephones, fax, email, address, location) VALUES ('My Shop', '', '', '', '', '');
INSERT INTO debt_ceil(current_ceil) VALUES (0);

INSERT INTO sales_id(last_id) VALUES (0);
INSERT INTO receipt_id_info(last_id) VALUES (0);
INSERT INTO last_purchase_id(last_id) VALUES (0);
INSERT INTO codes(code_id, last_id) VALUES ('payment receipt number', 0);
INSERT INTO codes(code_id, last_id) VALUES ('batch', 0);
INSERT INTO codes(code_id, last_id) VALUES ('start quantities', 0);
INSERT INTO cash_balance(bal_date, balance) VALUES ('2000-01-01 00:00:00', 0);
INSERT INTO bank_balance(bal_date, balance) VALUES ('2000-01-01 00:00:00', 0);
-- all_rights: one 'form' row per main-window button and menu item that apply_usertype_rights
-- enables (access codes 101-), one 'report' row per report option of main_reports (301-), one
-- 'account' row per ledger that account postings offer (501-). Access codes are unique over
-- the table: main matches a given right by its code alone.
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (101, 'form', 'Button: Reverse Posting', 'reverse_posting_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (102, 'form', 'Button: Print Proforma', 'proforma_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (103, 'form', 'Button: New Capital', 'capital_alc_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (104, 'form', 'Button: New Expense', 'add_expense_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (105, 'form', 'Button: New Asset', 'add_asset_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (106, 'form', 'Button: New Bank', 'add_bank_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (107, 'form', 'Button: Clear Expired', 'clear_expired_items_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (108, 'form', 'Button: New Creditor', 'add_creditor_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (109, 'form', 'Button: Edit Sales Item', 'edit_sales_item_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (110, 'form', 'Button: New Customer', 'add_customer_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (111, 'form', 'Button: New Agent', 'add_sales_agent_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (112, 'form', 'Button: Change Price(s)', 'change_price_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (113, 'form', 'Button: New Liability', 'button24', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (114, 'form', 'Button: New Revenue', 'new_income_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (115, 'form', 'Button: Edit Category', 'edit_category_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (116, 'form', 'Button: Reverse Sales', 'reverse_sales_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (117, 'form', 'Button: Reverse Purchase', 'reverse_purchases_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (118, 'form', 'Button: Re-Print Invoice', 'generate_sales_invoice_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (119, 'form', 'Button: Set Prompt Qty.', 'button21', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (120, 'form', 'Button: Edit Creditor', 'edit_creditor_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (121, 'form', 'Button: Edit Customer', 'edit_customer_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (122, 'form', 'Button: Bounced Cheque', 'button16', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (123, 'form', 'Button: Post-dated Cheque', 'button15', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (124, 'form', 'Button: Customer Payment', 'customer_payment_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (125, 'form', 'Button: Payment', 'creditor_payment_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (126, 'form', 'Button: Creditor Invoice', 'creditor_invoice_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (127, 'form', 'Button: Add Sales Item', 'add_sales_item_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (128, 'form', 'Button: Return Outwards', 'button9', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (129, 'form', 'Button: Purchase', 'purchases_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (130, 'form', 'Button: Return Inwards', 'button4', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (131, 'form', 'Button: Sell', 'sell_items_btn', '', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (132, 'form', 'Menu: Sales > sell item(s)', '', 'general_sales_form_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (133, 'form', 'Menu: Sales > sell by item name', '', 'record_sales_menuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (134, 'form', 'Menu: Sales > sell by barcode', '', 'sell_by_barcode_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (135, 'form', 'Menu: Sales > sell by item code', '', 'toolStripMenuItem3', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (136, 'form', 'Menu: Sales > sell at branch', '', 'toolStripMenuItem5', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (137, 'form', 'Menu: Sales > renew sales item', '', 'renew_sales_menuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (138, 'form', 'Menu: Sales > add sales item', '', 'add_salesItem_menuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (139, 'form', 'Menu: Sales > drop sales item', '', 'drop_salesItem_menuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (140, 'form', 'Menu: Sales > reverse sales', '', 'reverse_sales_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (141, 'form', 'Menu: Sales > regenerate invoice', '', 'regenerateInvoiceToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (142, 'form', 'Menu: Stock > Add BarCode', '', 'add_barcode_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (143, 'form', 'Menu: Stock > Branch Transfer', '', 'toolStripMenuItem4', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (144, 'form', 'Menu: Stock > New Purchases', '', 'addStockToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (145, 'form', 'Menu: Stock > New Purchase - BarCode', '', 'purchases_barcode_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (146, 'form', 'Menu: Stock > Set Unit Cost', '', 'toolStripMenuItem8', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (147, 'form', 'Menu: Stock > Receive Stock From Branch', '', 'toolStripMenuItem10', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (148, 'form', 'Menu: Stock > Reverse Purchases', '', 'edit_stock_menuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (149, 'form', 'Menu: Stock > Group To Members Transfer', '', 'group_to_members_trnsf_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (150, 'form', 'Menu: Supervise > Add > item category', '', 'itemCategoryToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (151, 'form', 'Menu: Supervise > Add > sales agent', '', 'salesAgentToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (152, 'form', 'Menu: Supervise > Add > system user', '', 'systemUserToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (153, 'form', 'Menu: Supervise > Add > creditor', '', 'creditorToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (154, 'form', 'Menu: Supervise > Add > customer', '', 'customerToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (155, 'form', 'Menu: Supervise > Add > asset', '', 'assetToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (156, 'form', 'Menu: Supervise > Add > expense item', '', 'expenseItemToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (157, 'form', 'Menu: Supervise > Add > project', '', 'projectToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (158, 'form', 'Menu: Supervise > Add > unit name', '', 'unitNameToolStripMenuItem1', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (159, 'form', 'Menu: Supervise > assign user rights', '', 'assign_user_rights_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (160, 'form', 'Menu: Supervise > clear expired items', '', 'clear_expired_menuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (161, 'form', 'Menu: Supervise > change prices', '', 'change_unit_price_menuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (162, 'form', 'Menu: Supervise > drop salesperson', '', 'drop_salesperson_menuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (163, 'form', 'Menu: Supervise > Edit > Category', '', 'categoryToolStripMenuItem1', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (164, 'form', 'Menu: Supervise > Edit > Sales Item', '', 'salesItemToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (165, 'form', 'Menu: Supervise > Edit > Item Suppliers', '', 'itemSuppliersToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (166, 'form', 'Menu: Supervise > Edit > Password', '', 'passwordToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (167, 'form', 'Menu: Supervise > Delete > Category', '', 'categoryToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (168, 'form', 'Menu: Supervise > Delete > Sales Item', '', 'salesItemToolStripMenuItem1', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (169, 'form', 'Menu: Supervise > Delete > Sales Agent', '', 'toolStripMenuItem13', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (170, 'form', 'Menu: Supervise > Delete > System User', '', 'toolStripMenuItem14', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (171, 'form', 'Menu: Supervise > Delete > Group', '', 'groupToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (172, 'form', 'Menu: Supervise > Delete > Unit Name', '', 'unitNameToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (173, 'form', 'Menu: Supervise > Group Setup', '', 'group_setup_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (174, 'form', 'Menu: Supervise > Set > prompt quantity', '', 'promptQuantityToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (175, 'form', 'Menu: Supervise > Set > expire prompt days', '', 'expirePromptDaysToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (176, 'form', 'Menu: Supervise > Set > starting quantity', '', 'startingQuantityToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (177, 'form', 'Menu: Supervise > Set > sales options', '', 'salesOptionsToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (178, 'form', 'Menu: Supervise > Repair Database', '', 'renewSalespersonToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (179, 'form', 'Menu: Supervise > update VAT rates', '', 'updateVATRatesToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (180, 'form', 'Menu: Supervise > update company information', '', 'updateCompanyInformationToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (181, 'form', 'Menu: Supervise > Reset data', '', 'toolStripMenuItem7', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (182, 'form', 'Menu: Supervise > Reconcile Stock', '', 'reconcile_stock_submenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (183, 'form', 'Menu: Search > General', '', 'generalToolStripMenuItem1', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (184, 'form', 'Menu: Reports > General', '', 'reports_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (185, 'form', 'Menu: Payments > Creditors > Payment to creditor', '', 'paymentToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (186, 'form', 'Menu: Payments > Creditors > Invoice from creditor', '', 'invoiceFromCreditorToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (187, 'form', 'Menu: Payments > From Debtors > Credit Sales', '', 'creditSalesToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (188, 'form', 'Menu: Payments > From Debtors > Post-Dated Cheques', '', 'postDatedChequesToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (189, 'form', 'Menu: Payments > Expenditure', '', 'expenditureToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (190, 'form', 'Menu: Payments > Bounce Cheque', '', 'bounceChequeToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (191, 'form', 'Menu: Payments > Branch Payment', '', 'toolStripMenuItem9', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (192, 'form', 'Menu: Payments > For Asset', '', 'forAssetToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (193, 'form', 'Menu: Edit Record > Creditor', '', 'edit_creditor_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (194, 'form', 'Menu: Edit Record > Customer', '', 'edit_customer_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (195, 'form', 'Menu: Edit Record > Sales Agent', '', 'edit_sales_agent_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (196, 'form', 'Menu: Edit Record > Purchases (cost only)', '', 'edit_purchase_cost_submenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (197, 'form', 'Menu: Help > View Help', '', 'mainHelpToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (198, 'form', 'Menu: Help > Renew Product License', '', 'toolStripMenuItem6', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (199, 'form', 'Menu: Help > About Belrerel Software Ltd.', '', 'aboutBelrerelSoftwareLtdToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (200, 'form', 'Menu: Hotel > Add Property', '', 'add_hotel_property_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (201, 'form', 'Menu: Hotel > Setup Rooms', '', 'setup_rooms_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (202, 'form', 'Menu: Hotel > Rent Room', '', 'rent_room_smenu', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (203, 'form', 'Menu: Data Upload > upload to server', '', 'uploadToServerToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (204, 'form', 'Menu: Tax > Set Sales Tax Regime', '', 'setSalesTaxRegimeToolStripMenuItem', '', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (301, 'report', 'Branch Sales', '', '', 'branch_sales_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (302, 'report', 'Stock Cost', '', '', 'stock_cost_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (303, 'report', 'Particular Branch', '', '', 'branch_account_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (304, 'report', 'Unit Sales (ordered by amt.)', '', '', 'unit_sales_by_amt_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (305, 'report', 'Unit Sales (ordered by qty.)', '', '', 'unit_sales_by_qty_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (306, 'report', 'Stock Value As At', '', '', 'stock_state_as_at_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (307, 'report', 'Credit Sales', '', '', 'credit_sales_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (308, 'report', 'Mini P&L', '', '', 'mini_pand', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (309, 'report', 'Particular Agent Activity', '', '', 'particular_agent_activity_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (310, 'report', 'Branch Stock', '', '', 'branch_stock_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (311, 'report', 'Price List', '', '', 'price_list_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (312, 'report', 'Sales By User Account', '', '', 'sales_by_user_acc_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (313, 'report', 'Trial Balance', '', '', 'trial_balance_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (314, 'report', 'Cash Sales', '', '', 'cash_sales_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (315, 'report', 'Net Sales', '', '', 'net_sales_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (316, 'report', 'Creditor Purchases Details', '', '', 'creditor_purchase_detail_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (317, 'report', 'Customer Sales Details', '', '', 'customer_sales_detail_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (318, 'report', 'Particular Capital', '', '', 'particular_capital_alc_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (319, 'report', 'Capital', '', '', 'capital_alc_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (320, 'report', 'Item Statement', '', '', 'item_statement_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (321, 'report', 'Non-current Asset', '', '', 'non_current_asset_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (322, 'report', 'Current Asset', '', '', 'current_asset_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (323, 'report', 'Particular Asset', '', '', 'particular_asset_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (324, 'report', 'Asset', '', '', 'asset_alc_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (325, 'report', 'Non-current Liability', '', '', 'non_current_liabililty_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (326, 'report', 'Current Liability', '', '', 'current_liability_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (327, 'report', 'Particular Liability', '', '', 'particular_liability_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (328, 'report', 'Liability', '', '', 'liability_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (329, 'report', 'Particular Revenue', '', '', 'particular_revenue_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (330, 'report', 'Revenue', '', '', 'revenue_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (331, 'report', 'Stock Value (Current Stock)', '', '', 'stock_value_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (332, 'report', 'Customer Sales Summary', '', '', 'customer_sales_summary_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (333, 'report', 'Customer Balances', '', '', 'customer_balances_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (334, 'report', 'Unit Sales (Agent)', '', '', 'particular_agent_unit_sl_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (335, 'report', 'Categorized Sales (Agent)', '', '', 'particular_agent_categorized_sl_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (336, 'report', 'Top Sales', '', '', 'top_sales_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (337, 'report', 'Particular Agent Sales', '', '', 'particular_agent_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (338, 'report', 'Agents Sales', '', '', 'agents_sales_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (339, 'report', 'Unit Sales', '', '', 'unit_sales_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (340, 'report', 'Categorized Sales', '', '', 'categorized_sales_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (341, 'report', 'Debts Aging Analysis', '', '', 'aging_analysis_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (342, 'report', 'Particular Bank', '', '', 'particular_bank_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (343, 'report', 'Particular Expense', '', '', 'particular_expense_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (344, 'report', 'Particular Creditor', '', '', 'particular_creditor_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (345, 'report', 'Particular Debtor', '', '', 'particular_debtor_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (346, 'report', 'Expenses', '', '', 'expenses_chx', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (347, 'report', 'Return Outwards', '', '', 'return_outward_detailed', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (348, 'report', 'Return Inwards', '', '', 'return_inwards_details', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (349, 'report', 'Customers/Debtors', '', '', 'debtors_alc_details', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (350, 'report', 'Sales', '', '', 'sales_detailed', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (351, 'report', 'Bounced Cheques', '', '', 'bounced_cheques', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (352, 'report', 'Purchases', '', '', 'purchases_detailed', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (353, 'report', 'Creditors', '', '', 'creditors_alc_dtls', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (354, 'report', 'Cash', '', '', 'cash_alc_dtls', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (355, 'report', 'Bank', '', '', 'bank_account_details', '');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (501, 'account', 'Asset', '', '', '', 'Asset');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (502, 'account', 'Bank', '', '', '', 'Bank');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (503, 'account', 'Cash', '', '', '', 'Cash');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (504, 'account', 'Creditor', '', '', '', 'Creditor');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (505, 'account', 'Customer', '', '', '', 'Customer');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (506, 'account', 'Expense', '', '', '', 'Expense');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (507, 'account', 'Liability', '', '', '', 'Liability');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (508, 'account', 'Purchases', '', '', '', 'Purchases');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (509, 'account', 'Return Inwards', '', '', '', 'Return Inwards');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (510, 'account', 'Return Outwards', '', '', '', 'Return Outwards');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (511, 'account', 'Revenue', '', '', '', 'Revenue');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (512, 'account', 'Sales', '', '', '', 'Sales');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (513, 'account', 'Stock', '', '', '', 'Stock');
INSERT INTO all_rights(access_code, right_class, right_detail, access_btn_name, menu_item_name, access_rpt_radio_name, posting_class) VALUES (514, 'account', 'Capital', '', '', '', 'Capital');
-- The search tab's tables (search rights use table_id as their code).
INSERT INTO search_tables(table_id, user_friendly_tablename) VALUES (1, 'Sales');
