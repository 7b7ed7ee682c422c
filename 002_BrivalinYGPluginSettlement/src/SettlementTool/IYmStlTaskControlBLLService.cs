/*
 * Declares the settlement task-control contract. It covers task controls queried by batch id and
 * trade date, batch and batch-task lists, the latest batch, choice values by key, subscribing to
 * and unsubscribing from the settlement server, opening a settlement, running a task operation,
 * and reading system status.
 */
using System;
using System.Collections.Generic;
using Ats.Model.Common;
using Ats.Model.Order;
using Ats.Model.Settlement;
using Brivalin.Common.Core;

namespace Brivalin.YG.Plugin.Settlement.SettlementTool
{
    public interface IYmStlTaskControlBLLService : IBaseBLLService
    {


        List<YmStlTaskControl> select(String StlBatchId,String TradeDate);

        List<YmStlBatch> selectYmStlBatch();

        List<Adbchoicesvalues> GetAdbchoicesvalues(string key);

        void SubScribeSettlementSvr();

        void UnSubScribeSettlementSvr();

        Ats.Model.Settlement.Back OpenStl(Ats.Model.Settlement.Batch batch);

        Ats.Model.Settlement.Back Operation(Ats.Model.Settlement.StlTask stl);

        List<YmStlBatch> SelectMax();

        List<YmStlBatchTask> Select_StlBatchTask();

        YmSystemStatus Get();
    }
}
