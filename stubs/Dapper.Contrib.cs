// Stand-in for the NuGet package Dapper.Contrib, which no registry here serves: the attributes and
// the extension calls that AccesoDatos makes, built on the real Dapper. The table comes from
// [Table], the key columns from [ExplicitKey], the written columns from the public properties
// without [Write(false)]; every value goes as a parameter.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Dapper.Contrib.Extensions
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string tableName) { Name = tableName; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ExplicitKeyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class WriteAttribute : Attribute
    {
        public WriteAttribute(bool write) { Write = write; }
        public bool Write { get; }
    }

    public static class SqlMapperExtensions
    {
        public static T Get<T>(this IDbConnection connection, object id, IDbTransaction transaction = null) where T : class
        {
            var parametros = new DynamicParameters();
            parametros.Add("id", id);
            return connection.QueryFirstOrDefault<T>("SELECT * FROM " + Tabla(typeof(T)) + " WHERE " + Claves(typeof(T)).Single().Name + "=@id", parametros, transaction);
        }

        public static IEnumerable<T> GetAll<T>(this IDbConnection connection, IDbTransaction transaction = null) where T : class
        {
            return connection.Query<T>("SELECT * FROM " + Tabla(typeof(T)), transaction: transaction);
        }

        /// <summary>
        /// A collection inserts a row for each of its items.
        /// </summary>
        public static long Insert<T>(this IDbConnection connection, T entityToInsert, IDbTransaction transaction = null) where T : class
        {
            var tipo = Entidad(typeof(T));
            var columnas = Columnas(tipo).Select(p => p.Name).ToList();
            return connection.Execute("INSERT INTO " + Tabla(tipo) + " (" + string.Join(",", columnas) + ") VALUES (@" + string.Join(",@", columnas) + ")", entityToInsert, transaction);
        }

        public static bool Update<T>(this IDbConnection connection, T entityToUpdate, IDbTransaction transaction = null) where T : class
        {
            var tipo = Entidad(typeof(T));
            return connection.Execute("UPDATE " + Tabla(tipo) + " SET " + Igualdades(Columnas(tipo).Except(Claves(tipo)), ",") + " WHERE " + Igualdades(Claves(tipo), " AND "), entityToUpdate, transaction) > 0;
        }

        public static bool Delete<T>(this IDbConnection connection, T entityToDelete, IDbTransaction transaction = null) where T : class
        {
            var tipo = Entidad(typeof(T));
            return connection.Execute("DELETE FROM " + Tabla(tipo) + " WHERE " + Igualdades(Claves(tipo), " AND "), entityToDelete, transaction) > 0;
        }

        static Type Entidad(Type tipo)
        {
            var coleccion = new[] { tipo }.Concat(tipo.GetInterfaces()).FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return coleccion?.GetGenericArguments()[0] ?? tipo;
        }

        /// <summary>
        /// A class without [Table] makes this throw, where Dapper.Contrib falls back to a table
        /// name built from the type's name.
        /// </summary>
        static string Tabla(Type tipo) => tipo.GetCustomAttribute<TableAttribute>().Name;

        /// <summary>
        /// Dapper.Contrib also leaves [Computed] properties out of Insert and Update; only
        /// [Write(false)] does so here.
        /// </summary>
        static IEnumerable<PropertyInfo> Columnas(Type tipo) => tipo.GetProperties().Where(p => p.GetCustomAttribute<WriteAttribute>()?.Write != false);

        /// <summary>
        /// Only [ExplicitKey] marks keys here; Dapper.Contrib also takes [Key] and, lacking both, a
        /// property named Id.
        /// </summary>
        static IEnumerable<PropertyInfo> Claves(Type tipo) => tipo.GetProperties().Where(p => p.IsDefined(typeof(ExplicitKeyAttribute)));

        static string Igualdades(IEnumerable<PropertyInfo> propiedades, string separador) => string.Join(separador, propiedades.Select(p => p.Name + "=@" + p.Name));
    }
}
