-- The tests' own data: eight categories, so that the rows fill B4:C11.
CREATE TABLE [Category Sales for 1997] (CategoryName nvarchar(15), CategorySales money);
INSERT INTO [Category Sales for 1997] VALUES ('Tea', 100), ('Salt', 200.5), ('Cake', 300), ('Milk', 400),
    ('Rice', 500), ('Beef', 600), ('Kale', 700), ('Fish', 800.25);
