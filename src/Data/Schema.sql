-- The program's tables in Access DDL. At start-up the program creates the tables and views that
-- the database lacks (with the rows that follow them here) and adds the columns that a table lacks.
-- Statements end with ';'.

CREATE TABLE DBInfo ([Version] LONG, [Licence] MEMO);
INSERT INTO DBInfo ([Version], [Licence]) VALUES (0, '');

CREATE TABLE Users ([ID] COUNTER PRIMARY KEY, [UserName] TEXT(50), [Password] TEXT(50));
INSERT INTO Users ([UserName], [Password]) VALUES ('admin', 'admin');

-- The instruments whose prices the price update (PriceUpdatingForm) reads from the exchange's site.
CREATE TABLE Symbols ([InsCode] TEXT(20), [PriceLast] DOUBLE, [PriceLastTime] DOUBLE, [PriceYesterday] DOUBLE, [PriceFirst] DOUBLE, [PriceMin] DOUBLE, [PriceMax] DOUBLE, [TradesNumber] DOUBLE, [TradesVolume] DOUBLE, [TradesValue] DOUBLE, [LastPriceUpdateBy] LONG);

-- The settings row: '$'-separated colouring (True/False), upper %, lower %, cost method (0/1/2),
-- the base of the sell percentage (0/1), and the Unix time of the last price update.
-- CurrentListForm reads it through the view Config, as RealPriceColor.
CREATE TABLE Custom ([ID] LONG PRIMARY KEY, [Field1] TEXT(255));
INSERT INTO Custom ([ID], [Field1]) VALUES (1, 'False$0$0$0$0');

CREATE VIEW Config AS SELECT [ID], [Field1] AS [RealPriceColor] FROM Custom;

-- The list of sell slips (CurrentListForm): symbols, buy slips, sell slips and each sale's lots.
CREATE TABLE BuyGroups ([IDGroup] COUNTER PRIMARY KEY, [Name] TEXT(50), [Mobile] TEXT(20), [RealPrice] DOUBLE, [Cost] DOUBLE, [LinkPrice] TEXT(255));
CREATE VIEW Groups AS SELECT IDGroup, Name, Mobile FROM BuyGroups;
CREATE TABLE BuyFEs ([IDBuy] COUNTER PRIMARY KEY, [IDGroup] LONG, [Name] TEXT(50), [Mobile] TEXT(20), [Number] DOUBLE, [Price] DOUBLE, [Date] DATETIME, [BuyDate] DATETIME);
CREATE TABLE CellEBs ([IDCell] COUNTER PRIMARY KEY, [IDBuy] LONG, [IDGroup] LONG, [Date] DATETIME, [CellDate] DATETIME, [NumberEBs] DOUBLE, [EBPrice] DOUBLE, [Cost] DOUBLE);
CREATE TABLE Drivers ([ID] COUNTER PRIMARY KEY, [IDGroup] LONG, [IDBuy] LONG, [IDCell] LONG, [BuyDate] DATETIME, [NumberEBs] DOUBLE, [EBPrice] DOUBLE);

-- People and the money paid to them (PayAddForm); IsSaham 1 marks an account person, Mobile1 is the
-- number that SMS messages go to.
CREATE TABLE Person ([ID] COUNTER PRIMARY KEY, [NameFamily] TEXT(100), [CorpName] TEXT(100), [Mobile1] TEXT(20), [Mobile2] TEXT(20), [Surname] TEXT(50), [IsSaham] LONG);
CREATE TABLE BS_Transaction ([ID] LONG PRIMARY KEY, [RegDate] DATETIME, [PersonID] LONG, [Person] TEXT(100), [Amount] DOUBLE, [Description] TEXT(255), [Kind] LONG, [AccountID] LONG, [AccountName] TEXT(100), [UserID] LONG, [VoucherNumber] TEXT(50), [OrginalBTForID] LONG);
-- The money received (ReceiveAddForm), as BS_Transaction.
CREATE TABLE BS_Receive ([ID] COUNTER PRIMARY KEY, [RegDate] DATETIME, [PersonID] LONG, [Person] TEXT(100), [Amount] DOUBLE, [Description] TEXT(255), [Kind] LONG, [AccountID] LONG, [AccountName] TEXT(100), [UserID] LONG, [VoucherNumber] TEXT(50));

-- The SMS sections: each one's message template and whether its messages go out without the
-- sending dialog (AutoSend). Section 1 is of payments (PayAddForm's single payment and the group
-- payment), section 2 of receipts (ConnectionHolder.GetSmsSectionId).
CREATE TABLE SmsSections ([ID] LONG PRIMARY KEY, [Title] TEXT(50), [AutoSend] BIT, [Text] MEMO);
INSERT INTO SmsSections ([ID], [Title], [AutoSend], [Text]) VALUES (1, 'پرداخت', 1, 'مبلغ %Amount% بابت %Description% به شما پرداخت شد.');
INSERT INTO SmsSections ([ID], [Title], [AutoSend], [Text]) VALUES (2, 'دریافت', 0, '%Person_Name% گرامی، مبلغ %Amount% در تاریخ %Doc_Date% بابت %Description% به حساب %AccountCode% دریافت شد. شماره سند: %Doc_Number%');

