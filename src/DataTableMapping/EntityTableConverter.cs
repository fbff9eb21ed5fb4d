/*
 * Converts ORM tables and entities into System.Data DataTables, in two parallel paths. For ITable
 * and IEntity, a SetTableSchema overload builds the columns from each column's DbType, and a
 * NewDataRow overload copies one entity into a row. For BaseDataEntity, the schema comes from
 * GetColumns and prefers a backing property's CLR type. In both paths the row builder writes
 * values by position, so it relies on the entity's column order matching the order in which the
 * schema added its columns. The public entry points always build the schema first and then add
 * rows in input order.
 */
using System;
using System.Collections.Generic;
using System.Data;

using ZENSANIA.Data.ORM;
using ZENSANIA.Data;


namespace DataTableMapping
{
    internal static class EntityTableConverter
    {
        /// <summary>
        /// 依据指定的实体表改变生成数据表的行模式
        /// </summary>
        /// <param name="table">实体表</param>
        private static DataTable SetTableSchema(this ITable table)
        {
            DataTable dataTable = new DataTable();
            foreach (Column column in table.Columns)
            {
                Type type = null;
                // DbType to CLR type mapping: for example, Date, DateTime and Time all become a
                // DateTime column, Currency becomes decimal, and any DbType not listed falls to
                // object.
                switch (column.DataType)
                {
                    case DbType.Byte:
                        type = typeof(byte);
                        break;
                    case DbType.Int16:
                        type = typeof(short);
                        break;
                    case DbType.Int32:
                        type = typeof(int);
                        break;
                    case DbType.Int64:
                        type = typeof(long);
                        break;
                    case DbType.UInt16:
                        type = typeof(ushort);
                        break;
                    case DbType.AnsiString:
                    case DbType.String:
                    case DbType.AnsiStringFixedLength:
                    case DbType.StringFixedLength:
                    case DbType.Xml:
                        type = typeof(string);
                        break;
                    case DbType.Binary:
                        type = typeof(byte[]);
                        break;
                    case DbType.Boolean:
                        type = typeof(bool);
                        break;
                    case DbType.UInt32:
                        type = typeof(uint);
                        break;
                    case DbType.UInt64:
                        type = typeof(ulong);
                        break;
                    case DbType.Single:
                        type = typeof(float);
                        break;
                    case DbType.Date:
                    case DbType.DateTime:
                    case DbType.Time:
                        type = typeof(DateTime);
                        break;
                    case DbType.Guid:
                        type = typeof(Guid);
                        break;
                    case DbType.Double:
                        type = typeof(double);
                        break;
                    case DbType.Currency:
                    case DbType.Decimal:
                        type = typeof(decimal);
                        break;
                    case DbType.Object:
                    case DbType.VarNumeric:
                        type = typeof(object);
                        break;
                    default:
                        type = typeof(object);
                        break;
                }
                dataTable.Columns.Add(new DataColumn(column.Name, type));
            }
            return dataTable;
        }

        /// <summary>
        /// 生成数据行
        /// </summary>
        /// <param name="table">数据表</param>
        /// <param name="entity">实体</param>
        private static DataRow NewDataRow(this DataTable table, IEntity entity)
        {
            var dataRow = table.NewRow();
            // Assumes entity.Columns lists columns in the same order as the Table.Columns used for
            // the schema, since values are written by position rather than by name.
            for (ushort index = 0; index < entity.Columns.Count; index++)
            {
                var entityColumn = entity.Columns[index];
                if (((IBaseDataEntity)entity)[entityColumn] != null)
                    dataRow[index] = ((IBaseDataEntity)entity)[entityColumn];
                else
                {
                    // A null value is filled by DbType: numeric types get 0, so a null Int32
                    // becomes 0, while everything else gets DBNull, including Byte, Boolean and
                    // String; for example, a null Byte column stays DBNull.
                    switch (entityColumn.DataType)
                    {
                        case DbType.Decimal:
                        case DbType.Double:
                        case DbType.Int16:
                        case DbType.Int32:
                        case DbType.Int64:
                        case DbType.Single:
                        case DbType.UInt16:
                        case DbType.UInt32:
                        case DbType.UInt64:
                            dataRow[index] = 0;
                            break;
                        default:
                            dataRow[index] = System.DBNull.Value;
                            break;
                    }
                }
            }
            return dataRow;
        }

        /// <summary>
        /// 依据基数据集，导出实体数据
        /// </summary>
        internal static DataTable ConvertTableToDataTable(this ITable table)
        {
            // The schema comes from the table, then each entry of table.Rows becomes one DataRow,
            // added in row order; with no rows the result is an empty table that still has its
            // columns.
            var dataTable = table.SetTableSchema();
            for (int index = 0;index < table.Rows.Count; index++)
            {
                dataTable.Rows.Add(dataTable.NewDataRow(table.Rows[index]));
            }
            return dataTable;
        }

        /// <summary>
        /// 依据基数据集，导出实体数据
        /// </summary>
        internal static DataTable ConvertEntityToTable(this IEntity entity)
        {
            // Uses the schema of the entity's owning Table and adds exactly one row holding this
            // entity's values.
            var dataTable = entity.Table.SetTableSchema();
            dataTable.Rows.Add(dataTable.NewDataRow(entity));
            return dataTable;
        }

