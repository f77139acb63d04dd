/*
 * Contract for handing out an OpenAccessContext on each call to Get.
 */
using Telerik.OpenAccess;

namespace FluentAPI.Infastructure
{
    public interface IContextFactory
    {
        OpenAccessContext Get();
    }
}
