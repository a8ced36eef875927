// Stand-in for SQL Server, which no machine here runs and no registry serves: a small server on
// 127.0.0.1 that speaks the part of TDS 7.4 that System.Data.SqlClient under Mono uses (PRELOGIN
// without encryption, LOGIN7 with any login, SQL batches, RPC sp_executesql, transaction-manager
// requests, attention) and hands the SQL on to SQLite, one connection and transaction per session.
// On a new database file it runs the data access library's Esquema.sql, then Datos.sql beside it.
// Use: SqlServer [port, 1433] [database file, jalvavia.db]
using Microsoft.Data.Sqlite;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

var puerto = args.Length > 0 ? int.Parse(args[0]) : 1433;
var archivo = args.Length > 1 ? args[1] : "jalvavia.db";
var cadena = new SqliteConnectionStringBuilder { DataSource = archivo }.ToString();
using (var db = new SqliteConnection(cadena))
{
    bool nueva = !File.Exists(archivo);
    db.Open();
    var cmd = db.CreateCommand();
    cmd.CommandText = "PRAGMA journal_mode=WAL;";
    if (nueva)
        foreach (var sql in new[] { "Esquema.sql", "Datos.sql" })
            cmd.CommandText += File.ReadAllText(Path.Combine(AppContext.BaseDirectory, sql));
    cmd.ExecuteNonQuery();
}
var escucha = new TcpListener(IPAddress.Loopback, puerto);
escucha.Start();
Console.WriteLine($"SqlServer (SQLite {archivo}) escuchando en 127.0.0.1:{puerto}");
while (true)
{
    var cliente = escucha.AcceptTcpClient();
    new Thread(() => new Sesion(cliente, cadena).Atender()) { IsBackground = true }.Start();
}

class Sesion
{
    const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    static readonly byte[] Intercalacion = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly TcpClient cliente;
    readonly Stream red;
    readonly SqliteConnection db;
    readonly Dictionary<string, string> tiposDeclarados = new(StringComparer.OrdinalIgnoreCase);
    long transaccion;
    int tamanoPaquete = 4096;

    public Sesion(TcpClient cliente, string cadena)
    {
        this.cliente = cliente;
        red = cliente.GetStream();
        db = new SqliteConnection(cadena);
    }

    public void Atender()
    {
        try
        {
            db.Open();
            Comando("PRAGMA busy_timeout=30000");
            var cmd = db.CreateCommand();
            // GetDataTypeName drops "(18,2)": the full declared type is read from the schema.
            cmd.CommandText = "SELECT m.name, p.name, p.type FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type='table'";
            using (var r = cmd.ExecuteReader())
                while (r.Read()) tiposDeclarados[r.GetString(0) + "." + r.GetString(1)] = r.GetString(2);
            while (Leer() is { } mensaje)
            {
                var (tipo, estado, p) = mensaje;
                // RESETCONNECTION on the first request of a pooled connection taken again.
                if ((estado & 0x18) != 0) TerminarTransaccion("ROLLBACK", new BinaryWriter(Stream.Null));
                var w = new BinaryWriter(new MemoryStream());
                switch (tipo)
                {
                    case 0x12: Prelogin(w); break;
                    case 0x10: Login(w); break;
                    case 0x01: Ejecutar(w, Encoding.Unicode.GetString(p, BitConverter.ToInt32(p, 0), p.Length - BitConverter.ToInt32(p, 0)), new(), false); break;
                    case 0x03: Rpc(w, p); break;
                    case 0x0E: Transaccion(w, p); break;
                    // Attention gets a DONE with its attention bit but cancels nothing, because
                    // each request has already run to its end before the next packet is read,
                    // whereas SQL Server stops the batch still running.
                    case 0x06: EscribirDone(w, Done, 0x20, 0); break;
                    default: throw new InvalidDataException("Paquete TDS no soportado: " + tipo);
                }
                Enviar(((MemoryStream)w.BaseStream).ToArray());
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.Message);
        }
        finally
        {
            db.Dispose();
            cliente.Close();
        }
    }

    (byte, byte, byte[])? Leer()
    {
        var mensaje = new MemoryStream();
        var cabecera = new byte[8];
        byte tipo = 0, estado = 0;
        do
        {
            if (!LeerExacto(cabecera)) return null;
            if (mensaje.Length == 0) { tipo = cabecera[0]; estado = cabecera[1]; }
            var datos = new byte[(cabecera[2] << 8 | cabecera[3]) - 8];
            if (!LeerExacto(datos)) return null;
            mensaje.Write(datos);
        } while ((cabecera[1] & 0x01) == 0);
        return (tipo, estado, mensaje.ToArray());
    }

