-- Filas de ejemplo del reemplazo de SQL Server, para que los editores tengan algo que ofrecer.
INSERT INTO Monedas (Codigo, Descripcion) VALUES ('ARS', 'Peso argentino');
INSERT INTO Monedas (Codigo, Descripcion) VALUES ('USD', 'Dólar estadounidense');
INSERT INTO Monedas (Codigo, Descripcion) VALUES ('EUR', 'Euro');
INSERT INTO TiposGasto (Codigo, Tipo) VALUES ('DIE', 0);
INSERT INTO TiposGasto (Codigo, Tipo) VALUES ('TASA', 0);
INSERT INTO TiposGasto (Codigo, Tipo) VALUES ('HON', 1);
INSERT INTO TiposGasto (Codigo, Tipo) VALUES ('HONEXT', 1);
INSERT INTO TiposGasto (Codigo, Tipo) VALUES ('FLETE', 2);
INSERT INTO TiposGasto (Codigo, Tipo) VALUES ('DEPOSITO', 2);
