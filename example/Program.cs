/*
 * Applies the schema, then saves a company, location and MSDS item named by the arguments and logs
 * their ids.
 */
using FluentAPI.Infastructure;
using FluentAPI.Logger;
using FluentAPI.Model;

namespace FluentAPI.Example
{
    /// <summary>
    /// Arguments: connection string, company name, location name, MSDS item name.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            ILogger logger = new ConsoleLogger();
            // Needs at least four arguments; indexes 0 to 3 are read without checks.
            var context = new ContextFactory(args[0]);

            // The schema is made or updated as the test fixture does it.
            var handler = context.Get().GetSchemaHandler();
            string script;
            if (handler.DatabaseExists() == false)
            {
                handler.CreateDatabase();
                script = handler.CreateDDLScript();
            }
            else
            {
                script = handler.CreateUpdateDDLScript(null);
            }
            // A null or empty script is skipped, so nothing is run or logged.
            if (!string.IsNullOrEmpty(script))
            {
                handler.ExecuteDDLScript(script);
                logger.Log("Schema applied");
            }

            // A fresh context, since each Get call builds a new one.
            var ctx = context.Get();
            var company = new Company() { Name = args[1] };
            var location = new Location() { Name = args[2], Company = company };
            var msdsItem = new MsdsItem() { Name = args[3], Location = location };
            // Both ends of each relation are set so the object graph is consistent before saving.
            company.Locations.Add(location);
            location.MsdsItems.Add(msdsItem);
            ctx.Add(company);
            ctx.SaveChanges();

            // Ids are read after SaveChanges; the placeholders are swapped so the name prints
            // first.
            logger.Log("Company {1} stored with id {0}", company.Id, company.Name);
            logger.Log("Location {1} stored with id {0}", location.Id, location.Name);
            logger.Log("MSDS item {1} stored with id {0}", msdsItem.Id, msdsItem.Name);
        }
    }
}
