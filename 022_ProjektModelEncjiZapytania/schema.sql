CREATE TABLE ProductModel (ProductModelID INT NOT NULL PRIMARY KEY, Name NVARCHAR(50) NOT NULL);
CREATE TABLE ProductSubcategory (ProductSubcategoryID INT NOT NULL PRIMARY KEY, ProductCategoryID INT NOT NULL, Name NVARCHAR(50) NOT NULL);
CREATE TABLE Product (
    ProductID INT NOT NULL PRIMARY KEY,
    Name NVARCHAR(50) NOT NULL,
    ProductNumber NVARCHAR(25) NOT NULL,
    MakeFlag BIT NOT NULL,
    FinishedFlag BIT NOT NULL,
    Color NVARCHAR(15) NULL,
    SafetyStockLevel SMALLINT NOT NULL,
    ReorderPoint SMALLINT NOT NULL,
    StandardCost DECIMAL NOT NULL,
    ListPrice DECIMAL NOT NULL,
    DaysToManufacture INT NOT NULL,
    SellStartDate DATETIME NOT NULL,
    rowguid UNIQUEIDENTIFIER NOT NULL,
    ModifiedDate DATETIME NOT NULL,
    ProductModelID INT NULL REFERENCES ProductModel (ProductModelID),
    ProductSubcategoryID INT NULL REFERENCES ProductSubcategory (ProductSubcategoryID)
);
INSERT INTO ProductModel VALUES (1, 'Classic Vest');
INSERT INTO ProductModel VALUES (2, 'Mountain-100');
INSERT INTO ProductSubcategory VALUES (1, 1, 'Mountain Bikes');
INSERT INTO ProductSubcategory VALUES (2, 3, 'Vests');
INSERT INTO Product VALUES (1, 'Classic Vest, S', 'VE-C304-S', 0, 1, 'Blue', 4, 3, 23.75, 63.5, 0, '2003-07-01 00:00:00', '00000000-0000-0000-0000-000000000001', '2004-03-11 10:01:36', 1, 2);
INSERT INTO Product VALUES (2, 'Classic Vest, M', 'VE-C304-M', 0, 1, 'Blue', 4, 3, 23.75, 63.5, 0, '2003-07-01 00:00:00', '00000000-0000-0000-0000-000000000002', '2004-03-11 10:01:36', 1, 2);
INSERT INTO Product VALUES (3, 'Mountain-100 Black, 38', 'BK-M82B-38', 1, 1, 'Black', 100, 75, 1898.09, 3374.99, 4, '2001-07-01 00:00:00', '00000000-0000-0000-0000-000000000003', '2004-03-11 10:01:36', 2, 1);
INSERT INTO Product VALUES (4, 'Mountain-100 Silver, 42', 'BK-M82S-42', 1, 1, 'Silver', 100, 75, 1912.15, 3399.99, 4, '2001-07-01 00:00:00', '00000000-0000-0000-0000-000000000004', '2004-03-11 10:01:36', 2, 1);
INSERT INTO Product VALUES (5, 'Adjustable Race', 'AR-5381', 0, 0, NULL, 1000, 750, 0, 0, 0, '1998-06-01 00:00:00', '00000000-0000-0000-0000-000000000005', '2004-03-11 10:01:36', NULL, NULL);
