/*
 * Pairs two strings, a type shortname and a group shortname, each behind a plain property with no
 * checks, so either stays null until a caller sets it.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    public class AssetType
    {
        private string _fxoTypeShortname;
        private string _fxoGroupShortname;

        public string FxoTypeShortname
        {
            get { return _fxoTypeShortname; }
            set { _fxoTypeShortname = value; }
        }


        public string FxoGroupShortname
        {
            get { return _fxoGroupShortname; }
            set { _fxoGroupShortname = value; }
        }
    }
}
