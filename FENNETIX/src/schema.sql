-- The FENNETIX database: every table and column that the screens' SQL names, plus the logins.
-- Text that the screens look up by name compares without regard to case, as Access does.
CREATE TABLE Banks (BID INTEGER, BCode TEXT, BName TEXT COLLATE NOCASE);
CREATE TABLE Branches (BRID INTEGER, BRCode TEXT, BRName TEXT COLLATE NOCASE, BCode TEXT);
CREATE TABLE Company (ID INTEGER PRIMARY KEY, CompanyName TEXT COLLATE NOCASE);
CREATE TABLE Debit_Account (Acc_NO TEXT);
CREATE TABLE Permissions (PermsnID INTEGER PRIMARY KEY, PermsnName TEXT COLLATE NOCASE);
-- UserLevel: 0 Operator, 1 Admin.
CREATE TABLE PermsnUlvl_Sec (PermsnUlvlID INTEGER, PermsnID INTEGER, UserLevel INTEGER);
CREATE TABLE Users (UserID INTEGER PRIMARY KEY, UserName TEXT COLLATE NOCASE, Password TEXT, UserLevel INTEGER);
-- TemplateType: 'template' or 'bulk'. TemplateStatus: 0 waiting for authorize, 1 authorized,
-- 2 authorize for deletion, 3 deletion authorized.
CREATE TABLE Templates (TemplID INTEGER, TemplName TEXT COLLATE NOCASE, Remarks TEXT, TemplateType TEXT, TemplateStatus INTEGER);
CREATE TABLE TemplateData (TemplDataID INTEGER, TemplID INTEGER, RefNo TEXT, PayeeName TEXT, AccNo TEXT,
  BRCode TEXT, BR_Name TEXT, BCode TEXT, B_Name TEXT, Amount DECIMAL, Paticulars TEXT);
-- How a bulk template's files are laid out: character positions (from, to) in a text file and
-- column numbers in an Excel sheet; 0 where the file has no such field. Then its commission.
CREATE TABLE Parameters (TemplID INTEGER,
  CharLeng_Name_From_Text INTEGER, CharLeng_Name_To_Text INTEGER,
  CharLeng_ACNo_From_Text INTEGER, CharLeng_ACNo_To_Text INTEGER,
  CharLeng_BCode_From_Text INTEGER, CharLeng_BCode_To_Text INTEGER,
  CharLeng_BRCode_From_Text INTEGER, CharLeng_BRCode_To_Text INTEGER,
  CharLeng_Amt_From_Text INTEGER, CharLeng_Amt_To_Text INTEGER,
  CharLeng_Paticulars_From_Text INTEGER, CharLeng_Paticulars_To_Text INTEGER,
  ColNum_Name_Excel INTEGER, ColNum_ACNo_Excel INTEGER, ColNum_BCode_Excel INTEGER,
  ColNum_BRCode_Excel INTEGER, ColNum_Amt_Excel INTEGER, ColNum_Paticulars_Excel INTEGER,
  ComsnType TEXT, ComsnPercentage DECIMAL, SlipTransCode TEXT, OtherBankAcNo TEXT, CommACNo TEXT,
  OrigBranch TEXT, OrigCustomer TEXT, DebitCredit TEXT);
-- The bank file's settings (one row). ComsnType: 'percentage', 'bulk' or 'flat'.
CREATE TABLE Settings (CUMMID TEXT, DebitCredit TEXT, ComsnType TEXT, ComsnPercentage DECIMAL,
  TransCount INTEGER, ComsnAmtforCount DECIMAL, ComsnAmtforOtherbank DECIMAL, DefComsn DECIMAL,
  FlatRate DECIMAL, OtherBankAcNo TEXT, SlipTransCode TEXT, CommACNO TEXT);
-- ID1 is the counter that the bank file is ordered by.
CREATE TABLE UploadFile (ID1 INTEGER PRIMARY KEY AUTOINCREMENT, ID INTEGER, TemplID INTEGER, FileType TEXT,
  Name TEXT, AcNo TEXT, BCode TEXT, BRCode TEXT, Amount DECIMAL, Paticulars TEXT, Comments TEXT);
CREATE TABLE UploadGenCommFile (ID INTEGER, TemplID INTEGER, SlipCode TEXT, DefaultAccNo TEXT, CommAccNo TEXT,
  OrgBranch TEXT, OrgCustomer TEXT, AccType TEXT, CommType TEXT, CommPer DECIMAL, CommVal TEXT);
CREATE TABLE RecordUploadErrors (TemplID INTEGER, TemplName TEXT, FileName TEXT, RowNumber INTEGER,
  ErrorMessage TEXT, UploadedBy TEXT, UploadedOn DATETIME);

-- The screens, by title; all of them granted to Admin.
INSERT INTO Permissions (PermsnID, PermsnName) VALUES
  (1, 'Upload Transaction Files'), (2, 'Download Files'), (3, 'Update Bank/Branch List'),
  (4, 'View Bank/Branch Codes'), (5, 'Create Templates'), (6, 'Add Transactions'), (7, 'Change Permission');
INSERT INTO PermsnUlvl_Sec (PermsnUlvlID, PermsnID, UserLevel) VALUES
  (1, 1, 1), (2, 2, 1), (3, 3, 1), (4, 4, 1), (5, 5, 1), (6, 6, 1), (7, 7, 1);
INSERT INTO Users (UserID, UserName, Password, UserLevel) VALUES (1, 'admin', 'admin', 1);