    bool LeerExacto(byte[] b)
    {
        for (int n = 0, leidos; n < b.Length; n += leidos)
            if ((leidos = red.Read(b, n, b.Length - n)) == 0) return false;
        return true;
    }

    void Enviar(byte[] datos)
    {
        int maximo = tamanoPaquete - 8, numero = 1;
        for (int i = 0; i < datos.Length || i == 0; i += maximo)
        {
            int n = Math.Min(maximo, datos.Length - i), largo = n + 8;
            red.Write(new byte[] { 0x04, (byte)(i + n >= datos.Length ? 1 : 0), (byte)(largo >> 8), (byte)largo, 0, 1, (byte)numero++, 0 });
            red.Write(datos, i, n);
        }
    }

    void Prelogin(BinaryWriter w)
    {
        // VERSION, ENCRYPTION (2: not supported, so no TLS), INSTOPT and MARS, then their data.
        w.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF });
        w.Write(new byte[] { 16, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 });
    }

    /// <summary>
    /// Every LOGIN7 is answered the same way: the reported database and the 4096 packet size are
    /// fixed, whatever the client asked for, while SQL Server opens the requested database and uses
    /// the requested packet size.
    /// </summary>
    void Login(BinaryWriter w)
    {
        EscribirEnvChange(w, 1, Cadena("Jalvavia"), Cadena("master"));
        EscribirEnvChange(w, 7, [(byte)Intercalacion.Length, .. Intercalacion], [0]);
        EscribirEnvChange(w, 2, Cadena("us_english"), Cadena(""));
        EscribirEnvChange(w, 4, Cadena(tamanoPaquete.ToString()), Cadena(tamanoPaquete.ToString()));
        var nombre = Cadena("Microsoft SQL Server");
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + nombre.Length + 4));
        w.Write(new byte[] { 1, 0x74, 0, 0, 0x04 });
        w.Write(nombre);
        w.Write(new byte[] { 16, 0, 0, 0 });
        EscribirDone(w, Done, 0, 0);
    }

    void Transaccion(BinaryWriter w, byte[] p)
    {
        switch (BitConverter.ToUInt16(p, BitConverter.ToInt32(p, 0)))
        {
            case 5:
                // The isolation level in the request is not read. SQLite's BEGIN IMMEDIATE takes
                // the write lock for the whole database file, so other sessions' writes wait, up
                // to the 30000 ms busy timeout, until this transaction ends, where SQL Server
                // locks rows.
                Comando("BEGIN IMMEDIATE");
                EscribirEnvChange(w, 8, [8, .. BitConverter.GetBytes(++transaccion)], [0]);
                break;
            case 7: TerminarTransaccion("COMMIT", w); break;
            case 8: TerminarTransaccion("ROLLBACK", w); break;
        }
        EscribirDone(w, Done, 0, 0);
    }

    void TerminarTransaccion(string sql, BinaryWriter w)
    {
        if (db.Handle is { } h && SQLitePCL.raw.sqlite3_get_autocommit(h) == 0) Comando(sql);
        EscribirEnvChange(w, sql == "COMMIT" ? (byte)9 : (byte)10, [0], [8, .. BitConverter.GetBytes(transaccion)]);
    }

    void Comando(string sql)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    void Rpc(BinaryWriter w, byte[] p)
    {
        int i = BitConverter.ToInt32(p, 0);
        ushort largoNombre = BitConverter.ToUInt16(p, i);
        i += 2;
        string procedimiento = largoNombre == 0xFFFF ? (BitConverter.ToUInt16(p, i) == 10 ? "sp_executesql" : "") : Encoding.Unicode.GetString(p, i, largoNombre * 2);
        i += (largoNombre == 0xFFFF ? 2 : largoNombre * 2) + 2;
        var parametros = new List<(string Nombre, object Valor)>();
        while (i < p.Length)
        {
            string nombre = Encoding.Unicode.GetString(p, i + 1, p[i] * 2);
            i += 1 + p[i] * 2 + 1;
            parametros.Add((nombre, LeerValor(p, ref i)));
        }
        // Only sp_executesql is run; any other procedure name gets an error, where SQL Server
        // would execute the procedure.
        if (!procedimiento.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            EscribirError(w, "Procedimiento no soportado: " + procedimiento, DoneProc);
            return;
        }
        Ejecutar(w, (string)parametros[0].Valor, parametros.Skip(2).ToList(), true);
    }

    static object LeerValor(byte[] p, ref int i)
    {
        byte tipo = p[i++];
        if (tipo == 0xE7 || tipo == 0xEF)
        {
            ushort maximo = BitConverter.ToUInt16(p, i);
            i += 7;
            var texto = new MemoryStream();
            if (maximo != 0xFFFF)
            {
                ushort n = BitConverter.ToUInt16(p, i);
                i += 2;
                if (n == 0xFFFF) return null;
                texto.Write(p, i, n);
                i += n;
            }
            else
            {
                // nvarchar(max) comes as PLP: total length, then chunks ending with an empty one.
                bool nulo = BitConverter.ToUInt64(p, i) == ulong.MaxValue;
                i += 8;
                if (nulo) return null;
                for (int n; (n = BitConverter.ToInt32(p, i)) != 0; i += n) { i += 4; texto.Write(p, i, n); }
                i += 4;
            }
            return Encoding.Unicode.GetString(texto.ToArray());
        }
        byte escala = 0;
        if (tipo == 0x6A || tipo == 0x6C) { escala = p[i + 2]; i += 3; }
        else if (tipo is 0x26 or 0x68 or 0x6D or 0x6F) i++;
        else throw new InvalidDataException("Tipo de parámetro no soportado: " + tipo);
        int largo = p[i++];
        var b = p.AsSpan(i, largo).ToArray();
        i += largo;
        if (largo == 0) return null;
        switch (tipo)
        {
            case 0x26: return largo switch { 1 => b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) };
            case 0x68: return b[0] != 0;
            case 0x6D: return largo == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
            case 0x6F: return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3));
            default:
                var m = new byte[16];
                Array.Copy(b, 1, m, 0, largo - 1);
                return new decimal(BitConverter.ToInt32(m), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), b[0] == 0, escala);
        }
    }

    void Ejecutar(BinaryWriter w, string sql, List<(string Nombre, object Valor)> parametros, bool enProcedimiento)
    {
        byte done = enProcedimiento ? DoneInProc : Done;
        try
        {
            using var cmd = db.CreateCommand();
            // SQLite reads every statement of this project but the T-SQL select item alias=expression.
            cmd.CommandText = Regex.Replace(sql, @"(?<=^\s*SELECT\b.*?[\s,])(\w+)=([\w.]+)(?=.*\bFROM\b)", "$2 AS $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            foreach (var (nombre, valor) in parametros) cmd.Parameters.AddWithValue(nombre, valor ?? DBNull.Value);
            using var r = cmd.ExecuteReader();
            do
            {
                if (r.FieldCount == 0) continue;
                var filas = new List<object[]>();
                while (r.Read())
                {
                    var fila = new object[r.FieldCount];
                    r.GetValues(fila);
                    filas.Add(fila);
                }
                var esquema = r.GetSchemaTable().Rows;
                // Column types come from the declared table column. A computed column gets BIGINT,
                // FLOAT or NVARCHAR from its values, so a computed date, or a column whose values
                // are all null, reaches the client as nvarchar, where SQL Server reports the
                // expression's own type.
                var tipos = Enumerable.Range(0, r.FieldCount).Select(c =>
                    tiposDeclarados.GetValueOrDefault(esquema[c]["BaseTableName"] + "." + esquema[c]["BaseColumnName"])
                    ?? (filas.FirstOrDefault(f => f[c] != DBNull.Value)?[c] is long ? "BIGINT" : filas.Any(f => f[c] is double) ? "FLOAT" : "NVARCHAR")).ToArray();
                w.Write((byte)0x81);
                w.Write((ushort)r.FieldCount);
                for (int c = 0; c < r.FieldCount; c++)
                {
                    w.Write(0u);
                    w.Write((ushort)1);
                    EscribirTipo(w, tipos[c]);
                    w.Write(Cadena(r.GetName(c)));
                }
                foreach (var fila in filas)
                {
                    w.Write((byte)0xD1);
                    for (int c = 0; c < fila.Length; c++) EscribirValor(w, tipos[c], fila[c]);
                }
                EscribirDone(w, done, 0x11, filas.Count);
            } while (r.NextResult());
            if (r.RecordsAffected >= 0) EscribirDone(w, done, 0x11, r.RecordsAffected);
        }
        catch (Exception e)
        {
            EscribirError(w, e.Message, enProcedimiento ? DoneProc : Done);
            return;
        }
        if (enProcedimiento)
        {
            w.Write((byte)0x79);
            w.Write(0);
        }
        EscribirDone(w, enProcedimiento ? DoneProc : Done, 0, 0);
    }

    static (int Precision, int Escala) Decimales(string tipo)
    {
        var m = Regex.Match(tipo, @"\((\d+)\s*(?:,\s*(\d+))?\)");
        return m.Success ? (int.Parse(m.Groups[1].Value), m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0) : (18, 0);
    }

    static string Clase(string tipo)
    {
        var t = tipo.ToUpperInvariant();
        return t.StartsWith("BIGINT") || t.StartsWith("INTEGER") ? "BIGINT" : t.StartsWith("INT") ? "INT" : t.StartsWith("BIT") ? "BIT"
            : t.StartsWith("DECIMAL") || t.StartsWith("NUMERIC") ? "DECIMAL" : t.StartsWith("DATETIME") ? "DATETIME"
            : t.StartsWith("FLOAT") || t.StartsWith("REAL") ? "FLOAT" : "NVARCHAR";
    }

    static void EscribirTipo(BinaryWriter w, string tipo)
    {
        switch (Clase(tipo))
        {
            case "BIGINT": w.Write(new byte[] { 0x26, 8 }); break;
            case "INT": w.Write(new byte[] { 0x26, 4 }); break;
            case "BIT": w.Write(new byte[] { 0x68, 1 }); break;
            case "FLOAT": w.Write(new byte[] { 0x6D, 8 }); break;
            case "DATETIME": w.Write(new byte[] { 0x6F, 8 }); break;
            case "DECIMAL":
                var (precision, escala) = Decimales(tipo);
                w.Write(new byte[] { 0x6A, 17, (byte)precision, (byte)escala });
                break;
            default:
                w.Write((byte)0xE7);
                w.Write((ushort)8000);
                w.Write(Intercalacion);
                break;
        }
    }

    static void EscribirValor(BinaryWriter w, string tipo, object valor)
    {
        var clase = Clase(tipo);
        if (valor == DBNull.Value)
        {
            if (clase == "NVARCHAR") w.Write((ushort)0xFFFF);
            else w.Write((byte)0);
            return;
        }
        var c = CultureInfo.InvariantCulture;
        switch (clase)
        {
            case "BIGINT": w.Write((byte)8); w.Write(Convert.ToInt64(valor, c)); break;
            case "INT": w.Write((byte)4); w.Write(Convert.ToInt32(valor, c)); break;
            case "BIT": w.Write((byte)1); w.Write(Convert.ToBoolean(valor, c)); break;
            case "FLOAT": w.Write((byte)8); w.Write(Convert.ToDouble(valor, c)); break;
            case "DATETIME":
                var fecha = Convert.ToDateTime(valor, c);
                w.Write((byte)8);
                w.Write((fecha.Date - new DateTime(1900, 1, 1)).Days);
                w.Write((uint)Math.Round(fecha.TimeOfDay.TotalMilliseconds * 0.3));
                break;
            case "DECIMAL":
                var d = Convert.ToDecimal(valor, c);
                var entero = Math.Round(Math.Abs(d) * (decimal)Math.Pow(10, Decimales(tipo).Escala));
                var bits = decimal.GetBits(entero);
                w.Write((byte)17);
                w.Write((byte)(d < 0 ? 0 : 1));
                w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                break;
            default:
                var texto = Encoding.Unicode.GetBytes(Convert.ToString(valor, c));
                w.Write((ushort)texto.Length);
                w.Write(texto);
                break;
        }
    }

    static byte[] Cadena(string s) => [(byte)s.Length, .. Encoding.Unicode.GetBytes(s)];

    static void EscribirEnvChange(BinaryWriter w, byte tipo, byte[] nuevo, byte[] viejo)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + nuevo.Length + viejo.Length));
        w.Write(tipo);
        w.Write(nuevo);
        w.Write(viejo);
    }

    static void EscribirDone(BinaryWriter w, byte token, ushort estado, long filas)
    {
        w.Write(token);
        w.Write(estado);
        w.Write((ushort)0);
        w.Write(filas);
    }

    static void EscribirError(BinaryWriter w, string mensaje, byte done)
    {
        var cuerpo = new BinaryWriter(new MemoryStream());
        // Every error goes out as number 50000, class 16, state 1, with SQLite's message; SQL
        // Server sends the engine's own number, such as 2627 for a duplicate primary key, so
        // SqlException.Number is 50000 here.
        cuerpo.Write(50000);
        cuerpo.Write(new byte[] { 1, 16 });
        cuerpo.Write((ushort)mensaje.Length);
        cuerpo.Write(Encoding.Unicode.GetBytes(mensaje));
        cuerpo.Write(Cadena("SqlServer"));
        cuerpo.Write(Cadena(""));
        cuerpo.Write(1);
        var datos = ((MemoryStream)cuerpo.BaseStream).ToArray();
        w.Write((byte)0xAA);
        w.Write((ushort)datos.Length);
        w.Write(datos);
        EscribirDone(w, done, 0x02, 0);
    }
}
