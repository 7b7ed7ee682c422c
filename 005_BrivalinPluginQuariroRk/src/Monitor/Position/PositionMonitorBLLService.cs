/*
 * Supplies the position monitor with a snapshot and then live changes for this location.
 * RequestInitialData fetches the current positions once through the web service. Subscribe
 * registers this object on the location's topic, and ProcessMessage then turns each pushed message
 * into entities raised one by one through OnBLLData. UnSubScribe stops the feed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Message;
using Ats.Model.Position;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.MQ;
using Brivalin.MQ.Imp;

namespace Brivalin.Plugin.Quariro.Rk.Monitor.Position
{
    /// <summary>
    /// 持仓监控服务：the positions of this location from the position service, then each change the
    /// server pushes on ATS.&lt;location&gt;.RM.POSITION raised through OnBLLData (action "D": removed).
    /// </summary>
    public class PositionMonitorBLLService : BaseBLLService, IPositionMonitorBLLService, IMessageProcessor
    {
        public event Action<object> OnBLLData;

        private string Topic
        {
            // Built on every access from LOCATION_PARAM, so Subscribe and UnSubScribe name the
            // same topic only while that value stays the same.
            get { return "ATS." + Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM + ".RM.POSITION"; }
        }

        public List<PositionMonitorEntity> RequestInitialData()
        {
            // Never returns null: a failed call, a rejected header or an empty body all give an
            // empty list, and exceptions are only logged.
            List<PositionMonitorEntity> list = new List<PositionMonitorEntity>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "PositionMonitorEntity";
                condition.AndCondition("Location", Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM);
                AtsMsg<List<PositionMonitorEntity>> msg = ServersHelper.GetResultMSG<List<PositionMonitorEntity>>("/ats/services/IPositionMonitorEntityService?wsdl",
                    "IPositionMonitorEntityService", "select", MsgHelper.Serializer<Condition>(condition));
                if (WebServicesHelper.CheckResult(msg.Header, false) && msg.Body != null)
                {
                    list = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return list;
        }

        public void Subscribe()
        {
            MQManager.GetInstance().SubScribe(Topic, this);
        }

        public void UnSubScribe()
        {
            MQManager.GetInstance().UnsubScribe(Topic, this);
        }

        public void ProcessMessage(com.adaptiveMQ2.message.Message msg)
        {
            try
            {
                ATSFeedMessage feed = new ATSFeedMessage();
                // Field 3 of the message record carries the feed text. A message holding several
                // entities raises OnBLLData once per entity, and with no subscriber they are
                // parsed and dropped.
                feed.FromAniString(((com.adaptiveMQ2.message.MessageRecord)msg.MessageBody).getString(3));
                foreach (PositionMonitorEntity entity in feed.ToObjects<PositionMonitorEntity>())
                {
                    if (OnBLLData != null)
                    {
                        OnBLLData(entity);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and not thrown back to the messaging layer.
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Event codes from the messaging layer are ignored.
        /// </summary>
        public void OnEvent(int nCode)
        {
        }
    }
}
