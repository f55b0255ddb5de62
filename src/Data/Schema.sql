-- The program's tables in Access DDL. At start-up the program creates the tables and views that
-- the database lacks (with the rows that follow them here) and adds the columns that a table lacks.
-- Statements end with ';'.

CREATE TABLE DBInfo ([Version] LONG, [Licence] MEMO);
INSERT INTO DBInfo ([Version], [Licence]) VALUES (0, '');

CREATE TABLE Users ([ID] COUNTER PRIMARY KEY, [UserName] TEXT(50), [Password] TEXT(50));
INSERT INTO Users ([UserName], [Password]) VALUES ('admin', 'admin');
