using System.Collections.Generic;
using Ats.Model.XW;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;

namespace Brivalin.Plugin.Quariro.Utilities.MailAddressBook.BLL
{
    /// <summary>
    /// Address book groups and members, plus mail sending by group short name and template type.
    /// </summary>
    public interface IMailAddressBookBLLService : IBaseBLLService
    {
        #region 数据库操作

        #region Insert HrEmailConfig       
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_HrEmailConfig(HrEmailConfig po);

        #endregion

        #region Delete HrEmailConfig

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_HrEmailConfig(HrEmailConfig po);

        #endregion

        #region Update HrEmailConfig

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_HrEmailConfig(HrEmailConfig po);

        #endregion

        #region Select HrEmailConfig

        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <returns></returns>
        List<HrEmailConfig> SelectHrEmailConfig();

        /// <summary>
        /// 获取总数
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectHrEmailConfigCount(Condition co);

        /// <summary>
        /// 获取一页
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<HrEmailConfig> SelectHrEmailConfigPage(Condition co);

        /// <summary>
        /// 查询所有模板
        /// </summary>
        /// <returns></returns>
        List<HrTemplateinfo> SelectHrTemplateinfo();

        /// <summary>
        /// 根据指标简称查询单条信息
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        HrEmailConfig SelectHrEmailConfigByShortName(string shortName);

        #endregion

        #region Insert HrEmailPersion

        /// <summary>
        /// Persion is the spelling used throughout these members and the model type, so it must be
        /// kept when calling them.
        /// </summary>
        bool Insert_HrEmailPersion(HrEmailPersion po);
        #endregion

        #region Delete HrEmailPersion

        bool Delete_HrEmailPersion(HrEmailPersion po);
        /// <summary>
        /// Removes every member of one group by the group's short name, rather than one member
        /// record.
        /// </summary>
        bool Delete_HrEmailPersionByGroupShortName(string shortName);

        #endregion

        #region Update HrEmailPersion

        bool Update_HrEmailPersion(HrEmailPersion po);

        #endregion

        #region Select HrEmailPersion

        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <returns></returns>
        List<HrEmailPersion> SelectHrEmailPersion();

        /// <summary>
        /// 获取总数
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectHrEmailPersionCount(Condition co);

        /// <summary>
        /// 获取一页
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<HrEmailPersion> SelectHrEmailPersionPage(Condition co);

        /// <summary>
        /// 根据指标简称查询单条信息
        /// </summary>
        /// <param name="pe"></param>
        /// <returns></returns>
        HrEmailPersion SelectHrEmailPersionByShortName(HrEmailPersion pe);


        #endregion

        #region 邮件发送

        /// <summary>
        /// 发邮件附件形式
        /// </summary>
        /// <returns>路径</returns>
        string emailSend(string groupShortname, string tempType, string fileName, byte[] data, string moName);

        /// <summary>
        /// 以文本格式发送邮件
        /// </summary>
        /// <returns></returns>
        string sendTextMail(string groupShortname, string tempType);
        /// <summary>
        /// 以html格式发送邮件(网页中的表格 适用机构镜像)
        /// </summary>
        /// <returns></returns>
        string sendHtmlMail(string groupShortname, string tempType);
        /// <summary>
        /// Takes a prepared MailSenderInfo instead of looking up a group and template.
        /// </summary>
        string sendTextMail2(MailSenderInfo mailInfo);

        string sendHtmlMail2(MailSenderInfo mailInfo);

        #endregion

        #endregion
    }
}
