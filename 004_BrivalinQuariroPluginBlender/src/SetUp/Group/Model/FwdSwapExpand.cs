/*
 * A grid row for forward/swap point settings that sorts in ascending order of TenorSeq.
 */
using System;
using Ats.Model.Blender;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.Model
{
    /// <summary>
    /// 远期/掉期点差设置在界面上的行：表的各字段加上期限的排序号(TenorSeq)，按它排序
    /// </summary>
    public class FwdSwapExpand : FwdSwapOfrPntdifSetTbl, IComparable<FwdSwapExpand>
    {
        /// <summary>
        /// 期限定义(DdlnDefTbl)的 SeqNo；期限未定义时为 0
        /// </summary>
        public decimal TenorSeq { get; set; }

        public int CompareTo(FwdSwapExpand other)
        {
            // A null other sorts first. For example, TenorSeq 3, 1, 2 sorts to 1, 2, 3, and
            // undefined tenors (0) come ahead of them.
            return other == null ? 1 : TenorSeq.CompareTo(other.TenorSeq);
        }
    }
}
