using System;
using System.Linq;
using Mono.Data.Sqlite;
using ZENSANIA.Data;
using ZENSANIA.Data.Access;

namespace ReportHost
{
    /// <summary>
    /// Runs a report's query text, as it is, on an SQLite database file and returns its rows.
    /// </summary>
    internal class SqliteDataAccessor : IDataAccessor
    {
        private readonly string path;

        public SqliteDataAccessor(string path)
        {
            this.path = path;
        }

        public Matrix QueryMatrix(string sql)
        {
            using (var connection = new SqliteConnection("Data Source=" + path))
            {
                connection.Open();
                using (var command = new SqliteCommand(sql, connection))
                using (var reader = command.ExecuteReader())
                {
                    var matrix = new Matrix(Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray());
                    while (reader.Read())
                    {
                        var values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        matrix.Rows.Add(values.Select(value => value is DBNull ? null : value).ToArray());
                    }
                    return matrix;
                }
            }
        }
    }
}
