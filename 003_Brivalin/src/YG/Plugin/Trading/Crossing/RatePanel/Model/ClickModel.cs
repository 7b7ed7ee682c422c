/*
 * None is 0, so a default-initialized ClickModel field reads as None.
 */
namespace Brivalin.YG.Plugin.Trading.Crossing.RatePanel.Model
{
    public enum ClickModel
    {
        None = 0, //默认无单双之分
        One,    //我方点击深度行
        Two     //我方点击均价行
    }
}
