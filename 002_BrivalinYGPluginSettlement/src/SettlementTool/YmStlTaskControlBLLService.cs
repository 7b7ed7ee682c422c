/*
 * Wraps the settlement DAL servers behind plain calls for a settlement task screen. It reads task
 * control rows, settlement batches and batch tasks, returns dropdown choices, subscribes to and
 * unsubscribes from the settlement interface channel, forwards start and operation commands, and
 * reads the system status. Each DAL call builds a Condition with a table name, keeps the body only
 * when the header passes WebServicesHelper.CheckResult, and logs any exception. The list and Back
 * results fall back to an empty list or a new Back, so a failure looks the same to the caller as
 * an empty answer. The injected DAL properties must be set before the methods that use them are
 * called.
 */
using System;
using System.Collections.Generic;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Foundation.Utils.Condition;
using Ats.DAL.Interface.Settlement;
using Brivalin.Common.YG.SystemStatus;
using Brivalin.Common.Data;
using Ats.Model.Order;
using Ats.Model.Common;
using Ats.Model.Settlement;
using Ats.DAL.Interface.SettlementSvr;

namespace Brivalin.YG.Plugin.Settlement.SettlementTool
{
    /// <summary>
    /// A property left null makes its call throw inside the try block, so the error is logged and
    /// an empty result comes back, except in GetAdbchoicesvalues and Get, which have no try block
    /// and pass the exception to the caller.
    /// </summary>
    public class YmStlTaskControlBLLService : BaseBLLService, IYmStlTaskControlBLLService
    {
        /// <summary>
        /// 结算任务控制DALServer 声明
        /// </summary>
        public IYmStlTaskControlDALServer iYmStlTaskControlDALServer { get; set; }

        /// <summary>
        /// 结算批次DALServer 声明
        /// </summary>
        public IYmStlBatchDALServer iYmStlBatchDALServer { get; set; }

        /// <summary>
        /// 绑定初始化下拉框 DALServer 声明
        /// </summary>
        public IAdbChoices iAdbChoices { get; set; }

        /// <summary>
        /// 订阅（接收，返回）单例，对结算接口（也称 yes结算接口）操作
        /// </summary>
        public ISettlementSvrDALServer iSettlementSvrDALServer { get; set; }

        /// <summary>
        /// 批量结算任务DALServer 声明
        /// </summary>
        public IYmStlBatchTaskDALServer iYmStlBatchTaskDALServer { get; set; }

        /// <summary>
        /// 状态机
        /// </summary>
        public ISystemStatus iSystemStatus { get; set; }

        #region 查询

        /// <summary>
        /// 结算任务控制表查询方法
        /// </summary>
        /// <param name="StlBatchId">结算批次编号，null：查该交易日所有批次的信息</param>
        /// <param name="TradeDate">交易日期</param>
        /// <returns>YM结算任务控制表列表</returns>
        public List<YmStlTaskControl> select(string StlBatchId, string TradeDate)
        {
            // The list stays null after a rejected header or an exception, and both cases reach
            // the empty-list substitution below.
            List<YmStlTaskControl> list = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmStlTaskControl";
                // The batch filter is added only for a non-empty id, so a null or "" StlBatchId
                // returns every batch of that trade date.
                if (!string.IsNullOrEmpty(StlBatchId))
                {
                    condition.AndCondition(new ConditionInfo("StlBatchId", StlBatchId));
                }
                // TradeDate is always added as a condition, with no check on its value.
                condition.AndCondition(new ConditionInfo("TradeDate", TradeDate));
                // The body is used only when CheckResult accepts the header, otherwise the list
                // stays null.
                AtsMsg<List<YmStlTaskControl>> msg = this.iYmStlTaskControlDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    list = msg.Body;
                }
            }

