/*
 * Carries one price message whose bid, ask, second bid/ask, point and Annt values arrive through
 * numerically named XML attributes or direct assignment. Seven setters each raise a slot in a
 * flags array, so a reader can tell a value that was received from one still at its default of
 * zero. The Status and DT setters parse raw text, and Key packs and unpacks type, pair, tenor and
 * spread type as one dotted string. Decimal places are remembered per Ric in a static dictionary
 * shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models
{
    public class MQMessageBo
    {
        /// <summary>
        /// Slot positions in flags. Each HasValue property reads one slot and the matching setter
        /// writes it, so the seven indexes must stay distinct and below the array length.
        /// </summary>
        private const int IndexOfBid = 0;
        private const int IndexOfAsk = 1;
        private const int IndexOfBid_2 = 2;
        private const int IndexOfAsk_2 = 3;
        private const int IndexOfAnnt = 4;
        private const int IndexOfBidSpread = 5;
        private const int IndexOfAskSpread = 6;

        private string _Topic = "";
        public string Topic {
            get { return _Topic; }
            set { _Topic = value; }
        }
        private string status = "";
        private string userName = "";
        private int dps_1 = 4;
        private string spreadType = "";
        /// <summary>
        /// Starts all false and is only ever set to true in this class, so a HasValue property
        /// reports whether its setter ran at least once, even with zero.
        /// </summary>
        private bool[] flags = new bool[7];

		public bool BidHasValue {
			get { return flags[IndexOfBid]; }
		}
		public bool AskHasValue {
			get { return flags[IndexOfAsk]; }
		}
		public bool Bid2HasValue {
			get { return flags[IndexOfBid_2]; }
		}
		public bool Ask2HasValue {
			get { return flags[IndexOfAsk_2]; }
		}
		public bool AnntHasValue {
			get { return flags[IndexOfAnnt]; }
		}
		public bool BidSpreadHasValue {
			get { return flags[IndexOfBidSpread]; }
		}
		public bool AskSpreadHasValue {
			get { return flags[IndexOfAskSpread]; }
		}
        public string SpreadType {
            get { return spreadType; }
            set { spreadType = value; }
        }
        /// <summary>
        /// Static and shared by every instance: it maps a Ric to the last positive decimal-places
        /// value set while that Ric was non-empty.
        /// </summary>
        private static Dictionary<string, int> dspDic = new Dictionary<string, int>();

        [XmlAttribute(AttributeName = "2099")]
        public int Dps_1
        {
            // Prefers the cached value for the current Ric and copies it into this instance; with
            // no entry it returns this instance's own value, which defaults to 4.
            get {
                if (dspDic.ContainsKey(ric)) { dps_1 = dspDic[ric]; }
                return dps_1; 
            }
            set {
                // Zero and negative values are ignored. A positive value is cached only if Ric is
                // already set. For example, setting Ric and then Dps_1 = 5 makes every later
                // message with that Ric report 5.
                if (value > 0) {
                    dps_1 = value;
                    if (dspDic.ContainsKey(ric)) { dspDic[ric] = dps_1; } else {
                        if (!string.IsNullOrEmpty(ric)) { dspDic.Add(ric, dps_1); }
                    }
                }
            }

        }
        [XmlAttribute(AttributeName = "550")]
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        [XmlAttribute(AttributeName = "0")]
        public string Status
        {
            get { return status;}
            set {
                // Null counts as stopped, and an exact match of either MQStatus value is taken
                // before any parsing.
                if (null == value) { status = RateMonitor.Models.MQStatus.Stoped; return; }
                if (value.Equals(RateMonitor.Models.MQStatus.Started))
                {
                    status = RateMonitor.Models.MQStatus.Started;
                    return;
                }
                if (value.Equals(RateMonitor.Models.MQStatus.Stoped))
                {
                    status = RateMonitor.Models.MQStatus.Stoped;
                    return;
                }
                // Other text is split on colons. Fewer than two parts leaves status unchanged. A
                // first part of "1" means started; anything else means stopped, and the remaining
                // parts are appended to Note. For example, "0:link:down" with an empty Note gives
                // Note "link:down" once the trailing colon is trimmed.
                string[] values = value.Split(new char[] { ':' });
                if (values.Length < 2) { return; }
                if (values[0].Equals("1")) {
                    status = RateMonitor.Models.MQStatus.Started;
                } else {
                    status = RateMonitor.Models.MQStatus.Stoped;
                    for (int index = 1; index < values.Length; index++) {
                        _Note = _Note + values[index] + ":";
                    }
                    _Note = _Note.Trim(new char[] { ':' });
                }
            }
        }
        private DateTime? _time;
        public DateTime? Time
        {
            get { return _time; }
            set { _time = value; }
        }

        [XmlAttribute(AttributeName = "5")]
        public string DT
        {
            get { 
                string result = ""; 
                if (_time.HasValue) { result = _time.Value.ToString("yyyyMMdd HH:mm:ss"); }
                return result;
            }
            set { 
                string input = value;
                if ((null != input)) { 
                    // Needs exactly six parts read as year, month, day, hour, minute and second.
                    // Colons are not separators, so the getter's own yyyyMMdd HH:mm:ss form gives
                    // two parts and is ignored. A non-numeric part makes int.Parse throw.
                    string[] datetimes = input.Split(new char[] { '/', '-', ' ' });
                    if (null!=datetimes && datetimes.Length.Equals(6)) {
                        _time = new DateTime(int.Parse(datetimes[0]), int.Parse(datetimes[1]), int.Parse(datetimes[2]), int.Parse(datetimes[3]), int.Parse(datetimes[4]), int.Parse(datetimes[5]));
                    }
                }
            }
        }
        private string ric = "";
        public string Ric
        {
            get { return ric; }
            set { ric = value; }
        }

        public bool IsValid {
            get {
                bool result = true;
                return result;
            }
        }

        private string _Type = "";
        private string _Pair = "";
        private string _Tenor = "";
        private decimal _Bid = 0m;
        private decimal _Ask = 0m;
        private decimal _Bid2 = 0m;
        private decimal _Ask2 = 0m;
        private decimal _Bid2Pt = 0m;
        private decimal _Ask2Pt = 0m;
        private decimal _Annt = 0m;
        private decimal _BidPt = 0m;
        private decimal _AskPt = 0m;
        private decimal _AnntPt = 0m;
        private com.adaptiveMQ2.message.Message _Message = null;
        public string Key {
            get {
                // Pair already holds dots in place of slashes, so a two-currency pair makes this a
                // five-part dotted key.
                return _Type + "." + _Pair + "." + Tenor + "." + SpreadType;
            }
            set {
                // Only five parts are accepted; parts two and three are rejoined with a slash, and
                // Pair's setter turns it back into a dot. For example, "SPOT.EUR.USD.ON.MID" sets
                // Type SPOT, Pair EUR.USD, Tenor ON and SpreadType MID.
                string[] keys = value.Split(new char[] { '.' });
                if (null != keys && keys.Length.Equals(5)) {
                    Type = keys[0];
                    Pair = keys[1] + "/" + keys[2];
                    Tenor = keys[3];
                    SpreadType = keys[4];
                }
            }
        }
        private string _Note = "";
        public string Note
        {
            get { 
                string note = _Note;
                return note;
            }
            set { _Note = value; }
        }
        [XmlAttribute(AttributeName = "23")]
        public decimal Bid2
        {
            get { return _Bid2; }
            set { 
                _Bid2 = value;
                flags[IndexOfBid_2] = true;

            }
        }

        [XmlAttribute(AttributeName = "26")]
        public decimal Ask2
        {
            get { return _Ask2; }
            set { 
                _Ask2 = value;
                flags[IndexOfAsk_2] = true;
            }
        }

        public decimal Bid2Pt { get { return _Bid2Pt; } set { _Bid2Pt = value; } }
        public decimal Ask2Pt { get { return _Ask2Pt; } set { _Ask2Pt = value; } }

        public string Type { get { return _Type; } set { _Type = value; } }
        /// <summary>
        /// Every slash becomes a dot, so Pair never reads back with a slash.
        /// </summary>
        public string Pair { get { return _Pair; } set { _Pair = value.Replace("/", "."); } }
        public string Tenor { get { return _Tenor; } set { _Tenor = value; } }
        
        [XmlAttribute(AttributeName = "22")]
        public decimal Bid { 
            get { return _Bid; } 
            set { 
                _Bid = value;
                flags[IndexOfBid] = true;
            } 
        }
        [XmlAttribute(AttributeName = "25")]
        public decimal Ask { 
            get { return _Ask; } 
            set { 
                _Ask = value;
                flags[IndexOfAsk] = true; 
            } 
        }
        [XmlAttribute(AttributeName = "3303")]
        public decimal BidPt { 
            get { return _BidPt; } 
            set { 
                _BidPt = value;
                flags[IndexOfBidSpread] = true; 
            } 
        }
        [XmlAttribute(AttributeName = "3296")]
        public decimal AskPt { 
            get { return _AskPt; } 
            set { 
                _AskPt = value;
                flags[IndexOfAskSpread] = true;
            } 
        }
        public string Common { get { return _Common; } set { _Common = value; } }
        public com.adaptiveMQ2.message.Message Message { get { return _Message; } set { _Message = value; } }
        [XmlAttribute(AttributeName = "902")]
        public decimal Annt { 
            get { return _Annt; } 
            set { 
                _Annt = value;
                flags[IndexOfAnnt] = true; 
            }
        }
        [XmlAttribute(AttributeName = "3332")]
        public decimal AnntPt { get { return _AnntPt; } set { _AnntPt = value; } }

        private string _Common = "";


        public override string ToString()
        {
            return string.Format("Topic:{0},AskHasValue:{10},BidHasValue:{11},Ask:{1},Bid:{2},Annt:{3},Dsp_1:{4},Status:{5},UserName{6}[{7}][Bid_1:{8},Ask_1:{9}]", 
                Topic, Ask, Bid, Annt, Dps_1, Status, UserName, Key, Bid2, Ask2, AskHasValue, BidHasValue);
        }

    }
}
