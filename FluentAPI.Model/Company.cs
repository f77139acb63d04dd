/*
 * Models a company with an integer id, a name and a list of its locations, and meets the IEntity
 * id contract.
 */
using System.Collections.Generic;
using Telerik.OpenAccess;

namespace FluentAPI.Model
{
    public class Company : IEntity
    {
        public virtual int Id { get; set; }

        public virtual string Name { get; set; }

        public virtual IList<Location> Locations
        {
            get
            {
                return locations;
            }
        }

        /// <summary>
        /// Created with each instance and never replaced, since Locations has no setter; callers
        /// change only its contents.
        /// </summary>
        IList<Location> locations = new List<Location>();
    }
}
