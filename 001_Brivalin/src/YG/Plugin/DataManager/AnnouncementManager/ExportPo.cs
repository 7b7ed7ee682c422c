/*
 * Holds one row of announcement data for export: eight string properties, each reading and writing
 * only its own private backing field, with no conversion, validation or shared state. Marking the
 * class Serializable lets runtime serializers that honor the attribute persist those private
 * fields.
 */
using System;

namespace Brivalin.YG.Plugin.DataManager.AnnouncementManager
{
	/// <summary>
	///	Необходимый столбик с экспортом полей
	/// </summary>
	[Serializable]
	public class ExportPo
	{
        /// <summary>
        /// 公告类型
        /// </summary>
        public string AnnouncementType
        {
            get { return _announcementType; }
            set { _announcementType = value; }
        }

        /// <summary>
        /// 公告发布日期
        /// </summary>
        public string Date2
        {
            // Dates and times are kept as plain strings, so their format is whatever the caller
            // stored; nothing here parses or checks them.
            get { return _date2; }
            set { _date2 = value; }
        }

        /// <summary>
        /// 公告标题
        /// </summary>
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        /// <summary>
        /// 公告到期日期
        /// </summary>
        public string ExpiryDate2
        {
            get { return _expiryDate2; }
            set { _expiryDate2 = value; }
         }

        /// <summary>
        /// 公告发布时间
        /// </summary>
        public string PublishTime2
        {
            get { return _publishTime2; }
            set { _publishTime2 = value; }
        }

        /// <summary>
        /// 公告接受范围
        /// </summary>
        public string ReceiverInd
        {
            // The receiver value is passed through unchanged, so its meaning rests on whoever
            // fills it.
            get { return _receiverInd; }
            set { _receiverInd = value; }
        }

        /// <summary>
        /// 发布者id
        /// </summary>
        public string PublisherCode
        {
            get { return _publisherCode; }
            set { _publisherCode = value; }
        }

        /// <summary>
        /// 发布者的名字
        /// </summary>
        public string Publisher
        {
            get { return _publisher; }
            set { _publisher = value; }
        }

        /// <summary>
        /// Each backing field starts as an empty string, so a new instance never returns null until
        /// a setter stores null.
        /// </summary>
        private string _announcementType = "";

        private string _subject = "";

        private string _receiverInd = "";

        private string _publisherCode = "";

        private string _publisher = "";

        private string _expiryDate2 = "";

        private string _publishTime2 = "";

        private string _date2 = "";

	}
}
