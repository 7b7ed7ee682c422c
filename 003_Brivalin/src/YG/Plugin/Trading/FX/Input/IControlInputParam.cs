/*
 * Lists the input controls that can report a change, and declares an interface, internal by
 * default, whose valueChange receives such a change and which raises changedStr.
 */
using System;


namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    [Serializable]
    public enum ControlAction
    {
        date,
        date1,
        side,
        pair,
        price,
        price1,
        amount,
        amount1,
        fixSoucre,
        fixCCY,
        fixDate,
        setStatus,
        quotation,
    }


    interface UImp
    {
        void valueChange(ControlAction action, object str);

        event Brivalin.DalreTor.Plugin.Trading.Order.ChangedStrDels changedStr;
    }
}
