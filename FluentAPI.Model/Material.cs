/*
 * Defines enums for a hazard rating, valued from Minimal up to Severe, and for a special hazard
 * type.
 */
using Telerik.OpenAccess;

namespace FluentAPI.Model
{
    public enum HazardLevel { Minimal, Slight, Moderate, Serious, Severe };

    public enum SpecialHazard { None, Oxidizer, Acid, Alkalli, Corrosive, NoWater, Radioactive }
}
