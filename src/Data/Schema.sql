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
-- Symt, and the Unix time of the last price update. CurrentListForm reads it through the view
-- Config, as RealPriceColor.
CREATE TABLE Custom ([ID] LONG PRIMARY KEY, [Field1] TEXT(255));
INSERT INTO Custom ([ID], [Field1]) VALUES (1, 'False$0$0$0$0');

CREATE VIEW Config AS SELECT [ID], [Field1] AS [RealPriceColor] FROM Custom;

-- The list of sell slips (CurrentListForm): symbols, buy slips, sell slips and each sale's lots.
CREATE TABLE BuyGroups ([IDGroup] COUNTER PRIMARY KEY, [Name] TEXT(50), [Mobile] TEXT(20), [RealPrice] DOUBLE, [Cost] DOUBLE, [LinkPrice] TEXT(255));
CREATE VIEW Groups AS SELECT IDGroup, Name, Mobile FROM BuyGroups;
CREATE TABLE BuyFEs ([IDBuy] COUNTER PRIMARY KEY, [IDGroup] LONG, [Name] TEXT(50), [Mobile] TEXT(20), [Number] DOUBLE, [Price] DOUBLE, [Date] DATETIME, [BuyDate] DATETIME);
CREATE TABLE CellEBs ([IDCell] COUNTER PRIMARY KEY, [IDBuy] LONG, [IDGroup] LONG, [Date] DATETIME, [CellDate] DATETIME, [NumberEBs] DOUBLE, [EBPrice] DOUBLE, [Cost] DOUBLE);
CREATE TABLE Drivers ([ID] COUNTER PRIMARY KEY, [IDGroup] LONG, [IDBuy] LONG, [IDCell] LONG, [BuyDate] DATETIME, [NumberEBs] DOUBLE, [EBPrice] DOUBLE);

-- The import of Received and Pay documents (DocumentImporter): the accounts it finds by the
-- sheet's Id, and the two document tables, named as the list of documents (FinancialListForm)
-- names them; each document's number is [<table>No].
CREATE TABLE Accounts ([No] COUNTER PRIMARY KEY, [Id] TEXT(50), [Currency] TEXT(50));
CREATE TABLE [مبالغ دریافت شده از اشخاص] ([مبالغ دریافت شده از اشخاصNo] LONG, [Date] DATETIME, [AccountNo] LONG, [Account] TEXT(50), [Value] DOUBLE, [Currency] TEXT(255), [Type] LONG, [GroupingNo] LONG, [Grouping] TEXT(50), [UserId] LONG, [Expl] TEXT(255), [EntryDate] DATETIME);
CREATE TABLE [مبالغ پرداخت شده به اشخاص] ([مبالغ پرداخت شده به اشخاصNo] LONG, [Date] DATETIME, [AccountNo] LONG, [Account] TEXT(50), [Value] DOUBLE, [Currency] TEXT(255), [Type] LONG, [GroupingNo] LONG, [Grouping] TEXT(50), [UserId] LONG, [Expl] TEXT(255), [EntryDate] DATETIME);
