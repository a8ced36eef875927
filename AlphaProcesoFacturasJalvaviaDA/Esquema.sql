-- Tablas que usa AccesoDatos. TiposGasto.Tipo guarda TipoConcepto: 0 Gravamen, 1 Honorarios, 2 GastoCuentaYOrden.
CREATE TABLE Monedas (
    Codigo NVARCHAR(10) NOT NULL PRIMARY KEY,
    Descripcion NVARCHAR(100) NULL
);
CREATE TABLE TiposGasto (
    Codigo NVARCHAR(50) NOT NULL PRIMARY KEY,
    Tipo INT NOT NULL
);
CREATE TABLE Entidades (
    CodigoReferencia NVARCHAR(50) NOT NULL PRIMARY KEY,
    Nombre NVARCHAR(200) NULL,
    Pais NVARCHAR(100) NULL,
    Direccion NVARCHAR(200) NULL,
    Ciudad NVARCHAR(100) NULL,
    Estado NVARCHAR(100) NULL,
    CodigoPostal NVARCHAR(20) NULL,
    Telefono NVARCHAR(50) NULL
);
CREATE TABLE Facturas (
    CodigoReferencia NVARCHAR(50) NOT NULL PRIMARY KEY,
    Letra NVARCHAR(5) NULL,
    Sucursal INT NOT NULL,
    Numero INT NOT NULL,
    CAE NVARCHAR(50) NULL,
    VencimientoCAE DATETIME NULL
);
CREATE TABLE GastosCuentaYOrden (
    CodigoReferencia NVARCHAR(50) NOT NULL,
    Tipo NVARCHAR(50) NOT NULL,
    Importe DECIMAL(18,2) NOT NULL,
    CodigoMoneda NVARCHAR(10) NULL,
    CodigoReferenciaEntidad NVARCHAR(50) NULL,
    PRIMARY KEY (CodigoReferencia, Tipo)
);
CREATE TABLE Honorarios (
    CodigoReferencia NVARCHAR(50) NOT NULL,
    Tipo NVARCHAR(50) NOT NULL,
    Importe DECIMAL(18,2) NOT NULL,
    CodigoMoneda NVARCHAR(10) NULL,
    PRIMARY KEY (CodigoReferencia, Tipo)
);
CREATE TABLE GastosPrevistos (
    CodigoReferencia NVARCHAR(50) NOT NULL PRIMARY KEY,
    Letra NVARCHAR(5) NULL,
    Sucursal INT NULL,
    Numero INT NULL,
    CAE NVARCHAR(50) NULL,
    VencimientoCAE DATETIME NULL,
    VEP NVARCHAR(50) NULL
);
CREATE TABLE ItemsGastosPrevistos (
    CodigoReferencia NVARCHAR(50) NOT NULL,
    Tipo NVARCHAR(50) NOT NULL,
    Importe DECIMAL(18,2) NOT NULL,
    CodigoMoneda NVARCHAR(10) NULL,
    PRIMARY KEY (CodigoReferencia, Tipo)
);
