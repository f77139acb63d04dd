/*
 * Integration tests that run against a local PostgreSQL database through contexts obtained from
 * ContextFactory. Fixture setup runs once: it fills the database name into the connection string
 * and builds the factory and the console logger that every test shares. Create_A_Test_Database
 * creates the database and applies a full DDL script, or applies an update script when the
 * database already exists. The other tests insert companies, locations and MSDS items, check that
 * saving assigns positive ids, and so need that schema in place.
 */
using System;

using FluentAPI.Infastructure;
using FluentAPI.Model;
using FluentAPI.Logger;

using NUnit.Framework;

using Telerik.OpenAccess;


namespace FluentAPI.Tests
{
    [TestFixture]
    [Category("Integration")]
    public class Forward_Mapping_Tests
    {
        /// <summary>
        /// Built once in fixture setup; each test asks it for a context with Get.
        /// </summary>
        IContextFactory context;
        ILogger logger;

        /// <summary>
        /// {0} is filled with databaseName once in fixture setup; the two-second connect timeout
        /// makes an absent PostgreSQL server fail fast.
        /// </summary>
        private string connectionString = "Host=localhost;Database={0};Username=postgres;Password=postgres;Timeout=2";
        private string databaseName = "FluentAPI_Tests";

        [TestFixtureSetUp]
        public void TextFixtureSetup()
        {
            // Must come before the factory is built, because the factory receives the completed
            // string.
            connectionString = string.Format(connectionString, databaseName);
            context = new ContextFactory(connectionString);
            logger = new ConsoleLogger();
        }

        [Test]
        public void Create_A_Test_Database()
        {
            var ctx = context.Get();

            var handler = ctx.GetSchemaHandler();

            string script;

            // A missing database is created and given the full DDL script; an existing one gets an
            // update script from CreateUpdateDDLScript instead.
            if (handler.DatabaseExists() == false)
            {
                handler.CreateDatabase();
                script = handler.CreateDDLScript();
            }
            else
            {
                script = handler.CreateUpdateDDLScript(null);
            }

            // An empty script means there is nothing to apply, and the test then passes after
            // logging diagnostics; connectionString is never empty once setup has run.
            if (!string.IsNullOrEmpty(script) && !string.IsNullOrEmpty(connectionString))
            {
                try
                {
                    logger.Log("Creating test database");
                    handler.ExecuteDDLScript(script);
                    logger.Log("Test database created");
                }
                catch (Exception e)
                {
                    // Failure is logged and rethrown, so this test fails when the schema was not applied.
                    logger.Log("Creating test database failed with: {0}", e.Message);
                    throw;
                }
            }
            else
            {
                logger.Log("No DDL script Executed.");
                logger.Log("Connection string was: {0}", connectionString);
                logger.Log("DDL script was: {0}", script);
            }
        }

        [Test]
        public void Should_Create_Company()
        {
            var ctx = context.Get();

            string expecedName = "Alpha Company";
            var expedtedCompany = new Company() { Name = expecedName };
            ctx.Add(expedtedCompany);
            // Id is read only after SaveChanges, the step that writes the company and is expected
            // to fill in its key.
            ctx.SaveChanges();

            Assert.IsTrue(expedtedCompany.Id > 0, "An id was not returned");
        }

        [Test]
        public void Should_Create_Location()
        {
            var ctx = context.Get();

            string expecedCompanyName = "Beta Company";
            string expectedLocationName = "Area 1";
            var company = new Company() { Name = expecedCompanyName };
            var location = new Location() { Name = expectedLocationName };

            // The company is saved first, so the second SaveChanges links the location to a row
            // that is already stored.
            ctx.Add(company);
            ctx.SaveChanges();

            location.Company = company;
            // Setting both ends keeps the navigation property and the collection consistent in
            // memory. The location is never passed to Add and is expected to be saved through the
            // company's collection.
            company.Locations.Add(location);
            ctx.SaveChanges();

            Assert.IsTrue(expectedLocationName == location.Name, "The expected Location Name does not match");
            Assert.IsTrue(location.Id > 0, "An id was not returned");
            // Count reads the in-memory collection filled above, so it is 1 even without reloading
            // from the database.
            Assert.IsTrue(company.Locations.Count == 1);
        }

        [Test]
        public void Should_Create_Location_Without_Company()
        {
            var ctx = context.Get();

            // DemoMetadataSource makes foreign keys nullable, so a location is stored with no company.
            var location = new Location() { Name = "Area 0" };
            ctx.Add(location);
            ctx.SaveChanges();

            Assert.IsTrue(location.Id > 0, "An id was not returned");
        }

        [Test]
        public void Should_Create_MsdsItem()
        {
            var ctx = context.Get();

            string expecedCompanyName = "Espilon Company";
            string expectedLocationName = "Dorm 1";


            // Sample values for the item's text and hazard properties; the item is saved only
            // after its company and location exist.
            var msdsItem = new MsdsItem()
            {
                CreatedBy = "@SampleUser",
                FileName = "Fake.pdf",
                FireRisk = HazardLevel.Minimal,
                HealthRisk = HazardLevel.Serious,
                IsArchived = false,
                ManufacturerAddress = "2044 Recursive loop",
                ManufacturerName = "A1 Telerik Manufacturing",
                Name = "JustClean",
                PartNumber = "9999",
                ProductState = "Solid",
                ReactivityHazard = HazardLevel.Severe,
                SpecialHazard = SpecialHazard.Radioactive,
                Usage = "Cleaner",
                Warning = "Should not come in contact with skin."
            };
            var company = new Company() { Name = expecedCompanyName };
            var location = new Location() { Name = expectedLocationName };

            ctx.Add(company);
            ctx.SaveChanges();

            location.Company = company;
            company.Locations.Add(location);
            ctx.SaveChanges();

            // Same pattern one level deeper: the item joins the saved location's collection and
            // reaches the database through that link rather than through Add.
            msdsItem.Location = location;
            location.MsdsItems.Add(msdsItem);
            ctx.SaveChanges();

            Assert.IsTrue(msdsItem.Id > 0, "An id was not returned");
            // Checks the in-memory collection after the save, which holds only the item added
            // above.
            Assert.IsTrue(location.MsdsItems.Count == 1);
        }
    }
}
