namespace FluentAPI.Model
{
    using System.Collections.Generic;

    public class Location : IEntity
    {
        public Location()
        {
        }

        public virtual int Id { get; set; }

        public virtual string Name { get; set; }

        public virtual Company Company { get; set; }

        public virtual int CompanyId { get; set; }

        /// <summary>
        /// No setter, so callers add or remove items on the returned list rather than replacing it.
        /// </summary>
        public virtual IList<MsdsItem> MsdsItems {
            get
            {
                return this.msdsItems;
            }
        }
        /// <summary>
        /// Initialized at construction, so this class's getter never returns null, even for a new
        /// Location.
        /// </summary>
        private IList<MsdsItem> msdsItems = new List<MsdsItem>();
    }
}