        /// <summary>
        /// Same role as the ITable overload, but reads the columns from entity.GetColumns(), so a
        /// property-backed column can get a more specific type than its DbType implies.
        /// </summary>
        private static DataTable SetTableSchema(this BaseDataEntity entity)
        {
            var dataTable = new DataTable();
            var columns = entity.GetColumns();
            foreach (var column in columns)
            {
                Type type;
                // When a column is backed by a property, the property's CLR type wins over the
                // DbType mapping. A DataTable takes no Nullable<> column, so an int? property gives
                // an int column, and its nulls go in as DBNull.
                if (column.Property != null)
                {
                    type = Nullable.GetUnderlyingType(column.Property.PropertyType) ?? column.Property.PropertyType;
                }
                else
                {
                    switch (column.DataType)
                    {
                        case DbType.Byte:
                            type = typeof(byte);
                            break;
                        case DbType.Int16:
                            type = typeof(short);
                            break;
                        case DbType.Int32:
                            type = typeof(int);
                            break;
                        case DbType.Int64:
                            type = typeof(long);
                            break;
                        case DbType.UInt16:
                            type = typeof(ushort);
                            break;
                        case DbType.AnsiString:
                        case DbType.String:
                        case DbType.AnsiStringFixedLength:
                        case DbType.StringFixedLength:
                        case DbType.Xml:
                            type = typeof(string);
                            break;
                        case DbType.Binary:
                            type = typeof(byte[]);
                            break;
                        case DbType.Boolean:
                            type = typeof(bool);
                            break;
                        case DbType.UInt32:
                            type = typeof(uint);
                            break;
                        case DbType.UInt64:
                            type = typeof(ulong);
                            break;
                        case DbType.Single:
                            type = typeof(float);
                            break;
                        case DbType.Date:
                        case DbType.DateTime:
                        case DbType.Time:
                            type = typeof(DateTime);
                            break;
                        case DbType.Guid:
                            type = typeof(Guid);
                            break;
                        case DbType.Double:
                            type = typeof(double);
                            break;
                        case DbType.Currency:
                        case DbType.Decimal:
                            type = typeof(decimal);
                            break;
                        case DbType.Object:
                        case DbType.VarNumeric:
                            type = typeof(object);
                            break;
                        default:
                            type = typeof(object);
                            break;
                    }
                }
                // Columns are added in GetColumns order; NewDataRow below depends on that same
                // order when it writes by index.
                dataTable.Columns.Add(column.Name, type);
            }
            return dataTable;
        }

        /// <summary>
        /// Row builder for BaseDataEntity, with three sources in priority order: the backing
        /// property, then the entity indexer, then a default chosen by DbType.
        /// </summary>
        private static DataRow NewDataRow(this DataTable table, BaseDataEntity entity)
        {
            var dataRow = table.NewRow();
            var columns = entity.GetColumns();
            for (ushort index = 0; index < columns.Count; index++)
            {
                var column = columns[index];
                // Property-backed columns always take the property value read by reflection, a null
                // as DBNull. The zero or blank fill below applies only to columns without a
                // property.
                if (column.Property != null)
                    dataRow[index] = column.Property.GetValue(entity, null) ?? System.DBNull.Value;
                else if (entity[column] != null)
                    dataRow[index] = entity[column];
                else
                {
                    // Defaults for columns with no property and a null indexer value: numeric
                    // DbTypes get 0, others get DBNull; for example, a Decimal column becomes 0
                    // and an AnsiString column becomes DBNull.
                    switch (column.DataType)
                    {
                        case DbType.Decimal:
                        case DbType.Double:
                        case DbType.Int16:
                        case DbType.Int32:
                        case DbType.Int64:
                        case DbType.Single:
                        case DbType.UInt16:
                        case DbType.UInt32:
                        case DbType.UInt64:
                            dataRow[index] = 0;
                            break;
                        default:
                            dataRow[index] = System.DBNull.Value;
                            break;
                    }
                }
            }
            return dataRow;
        }

        /// <summary>
        /// 依据基数据集，导出实体数据
        /// </summary>
        internal static DataTable ToDataTable(this BaseDataEntity entity)
        {
            // Produces a one-row table whose schema and values both come from this single entity.
            var dataTable = entity.SetTableSchema();
            dataTable.Rows.Add(dataTable.NewDataRow(entity));
            return dataTable;
        }

        /// <summary>
        /// 依据基数据集，导出实体数据
        /// </summary>
        internal static DataTable ConvertEntityList(this IList<BaseDataEntity> dataList)
        {
            // An empty list returns null rather than an empty table, so callers must check for
            // null before using the result.
            if (dataList.Count == 0) return null;
            // The schema comes from a new instance of the first item's runtime type, made by
            // Activator, so that type needs a public parameterless constructor; every item is then
            // written against that one column layout by position.
            var entity = Activator.CreateInstance(dataList[0].GetType()) as BaseDataEntity;
            var dataTable = entity.SetTableSchema();
            foreach (var item in dataList)
                dataTable.Rows.Add(dataTable.NewDataRow(item));
            return dataTable;
        }
    }
}
