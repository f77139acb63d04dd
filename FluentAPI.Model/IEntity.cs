/*
 * Requires each implementing entity to expose a readable and writable integer id.
 */
using Telerik.OpenAccess;

namespace FluentAPI.Model
{
    public interface IEntity
    {
        int Id { get; set; }
    }
}
