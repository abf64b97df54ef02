-- Tabela na hierarchię: kolumna Typ rozróżnia Produkt (P), ProduktSpozywczy (S) i ProduktOdziezowy (O).
CREATE TABLE Produkt (
    ID INT NOT NULL PRIMARY KEY,
    Nazwa NVARCHAR(50) NOT NULL,
    Typ NVARCHAR(1) NOT NULL,
    Waga INT NULL,
    Rozmiar INT NULL
);
INSERT INTO Produkt VALUES (1, 'Długopis', 'P', NULL, NULL);
INSERT INTO Produkt VALUES (2, 'Chleb', 'S', 500, NULL);
INSERT INTO Produkt VALUES (3, 'Koszula', 'O', NULL, 40);
INSERT INTO Produkt VALUES (4, 'Ser', 'S', 250, NULL);
