-- Northwind's category sales for 1997, as the add-in reads them, in the plainest form that the SQL Server stand-in runs.
CREATE TABLE [Category Sales for 1997] (CategoryName nvarchar(15) NOT NULL, CategorySales money);
INSERT INTO [Category Sales for 1997] (CategoryName, CategorySales) VALUES
    ('Beverages', 102074.31),
    ('Condiments', 55277.60),
    ('Confections', 80894.14),
    ('Dairy Products', 114749.78),
    ('Grains/Cereals', 55948.82),
    ('Meat/Poultry', 81338.06),
    ('Produce', 53019.98),
    ('Seafood', 65544.18);
