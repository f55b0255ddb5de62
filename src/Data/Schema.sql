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
