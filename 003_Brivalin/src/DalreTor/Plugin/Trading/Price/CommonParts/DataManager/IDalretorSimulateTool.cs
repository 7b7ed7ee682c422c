/*
 * Contract for a simulated market data tool, with an enable flag, a start call and subscription by
 * topic string.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager
{
    /// <summary>
    /// 模拟行情工具
    /// </summary>
    public interface IDalretorSimulateTool
    {
        bool IsEnable
        { get; }
        void Start();

        void Subscribe(string topic);
    }
}