            catch (Exception ex)
            {
                // Only the message is logged and the exception is swallowed, so the caller gets an
                // empty list and cannot tell a failure from a day with no rows.
                LogHelper.Error(ex.Message);
            }
            // Callers never receive null from this method.
            if (list == null)
            {
                list = new List<YmStlTaskControl>();
            }
            return list;
        }

        /// <summary>
        /// 结算批次表查询方法
        /// </summary>
        /// <returns>YM结算批次表列表</returns>
        public List<YmStlBatch> selectYmStlBatch()
        {
            List<YmStlBatch> list = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmStlBatch";

                // No condition is added apart from the table name, so every batch row is
                // requested.
                AtsMsg<List<YmStlBatch>> msg = this.iYmStlBatchDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    list = msg.Body;
                }
            }

            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<YmStlBatch>();
            }
            return list;
        }

        /// <summary>
        /// 这个方法用于“status_opening”、“status_settlementtype”等字段绑定初始化下拉框的
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public List<Adbchoicesvalues> GetAdbchoicesvalues(string key)
        {
            // There is no try block or empty-list fallback here, so the DAL result is returned
            // unchanged and any exception reaches the caller.
            List<Adbchoicesvalues> Adbchoicesvalues = this.iAdbChoices.GetAdbchoicesvalues(key);
            return Adbchoicesvalues;
        }

        /// <summary>
        /// 查询批量结算任务
        /// </summary>
        /// <returns>YM批量结算任务列表</returns>
        public List<YmStlBatchTask> Select_StlBatchTask()
        {
            List<YmStlBatchTask> list = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmStlBatchTask";
                // The rows are sorted by TASK_SEQ in ascending order, so the tasks come back in
                // their sequence order.
                OrderInfo order = new OrderInfo();
                order.FieldName = "TASK_SEQ";
                order.OrderType = OrderType.Ascending;
                condition.OrderInfos.Add(order);
                // Like the other queries, a rejected header or an exception leaves an empty list.
                AtsMsg<List<YmStlBatchTask>> msg = this.iYmStlBatchTaskDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    list = msg.Body;
                }
            }

            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<YmStlBatchTask>();
            }
            return list;
        }
        #endregion

        #region 推送数据给结算任务管理插件
        /// <summary>
        /// 自定义委托
        /// 给结算任务管理界面创建用的。
        /// </summary>
        /// <param name="ym"></param>
        public delegate void StlTaskChanageDel(StlTaskControl ym);
        /// <summary>
        /// 自定义事件（委托的实例化）
        /// 给结算任务管理界面创建用的。
        /// </summary>
        public event StlTaskChanageDel StlTaskChanage;

        /// <summary>
        /// 自定义事件核心代码。
        /// 给结算任务管理界面创建用的。
        /// </summary>
        /// <param name="ym"></param>
        private void OnStlTaskChanage(StlTaskControl ym)
        {
            // The event fires only when there is at least one handler and ym is not null, so a
            // null item is dropped without notice.
            if (StlTaskChanage != null && ym != null)
            {
                this.StlTaskChanage(ym);//将数据带到管理界面
            }
        }
        #endregion

        #region 订阅

        /// <summary>
        /// 订阅 YM 结算接口
        /// </summary>
        public void SubScribeSettlementSvr()
        {
            // The same literal is used to unsubscribe, so a change to the pattern here must be
            // made there as well or the unsubscribe will not match.
            String channel = "YM.S.*";
            this.iSettlementSvrDALServer.SubScribeSettlementSvr(new String[] { channel });
        }

        /// <summary>
        /// 取消订阅YM 结算任务回调通知
        /// </summary>
        public void UnSubScribeSettlementSvr()
        {
            // This must stay identical to the channel passed in SubScribeSettlementSvr.
            String channel = "YM.S.*";
            this.iSettlementSvrDALServer.UnSubScribeSettlementSvr(new String[] { channel });
        }



        #endregion

        #region 手动操作接口

        /// <summary>
        /// 开始结算
        /// </summary>
        /// <param name="batch">结算批次</param>
        /// <returns>返回结果应答报文</returns>
        public Ats.Model.Settlement.Back OpenStl(Ats.Model.Settlement.Batch batch)
        {
            Ats.Model.Settlement.Back back = null;
            try
            {
                // The batch is passed to the settlement interface unchanged, and a rejected header
                // or an exception leaves a default Back.
                AtsMsg<Ats.Model.Settlement.Back> msg = this.iSettlementSvrDALServer.OpenStl(batch);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    back = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (back == null)
            {
                // A new Back stands in for a failed call, so the caller must read its fields to
                // learn whether the start was accepted.
                back = new Ats.Model.Settlement.Back();
            }
            return back;
        }

        /// <summary>
        /// operation 方法 封装
        /// 结算中：只能进行暂停操作；
        /// 结算结束：只能进行禁用操作；
        /// 暂停中：只能进行 开始 操作；
        /// 禁用中：调用的不是operation 接口
        /// </summary>
        /// <param name="stl">结算任务主键 及 结算交易日</param>
        /// <returns>返回结果应答报文</returns>
        public Ats.Model.Settlement.Back Operation(Ats.Model.Settlement.StlTask stl)
        {
            Ats.Model.Settlement.Back back = null;
            try
            {
                // No task state is checked in this method, so the state rules in the summary are
                // left to the settlement interface that receives stl.
                AtsMsg<Ats.Model.Settlement.Back> msg = this.iSettlementSvrDALServer.Operation(stl);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    back = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (back == null)
            {
                // A new Back is returned when the call fails, as in OpenStl.
                back = new Ats.Model.Settlement.Back();
            }
            return back;
        }

        /// <summary>
        /// 查询无主键的结算批次，
        /// </summary>
        /// <returns>YM结算批次表列表</returns>
        public List<YmStlBatch> SelectMax()
        {
            List<YmStlBatch> list = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmStlBatch";

                // SelectMax is given only the table name, and any failure falls back to an empty
                // list like the other queries.
                AtsMsg<List<YmStlBatch>> msg = this.iYmStlBatchDALServer.SelectMax(condition);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    list = msg.Body;
                }
            }

            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<YmStlBatch>();
            }
            return list;
        }

        /// <summary>
        /// 状态机
        /// </summary>
        /// <returns>YmSystemStatus 对象</returns>
        public YmSystemStatus Get()
        {
            // This new instance is replaced at once by the result of iSystemStatus.Get(), so
            // whatever that call returns is what the caller gets, and its exceptions are not
            // caught.
            YmSystemStatus status = new YmSystemStatus();
            status = this.iSystemStatus.Get();
            return status;//直接返回
        }
        #endregion
    }
}
