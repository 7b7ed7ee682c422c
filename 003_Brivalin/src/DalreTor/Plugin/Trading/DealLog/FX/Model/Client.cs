/*
 * Holds a client's short name in one plain settable property.
 */
namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model
{
   internal class Client
    {
       private string shortName;

       public string ShortName
       {
           get { return shortName; }
           set { shortName = value; }
       }

       public Client() { }

    }
}
