// Stand-in for the platform's choice lists (Brivalin.Common.Data.IAdbChoices): the items of a list read from the Adbchoicesvalues table
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.Common;
using Ats.Model.Common;

namespace Brivalin.Common.Data
{
    public partial interface IAdbChoices
    {
        /// <summary>The items of the choice list with this short name (case ignored), in Choiceorder.</summary>
        List<Adbchoicesvalues> GetAdbchoicesvalues(string shortName);
    }

    public partial class AdbChoices : IAdbChoices
    {
        public IAdbchoicesvaluesDALServer IAdbchoicesvaluesDALServer { get; set; }

        public List<Adbchoicesvalues> GetAdbchoicesvalues(string shortName)
        {
            return StoreRows.Select(IAdbchoicesvaluesDALServer, "Adbchoicesvalues")
                .Where(a => StoreRows.Same(a.Shortname, shortName))
                .OrderBy(a => { decimal d; return decimal.TryParse(System.Convert.ToString(a.Choiceorder, System.Globalization.CultureInfo.InvariantCulture), out d) ? d : decimal.MaxValue; }).ToList();
        }
    }
}
