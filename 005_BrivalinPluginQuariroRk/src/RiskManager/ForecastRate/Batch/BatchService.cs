/*
 * Reads and writes one service-batch row through ManaulServiceBatchServer, exchanging XML feed
 * messages. getServiceBatch selects by ServerName and "MANUAL_BATCH" and caches the mapped
 * ServiceBatch in ServiceBatchPo. updateBatch then changes that cached object and sends it back.
 * As a result, updateBatch does nothing until a select has filled the cache, and it still reports
 * success in that case. ServerName is shared state: the select reads it, and updateBatch
 * overwrites it with the name it writes.
 */
using System;
using System.Linq;
using Brivalin.Quariro.Utils.Constants;
using System.Xml.Serialization;
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.Dialog;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate.Batch
{
    /// <summary>
    /// 属性：serverName
    /// 方法：getServiceBatch(获取ServerBatch的服务对象)
    /// 方法：updateBatch(更新ServerBatch的状态、地址、服务名)
    /// </summary>
    public class BatchService
    {
        private string serverName = "";
        public string ServerName
        {
            get { return serverName; }
            set { serverName = value; }
        }
        /// <summary>
        /// This field stays null until a select maps a row, and updateBatch is a no-op while it is
        /// null.
        /// </summary>
        private ServiceBatch serviceBatchPo;

        public ServiceBatch ServiceBatchPo
        {
            get { return serviceBatchPo; }
            set { serviceBatchPo = value; }
        }

        public BatchService()
        {

        }

        /// <summary>
        /// 获取SERVICE_BATCH对象
        /// </summary>
        public void getServiceBatch()
        {
            getServiceBatch(true);
        }

        private void getServiceBatch(bool retry)
        {
            try
            {
                Ats.Message.ATSFeedMessage result = Ats.Pingo.AccountManager.ManaulServiceBatchServer.Select(new String[] { serverName, "MANUAL_BATCH" });
                // Header codes "0000" and "4101" both count as success, here and in updateBatch. A
                // null result or any other code leaves serviceBatchPo unchanged and shows no
                // message.
                if (result != null && (result.GetHeaderField("Code").GetFieldValue() == "0000" || result.GetHeaderField("Code").GetFieldValue() == "4101"))
                {
                    ServiceBatch sb = DSKHelper.ATSFeedMessageToObject2<ServiceBatch>(result);
                    if (sb != null)
                    {
                        serviceBatchPo = sb;
                    }
                    else if (retry)
                    {
                        // No row came back, so an End status is written and the select is retried.
                        // updateBatch does nothing while ServiceBatchPo is null, so the retry may
                        // find nothing again; it is made only once.
                        updateBatch(ServiceBatchControlStatus.End, serverName);
                        getServiceBatch(false);
                    }
                }
            }
            catch (Exception exc)
            {
                // An exception is printed and leaves serviceBatchPo as it was, so a stale cached
                // row can survive.
                Console.WriteLine(exc.Message);
            }
        }
        /// <summary>
        /// 更新SERVICE_BATCH参数
        /// </summary>
        /// <param name="controlStatus">控制状态</param>
        /// <param name="manBatchName">服务名</param>
        public bool updateBatch(string controlStatus, string manBatchName)
        {
            // The flag starts true, so a call made with no cached row returns true without
            // contacting the server.
            bool flag = true;
            if (serviceBatchPo != null)
            {
                try
                {
                    // The cached object is changed before the send, so it keeps these values even
                    // if the update then fails.
                    serviceBatchPo.Controlstatus = controlStatus;
                    serviceBatchPo.Servicename = manBatchName;
                    serviceBatchPo.Processname = "MANUAL_BATCH";
                    serviceBatchPo.Location = LocalParams.LOCATION_PARAM;
                    // ServerName is changed here so that a later getServiceBatch selects by the
                    // name just written.
                    serverName = manBatchName;

                    // The XML body comes from the cached object; Updatedate is marked XmlIgnore,
                    // so it is not sent.
                    string result = "<BODY>" + DSKHelper.ObjectToXml(serviceBatchPo) + "</BODY>";
                    Ats.Message.ATSFeedMessage feed = Ats.Pingo.AccountManager.ManaulServiceBatchServer.Update(new string[] { result });
                    result = feed.ToXML();

                    //判断结果
                    if (feed.GetHeaderField("Code").GetFieldValue() != "0000" && feed.GetHeaderField("Code").GetFieldValue() != "4101")
                    {
                        // On any code other than "0000" or "4101", the raw code is shown in an
                        // error box and false is returned.
                        MsgBox.ErrorMsgBox(feed.GetHeaderField("Code").GetFieldValue());
                        flag = false;
                    }
                }
                catch (Exception exc)
                {
                    flag = false;
                    Console.WriteLine(exc.Message);
                }
            }
            return flag;

        }
    }

    /// <summary>
    /// SERVICE_BATCH实体类
    /// </summary>
    public class ServiceBatch
    {
        /// <summary>
        /// A new ServiceBatch starts as process "MANUAL_BATCH" with status End, start method "M",
        /// parameter "BatchStatus=M" and the local location.
        /// </summary>
        private int m_id = 0;
        private string m_servicename;//BATCH名字SERVICE_NAME
        private string m_processname = "MANUAL_BATCH";
        private string m_controlstatus = ServiceBatchControlStatus.End;
        private string m_startmethod = "M";
        private string m_info;
        private string m_parameter = "BatchStatus=M";
        private string m_location = LocalParams.LOCATION_PARAM;
        /// <summary>
        /// Updatedate defaults to the moment the object is built and is left out of the XML sent by
        /// updateBatch.
        /// </summary>
        private DateTime m_updatedate = DateTime.Now;

        public int Id
        {
            get { return m_id; }
            set { m_id = value; }
        }
        public string Servicename
        {
            get { return m_servicename; }
            set { m_servicename = value; }
        }
        public string Processname
        {
            get { return m_processname; }
            set { m_processname = value; }
        }
        public string Controlstatus
        {
            get { return m_controlstatus; }
            set { m_controlstatus = value; }
        }
        public string Startmethod
        {
            get { return m_startmethod; }
            set { m_startmethod = value; }
        }
        public string Info
        {
            get { return m_info; }
            set { m_info = value; }
        }
        public string Parameter
        {
            get { return m_parameter; }
            set { m_parameter = value; }
        }
        public string Location
        {
            get { return m_location; }
            set { m_location = value; }
        }
        [XmlIgnore]
        public DateTime Updatedate
        {
            get { return m_updatedate; }
            set { m_updatedate = value; }
        }
    }

    /// <summary>
    /// Each status is a single letter, and updateBatch writes it into Controlstatus. Contine is
    /// kept under the name shown here.
    /// </summary>
    public class ServiceBatchControlStatus
    {
        public static readonly String Auto = "A";
        public static readonly String End = "E";
        public static readonly String Start = "S";
        public static readonly String Contine = "C";
        public static readonly String Run = "R";
    }
}
