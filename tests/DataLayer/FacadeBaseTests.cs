/*
 * Exercises the generic facade over the account-category table: inserting with a generated
 * identity, reading back by ID, querying by criteria with ordering, and saving a table of updates
 * and deletes. Each test prefixes its names with a random tag, so LIKE criteria match only its own
 * rows.
 */
using System;
using System.Data;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using MGS.Data;
using MGS.Infra.Tiers;
using Xunit;

namespace Dalvonor.Treasury.Tests.DataLayer
{
    // The data layer against the PostgreSQL database that db/setup.sh creates.
    public class FacadeBaseTests
    {
        /// <summary>
        /// The facade is built from the table type alone, with no dedicated subclass.
        /// </summary>
        private readonly BusinessFacadeLayerBase categories = new BusinessFacadeLayerBase(typeof(FinAccCategoryTable));
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        private float AddCategory(string name)
        {
            FinAccCategoryTable table = (FinAccCategoryTable)categories.CreateTable();
            FinAccCategoryTableBase.FinAccCategoryDataRowBase row = table.NewRow();
            row.CategoryPersianName = name;
            table.Rows.Add(row.ADODataRow);
            Identity id;
            categories.Insert(row.GetFreeDataRow(), out id);
            // The identity column comes back as float, hence the cast and the float IDs throughout
            // these tests.
            return (float)id.Columns[0].Value;
        }

        [Fact]
        public void InsertedRowReadsBackByItsNewIdentity()
        {
            float id = AddCategory("حساب " + tag);

            Assert.True(id > 0);
            Identity key = new Identity(FinAccCategoryTableBase.FinAccCategoryID);
            key.Columns[0].Value = id;
            DataRow row = (DataRow)categories.GetByID(key);
            Assert.Equal("حساب " + tag, row[FinAccCategoryTableBase.CategoryPersianName.ColumnName]);
            Assert.IsType<float>(row[FinAccCategoryTableBase.FinAccCategoryID.ColumnName]);
        }

        [Fact]
        public void CriteriaQueryReturnsMatchingRowsInOrder()
        {
            // Only the two names that begin with the tag match "tag%"; "other " + tag fails the
            // prefix.
            AddCategory(tag + " b");
            AddCategory(tag + " a");
            AddCategory("other " + tag);
            OrderBy order = new OrderBy();
            order.Add(new OrderByItem(FinAccCategoryTableBase.CategoryPersianName.ColumnName, OrderingType.Descending));

            // Descending order on the name puts " b" before " a".
            DataTable found = (DataTable)categories.GetByCriteria(
                Criteria.LikeCriteria(FinAccCategoryTableBase.CategoryPersianName.ColumnName, tag + "%"), order);

            Assert.Equal(2, found.Rows.Count);
            Assert.Equal(tag + " b", found.Rows[0]["CategoryPersianName"]);
            Assert.Equal(tag + " a", found.Rows[1]["CategoryPersianName"]);
        }

        [Fact]
        public void SavedChangesUpdateAndDeleteRows()
        {
            float kept = AddCategory(tag + " kept");
            float dropped = AddCategory(tag + " dropped");
            // LoadData reads with the criteria set on the facade, so Data holds just the two
            // tagged rows.
            categories.Criteria = Criteria.LikeCriteria(FinAccCategoryTableBase.CategoryPersianName.ColumnName, tag + "%");
            categories.LoadData();
            DataTable table = categories.Data.ADODataTable;
            // Every row except kept is marked deleted, so SaveChanges writes one update and one
            // delete.
            foreach (DataRow row in table.Select())
            {
                if ((float)row["FinAccCategoryID"] == kept) row["CategoryEnglishName"] = "Kept";
                else row.Delete();
            }

            categories.SaveChanges(table);

            // LoadData returns the number of rows it loaded under the same criteria.
            Assert.Equal(1, categories.LoadData());
            DataRow left = categories.Data.Rows[0];
            Assert.Equal(kept, (float)left["FinAccCategoryID"]);
            Assert.Equal("Kept", left["CategoryEnglishName"]);
            Assert.Equal(0, categories.GetRecordCount(Criteria.EqualCriteria(FinAccCategoryTableBase.FinAccCategoryID.ColumnName, dropped)));
        }
    }
}
