/*
 * Sends a QuoteStatusReport through the bilateral order DAL server, logs the wrapped reply and
 * returns only its body.
 */
namespace Brivalin.DalreTor.Plugin.Trading.ActiveDeal
{
    using Brivalin.Common;
    using Brivalin.DalreTor.Plugin.Trading.Seqence;
    using Ats.DAL.Interface.BilateralOrderSvr;
    using Ats.Foundation.Message;
    using Ats.Model.MO.Message;

    public class ActiveBLLService : IActiveBLLService
    {


        public ISequence ISequence { get; set; }
        /// <summary>
        /// Assigned from outside; pickUp reads it without a check, so it must be set before the
        /// first call.
        /// </summary>
        public IBilateralOrderSvrDALServer IBilateralOrderSvrDALServer { get; set; }



        public  QuoteStatusReport pickUp(QuoteStatusReport req)
        {
            AtsMsg<QuoteStatusReport> MessageBox = this.IBilateralOrderSvrDALServer.commonReq(req);
            LogHelper.Info("receive msg " + MessageBox);
            return MessageBox.Body;
        }
    }
}
