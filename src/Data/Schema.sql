-- The program's tables in Access DDL. At start-up the program creates the tables and views that
-- the database lacks (with the rows that follow them here) and adds the columns that a table lacks.
-- Statements end with ';'.

CREATE TABLE DBInfo ([Version] LONG, [Licence] MEMO);
INSERT INTO DBInfo ([Version], [Licence]) VALUES (0, '');

CREATE TABLE Users ([ID] COUNTER PRIMARY KEY, [UserName] TEXT(50), [Password] TEXT(50));
INSERT INTO Users ([UserName], [Password]) VALUES ('admin', 'admin');

-- The list of sell slips (CurrentListForm): symbols, buy slips, sell slips and each sale's lots.
CREATE TABLE BuyGroups ([IDGroup] COUNTER PRIMARY KEY, [Name] TEXT(50), [Mobile] TEXT(20), [RealPrice] DOUBLE, [Cost] DOUBLE, [LinkPrice] TEXT(255));
CREATE VIEW Groups AS SELECT IDGroup, Name, Mobile FROM BuyGroups;
CREATE TABLE BuyFEs ([IDBuy] COUNTER PRIMARY KEY, [IDGroup] LONG, [Name] TEXT(50), [Mobile] TEXT(20), [Number] DOUBLE, [Price] DOUBLE, [Date] DATETIME, [BuyDate] DATETIME);
CREATE TABLE CellEBs ([IDCell] COUNTER PRIMARY KEY, [IDBuy] LONG, [IDGroup] LONG, [Date] DATETIME, [CellDate] DATETIME, [NumberEBs] DOUBLE, [EBPrice] DOUBLE, [Cost] DOUBLE);
CREATE TABLE Drivers ([ID] COUNTER PRIMARY KEY, [IDGroup] LONG, [IDBuy] LONG, [IDCell] LONG, [BuyDate] DATETIME, [NumberEBs] DOUBLE, [EBPrice] DOUBLE);
