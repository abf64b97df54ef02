-- Tabela na typ: wspólne kolumny w Produkt, kolumny podtypów w osobnych tabelach złączonych po ID.
CREATE TABLE Produkt (ID INT NOT NULL PRIMARY KEY, Nazwa NVARCHAR(50) NOT NULL);
CREATE TABLE ProduktSpozywczy (ID INT NOT NULL PRIMARY KEY REFERENCES Produkt (ID), Waga INT NOT NULL);
CREATE TABLE ProduktOdziezowy (ID INT NOT NULL PRIMARY KEY REFERENCES Produkt (ID), Rozmiar INT NOT NULL);
INSERT INTO Produkt VALUES (1, 'Długopis');
INSERT INTO Produkt VALUES (2, 'Chleb');
INSERT INTO Produkt VALUES (3, 'Koszula');
INSERT INTO ProduktSpozywczy VALUES (2, 500);
INSERT INTO ProduktOdziezowy VALUES (3, 40);
