using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;
using ZENSANIA.Data;
using ZENSANIA.Data.Access;

namespace ReportHost
{
    /// <summary>
    /// Runs a report's query text, with its parameters bound, on an SQLite database file and returns its rows.
    /// </summary>
    internal class SqliteDataAccessor : IDataAccessor
    {
        private readonly string path;

        public SqliteDataAccessor(string path)
        {
            this.path = path;
        }

        public Matrix QueryMatrix(string sql, IDictionary<string, object> parameters = null)
        {
            using (var connection = new SqliteConnection("Data Source=" + path))
            {
                connection.Open();
                using (var command = new SqliteCommand(sql, connection))
                {
                    if (parameters != null)
                        foreach (var parameter in parameters)
                            command.Parameters.AddWithValue(parameter.Key, parameter.Value);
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
}
