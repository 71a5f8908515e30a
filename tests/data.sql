CREATE OR REPLACE DATABASE test;
USE test;
SOURCE src/schema.sql;
INSERT INTO Entries VALUES ('alpha', 'first'), ('beta', 'second'), ('o''neil x', 'third');
