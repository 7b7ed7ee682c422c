/*
 * Declares the rate-panel service: per-account reads of symbols and panel currency settings, and a
 * batch update of those settings for an account. It also has lookups of pairs, terms, choice
 * values, instruments and symbol groups.
 */
using System.Collections.Generic;
using Ats.Model;
using Ats.Model.YG;
using Brivalin.YG.Plugin.Trading.Crossing.Utils;

namespace Brivalin.YG.Plugin.Crossing.RatePanel
    {
        public interface ICRatePanelBLLService
        {
            /*根据团队查询币对*/
            List<Brivalin.YG.Common.Model.Symbol> selectRatepanel(string account);
            void updateBatchRatepanel(List<YgRatepanelCcySet> data, string account);

            List<YgPair> selectPair();

            List<YgTerm> selectTerm();

            List<Ats.Model.Common.Adbchoicesvalues> GetAdbchoicesvalues(string param);

            List<YgRatepanelCcySet> selectYgRatepanel(string account);

            List<Instrument> GetInstrument();

            List<YgSymbolGroup> getAllSymbolGroup();
        }
    }
