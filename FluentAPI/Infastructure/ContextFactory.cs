using FluentAPI.Model;

using Telerik.OpenAccess;

namespace FluentAPI.Infastructure
{
    public class ContextFactory : IContextFactory
    {
        private readonly string connectionString;

        public ContextFactory(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// A new context with the default mapping of the model on each call.
        /// </summary>
        public OpenAccessContext Get()
        {
            return new OpenAccessContext(connectionString, new DemoMetadataSource());
        }
    }
}
