namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Model
{
    /// <summary>
    /// Names of the bands of the maker grids for a post-trade request: the original deal, the hedge
    /// and the new deal. Column field names start with them, so no name may contain another; the
    /// _CN values are the band captions.
    /// </summary>
    public static class Consts
    {
        public const string OLD = "Old";
        public const string NEW = "New";
        public const string HEDGE = "Hedge";

        public const string OLD_CN = "原交易";
        public const string NEW_CN = "新交易";
        public const string HEDGE_CN = "对冲交易";
    }
}
