using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataTableMapping;
using Xunit;
using ZENSANIA.Data;
using ZENSANIA.Data.ORM;
using ZENSANIA.Report.Controls;

namespace ReportControls.Tests
{
    /// <summary>The caller's own entity table and rows, as a caller hands them in.</summary>
    internal class EntityTable : ITable
    {
        public EntityTable(params Column[] columns)
        {
            Columns = columns.ToList();
        }

        public IList<Column> Columns { get; }

        public IList<IEntity> Rows { get; } = new List<IEntity>();

        public EntityTable Add(params object[] values)
        {
            Rows.Add(new Entity(this, values));
            return this;
        }

        private class Entity : IEntity, IBaseDataEntity
        {
            private readonly EntityTable table;
            private readonly object[] values;

            public Entity(EntityTable table, object[] values)
            {
                this.table = table;
                this.values = values;
            }

            public IList<Column> Columns => table.Columns;

            public ITable Table => table;

            public object this[Column column] => values[table.Columns.IndexOf(column)];
        }
    }

    public class Order : BaseDataEntity
    {
        public int Id { get; set; }

        public string Customer { get; set; }

        public int? Quantity { get; set; }
    }

    public class DataConversionTests
    {
        private static Column Column(string name, DbType type) => new Column { Name = name, DataType = type };

        private static ReportViewer Bind(string dataSet, object data)
        {
            var viewer = new ReportViewer();
            viewer.SourceRdl = Ui.Layout(dataSet);
            viewer.DataObject = data;
            return viewer;
        }

        [Fact]
        public void TableAndEntity_FillTheirDataSets_WithZeroOrBlankForEmptyFields()
        {
            var table = new EntityTable(Column("Id", DbType.Int32), Column("Name", DbType.String)).Add(1, "A").Add(null, null);

            Assert.Equal(new[] { "Id\tName", "1\tA", "0\t" }, Ui.Lines(Bind("DataSetTable", table)));
            Assert.Equal(new[] { "Id\tName", "1\tA" }, Ui.Lines(Bind("DataSetEntity", table.Rows[0])));
        }

        [Fact]
        public void TableColumns_AreTypedByDbType_AndOnlyNumbersFillWithZero()
        {
            var table = new EntityTable(Column("Count", DbType.Int64), Column("Price", DbType.Currency), Column("At", DbType.DateTimeOffset))
                .Add(null, null, null);

            DataTable result = EntityTableConverter.ConvertTableToDataTable(table);

            Assert.Equal(new[] { typeof(long), typeof(decimal), typeof(object) }, result.Columns.Cast<DataColumn>().Select(c => c.DataType));
            Assert.Equal(new object[] { 0L, DBNull.Value, DBNull.Value }, result.Rows[0].ItemArray);
        }

        [Fact]
        public void BaseEntity_TakesItsPropertyTypes_WithANullableAsItsUnderlyingType()
        {
            var order = new Order { Id = 7, Customer = "Ann", Quantity = null };

            Assert.Equal(new[] { "Id\tCustomer\tQuantity", "7\tAnn\t" }, Ui.Lines(Bind("DataSetBaseEntity", order)));
            DataTable result = EntityTableConverter.ToDataTable(order);
            Assert.Equal(new[] { typeof(int), typeof(string), typeof(int) }, result.Columns.Cast<DataColumn>().Select(c => c.DataType));
            Assert.Equal(DBNull.Value, result.Rows[0]["Quantity"]);
        }

        [Fact]
        public void EntityList_GivesARowPerItem_AndNullWhenEmpty()
        {
            var list = new List<BaseDataEntity> { new Order { Id = 1, Quantity = 3 }, new Order { Id = 2, Customer = "Bo" } };

            DataTable result = EntityTableConverter.ConvertEntityList(list);

            Assert.Equal(new object[] { 1, DBNull.Value, 3 }, result.Rows[0].ItemArray);
            Assert.Equal(new object[] { 2, "Bo", DBNull.Value }, result.Rows[1].ItemArray);
            Assert.Null(EntityTableConverter.ConvertEntityList(new List<BaseDataEntity>()));
        }

        [Fact]
        public void Matrix_TypesEachColumnByItsFirstValue_ObjectWhenAllNull()
        {
            var matrix = new Matrix("Id", "Name", "Note");
            matrix.Rows.Add(new object[] { null, "a", null });
            matrix.Rows.Add(new object[] { 5L, null, null });

            DataTable result = matrix.ToDataTable();

            Assert.Equal(new[] { typeof(long), typeof(string), typeof(object) }, result.Columns.Cast<DataColumn>().Select(c => c.DataType));
            Assert.Equal(new object[] { DBNull.Value, "a", DBNull.Value }, result.Rows[0].ItemArray);
            Assert.Equal(new object[] { 5L, DBNull.Value, DBNull.Value }, result.Rows[1].ItemArray);
        }
    }
}
