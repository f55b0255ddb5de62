/*
 * Calls ProductUpdatingForm's private AddNewProduct and SetDefaultProduct by reflection, on two
 * tables this test creates, and checks that each field lands in its own column. Every Symbols
 * property is set to its own column's suffix, so a value written to the wrong column shows up as a
 * mismatch. The methods use the shared connection, which is opened before the calls and closed
 * after them.
 */
using System.Linq;
using System.Reflection;
using AppData;
using EasyBourse.Products;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace Portfolio.Tests
{
    // The symbols update (ProductUpdatingForm) is of another version: nothing here opens it and its
    // page is on an outside host. Its inserts run through its own methods, on the tables as its SQL
    // names them.
    public class ProductUpdatingTests
    {
        /// <summary>
        /// The column suffixes in the order they are checked; each one is also the value expected
        /// in its column.
        /// </summary>
        static readonly string[] Fields = { "name", "fullname", "subid", "inscode", "instrumentid", "latinsymbol", "latinname", "companycode", "cisin", "deven", "flow", "lsoc30", "cgdsval", "cgrvalcot", "ymarnsc", "ccomval", "csosecval", "yval" };

        [Fact]
        public void ANewSymbolIsStoredInItsOwnColumns()
        {
            TestDatabase.Create();
            User.CurrentUser = new User(1, "admin");
            // Builds "[product_name] TEXT(50), " and so on for every field, ending with [user_id]
            // LONG. Only products adds a priority column.
            string columns = string.Concat(Fields.Select(field => "[product_" + field + "] TEXT(50), ")) + "[user_id] LONG";
            TestDatabase.Value("CREATE TABLE products ([id] COUNTER PRIMARY KEY, " + columns + ", [priority] LONG)");
            TestDatabase.Value("CREATE TABLE defaultproducts ([id] COUNTER PRIMARY KEY, " + columns + ")");
            Symbols symbol = new Symbols { ProductName = "name", ProductFullName = "fullname", ProductSubID = "subid", ProductInsCode = "inscode", ProductInstrumentID = "instrumentid", ProductLatinSymbol = "latinsymbol", ProductLatinName = "latinname", ProductCompanyCode = "companycode", ProductCIsin = "cisin", ProductDEven = "deven", ProductFlow = "flow", ProductLSoc30 = "lsoc30", ProductCGdSVal = "cgdsval", ProductCGrValCot = "cgrvalcot", ProductYMarNSC = "ymarnsc", ProductCComVal = "ccomval", ProductCSoSecVal = "csosecval", ProductYVal = "yval" };

            using (ProductUpdatingForm form = new ProductUpdatingForm())
            {
                Utils.OpenConnection();
                // The 7 passed here must come back in products.priority.
                typeof(ProductUpdatingForm).GetMethod("AddNewProduct", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { 7, symbol });
                typeof(ProductUpdatingForm).GetMethod("SetDefaultProduct", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { symbol });
                ConnectionHolder.Connection.Close();
            }

            foreach (string table in new[] { "products", "defaultproducts" })
            {
                // Each table must hold exactly the one row read here, with its columns matching
                // Fields in order and user_id 1 from CurrentUser.
                Assert.Equal<object>(Fields, Fields.Select(field => TestDatabase.Value("SELECT [product_" + field + "] FROM " + table)));
                Assert.Equal(1, TestDatabase.Value("SELECT [user_id] FROM " + table));
            }
            Assert.Equal(7, TestDatabase.Value("SELECT [priority] FROM products"));
        }
    }
}
