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

-- One row per item of a purchase batch (group_id is the batch number).
CREATE TABLE stock_group_id (
  item_name TEXT COLLATE NOCASE,
  group_id INTEGER,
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
