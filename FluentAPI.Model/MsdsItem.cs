/*
 * Entity record for one product entry, holding part and manufacturer details, three HazardLevel
 * ratings plus a SpecialHazard, a stored file name, an archive flag and a Location kept both as a
 * LocationId key and as a navigation property. Every property is virtual, so derived types can
 * override it.
 */
using System;
using Telerik.OpenAccess;



namespace FluentAPI.Model
{
	public class MsdsItem : IEntity
	{
        public MsdsItem()
        {
            // DateTime.Today sets the creation date to today at midnight, with no time part;
            // callers may overwrite it.
            CreatedDate = DateTime.Today;
        }

        public virtual int Id { get; set; }
        public virtual string PartNumber { get; set; }

        public virtual string Name { get; set; }

        public virtual string ManufacturerName { get; set; }

        public virtual string ManufacturerAddress { get; set; }

        public virtual string Usage { get; set; }

        public virtual string FileName { get; set; }

        public virtual HazardLevel HealthRisk { get; set; }

        public virtual HazardLevel FireRisk { get; set; }

        public virtual HazardLevel ReactivityHazard { get; set; }

        public virtual SpecialHazard SpecialHazard { get; set; }

        public virtual string Warning { get; set; }

        public virtual string ProductState { get; set; }

        public virtual string CreatedBy { get; set; }

        public virtual DateTime CreatedDate { get; set; }

        public virtual bool IsArchived { get; set; }

        /// <summary>
        /// LocationId and Location are independent properties here, so setting one does not change
        /// the other within this class.
        /// </summary>
        public virtual int LocationId { get; set; }

        public virtual Location Location { get; set; }

    }
}
