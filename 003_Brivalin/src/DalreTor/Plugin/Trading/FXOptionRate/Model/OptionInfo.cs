/*
 * Holds a Strike with its BP, AP and RateInfo values, and orders instances by SeqNo so that a
 * List<OptionInfo>, such as OptionRate.OptionInfo, can be sorted into sequence order.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionRate.Model
{
    using Brivalin.Common;
    using System;
    using System.Collections.Generic;

    public class OptionInfo : System.IComparable
    {
           public decimal Strike;
        public double BP;
        public double AP;
        public int SeqNo;
      public Dictionary<string,double> RateInfo;
public bool MidSpotBool = false;
        /// <summary>
        /// Orders ascending by SeqNo: SeqNo 3 against 5 gives -1, and 5 against 5 gives 0. A null
        /// or non-OptionInfo argument throws on the field read; the exception is logged and -1 is
        /// returned.
        /// </summary>
        public int CompareTo(object obj)
        {
            int iReturn = -1;

            try
            {
                OptionInfo oDataStructure = obj as OptionInfo;
                if (this.SeqNo > oDataStructure.SeqNo)
                {
                    iReturn = 1;
                }
                else if (this.SeqNo == oDataStructure.SeqNo)
                {
                    iReturn = 0;
                }
                else {
                    iReturn = -1;
                }
                return iReturn;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return iReturn;
        }
    }
}
