/*
 * Lets an implementer turn itself into an XML string through one method.
 */
namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    public interface IToXml
    {
		string ToXml();
    }
}
