/*
 * Declares a position monitor that returns a PositionMonitorEntity snapshot from
 * RequestInitialData and pushes live updates through OnBLLData between Subscribe and UnSubScribe.
 */
using Ats.Model;
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;
using Ats.Model.Position;

namespace Brivalin.Plugin.Quariro.Rk.Monitor.Position
{
    public interface IPositionMonitorBLLService : IBaseBLLService
    {
        List<PositionMonitorEntity> RequestInitialData();
        void Subscribe();
        void UnSubScribe();
        /// <summary>Raised with each position the subscription delivers.</summary>
        event System.Action<object> OnBLLData;
    }
}
