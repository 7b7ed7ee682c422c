/*
 * Switches a Graphics object to high-quality smoothing for the length of a using block, and on
 * Dispose puts back the smoothing mode it had before.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    /// <summary>
    /// 抗锯齿
    /// </summary>
    public class AntiAliasGraphics : IDisposable
    {
        #region 定义 

        private Graphics _graphics;
        private SmoothingMode _oldMode;

        #endregion

        #region 构造函数

        public AntiAliasGraphics(Graphics graphics)
        {
            this._graphics = graphics;
            // The earlier mode is read before it is overwritten, so Dispose can restore exactly
            // what the caller had set.
            _oldMode = graphics.SmoothingMode;
            _graphics.SmoothingMode = SmoothingMode.HighQuality;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            this._graphics.SmoothingMode = this._oldMode;
        }

        #endregion
    }
}