-- Group documents. ReceiveAddGroupForm's fs_ names and PayAddGroupForm's Tbl_ names of people and
-- accounts are views over Person; the cash box and the petty-cash fund are their rows of ID 0.
-- Setting RpID, the last receipt number, is the highest of the receipts (fs_who 1).
CREATE TABLE fs_CAccountGroups ([fs_ID] COUNTER PRIMARY KEY, [fs_Name] TEXT(50), [fs_ShowEntity] LONG);
CREATE VIEW fs_Persons AS SELECT [ID] AS fs_PersonID, NameFamily AS fs_Name, Mobile1 AS fs_Mobile, 0 AS fs_ID, -1 AS fs_Activity FROM Person WHERE IsSaham = 0;
CREATE VIEW fs_CAccounts AS SELECT 0 AS fs_AccountId, 'صندوق' AS fs_Name, 1 AS fs_Account FROM DBInfo UNION ALL SELECT [ID], NameFamily, 2 FROM Person WHERE IsSaham = 1;
CREATE TABLE fs_Orders ([fs_OrderID] COUNTER PRIMARY KEY, [fs_FactorNo] LONG, [fs_FactorDate] DATETIME, [fs_persons] LONG, [fs_fullname] TEXT(100), [fs_amnt] DOUBLE, [fs_memo] MEMO, [fs_who] LONG, [fs_Activity] LONG, [fs_WhoID] LONG, [fs_Functions] TEXT(100), [fs_UserID] LONG);
CREATE VIEW Settings AS SELECT 'RpID' AS [Name], MAX(fs_FactorNo) AS [Value] FROM fs_Orders WHERE fs_who = 1;
CREATE TABLE Tbl_Doc_Types ([ID] COUNTER PRIMARY KEY, [Title] TEXT(50), [RawStatus] LONG);
CREATE VIEW Tbl_Personel AS SELECT [ID], NameFamily AS FirstName, Surname AS LastName, Mobile1 AS MobileNo, '' AS AccountNumber, 0 AS Status, 0 AS DocTypeID FROM Person WHERE IsSaham = 0;
CREATE VIEW Tbl_DocPersonWithoutAccount AS SELECT 0 AS [ID], 'تنخواهگردان' AS FirstName, '' AS LastName, 0 AS Status FROM DBInfo UNION ALL SELECT [ID], NameFamily, Surname, 0 FROM Person WHERE IsSaham = 1;
CREATE TABLE Tbl_Doc ([ID] COUNTER PRIMARY KEY, [DocNumber] LONG, [DocDate] DATETIME, [DocPerson] LONG, [DocPersonTitle] TEXT(100), [Amount] DOUBLE, [Description] MEMO, [Type] LONG, [Kind] LONG, [Personage] TEXT(100), [CreateUserID] LONG);

-- The import of Received and Pay documents (DocumentImporter): the accounts it finds by the
-- sheet's Id, and the two document tables, named as the list of documents (FinancialListForm)
-- names them; each document's number is [<table>No].
CREATE TABLE Accounts ([No] COUNTER PRIMARY KEY, [Id] TEXT(50), [Currency] TEXT(50));
CREATE TABLE [مبالغ دریافت شده از اشخاص] ([مبالغ دریافت شده از اشخاصNo] LONG, [Date] DATETIME, [AccountNo] LONG, [Account] TEXT(50), [Value] DOUBLE, [Currency] TEXT(255), [Type] LONG, [GroupingNo] LONG, [Grouping] TEXT(50), [UserId] LONG, [Expl] TEXT(255), [EntryDate] DATETIME);
CREATE TABLE [مبالغ پرداخت شده به اشخاص] ([مبالغ پرداخت شده به اشخاصNo] LONG, [Date] DATETIME, [AccountNo] LONG, [Account] TEXT(50), [Value] DOUBLE, [Currency] TEXT(255), [Type] LONG, [GroupingNo] LONG, [Grouping] TEXT(50), [UserId] LONG, [Expl] TEXT(255), [EntryDate] DATETIME);

-- The reports' saved layouts, by form title: the sort (CustomSorts) and the hidden columns (CustomShows).
CREATE TABLE CustomSorts ([ID] COUNTER PRIMARY KEY, [FormName] TEXT(100), [Level1Name] TEXT(100), [Level1Asc] LONG, [Level2Name] TEXT(100), [Level2Asc] LONG, [UseCustomShow] LONG);
CREATE TABLE CustomShows ([ID] COUNTER PRIMARY KEY, [FormName] TEXT(100), [ColumnNameFa] TEXT(100));
