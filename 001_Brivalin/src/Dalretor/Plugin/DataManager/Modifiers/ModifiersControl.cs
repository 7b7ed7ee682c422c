/*
 * Builds the modifier data-manager screen as one tab per modifier type. On Load it reads the
 * "ModifierType" choice list from the business service and caches each internal value with its
 * display name in dic. It then adds a tab only for the types the current user is authorised to
 * see. Each tab hosts its own ModifiersGUI, taken from SpringHelper and told its type through
 * ModifType. IModifiersBLLService must be set before Load fires, because the load handler calls it
 * straight away.
 */
using Brivalin.Quariro.Utils.Handlers;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Plugin.Imp;
using Brivalin.Dalretor.Plugin.DataManager.Modifiers;
using Ats.Model.Common;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Common.Core;

namespace Brivalin.Dalretor.Plugin.DataManager.Modifiers
{
    public partial class ModifiersControl : IPluginDevImpl
    {
        #region 变量

        /// <summary>
        /// 模型业务
        /// </summary>
        private IModifiersBLLService imodifiersBLLService;
        /// <summary>
        /// 模型业务
        /// </summary>
        public IModifiersBLLService IModifiersBLLService { get => imodifiersBLLService; set => imodifiersBLLService = value; }

        /// <summary>
        /// 语言对象
        /// </summary>
        private LanguageObject isEnglish = new LanguageObject("true","false");
        /// <summary>
        /// 缓存Tab字典
        /// </summary>
        private Dictionary<string, string> dic = new Dictionary<string, string>();
        /// <summary>
        /// 权限module
        /// </summary>
        private string ModuleName = "Modifiers";
        /// <summary>
        /// 权限处理
        /// </summary>
        private AuthorisedConstants m_AuthorisedConstants = null;

        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        public ModifiersControl()
        {
            // The designer code creates tabControl1 and hooks Load to ModifiersControl_Load, so
            // tabs are built when the control loads, not here.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化分页并缓存
        /// </summary>
        /// <param name="dic"></param>
        private void InitTabPage(Dictionary<string, string> dic)
        {
            // A key that fails CheckPermission gets no page. That covers any value other than "B"
            // or "I", as well as a known type the user lacks rights for.
            foreach (var internalValue in dic.Keys)
            {
                if (CheckPermission(internalValue))
                {
                    XtraTabPage xp = new XtraTabPage();
                    // The caption comes from the choice list's display name when DisplayCaption
                    // equals "true", and from the fixed captions in GetTabText otherwise.
                    if (isEnglish.DisplayCaption == "true")
                    {
                        xp.Text = dic[internalValue];
                    }
                    else
                    {
                        xp.Text = GetTabText(internalValue);
                    }
                    ModifiersGUI modifiersGUI = SpringHelper.GetObject<Control>("ModifiersGUI") as ModifiersGUI;
                    // ModifType must be set before the page is shown, because ModifiersGUI reads
                    // it to filter groups and passes it on to its child editors.
                    modifiersGUI.ModifType = internalValue;
                    modifiersGUI.Dock = DockStyle.Fill;
                    xp.Controls.Add(modifiersGUI);
                    tabControl1.TabPages.Add(xp);
                }
            }
        }

        /// <summary>
        /// 获取Tab页
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string GetTabText(string s)
        {
            // An unknown key gives an empty caption. InitTab never asks for one, though, because
            // CheckPermission already rejects such keys.
            switch (s)
            {
                case "B":
                    return "价格点差";
                case "I":
                    return "利率点差";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 权限判断
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private bool CheckPermission(string s)
        {
            // Each call fetches the shared authorisation instance again and stores it in the
            // field.
            m_AuthorisedConstants = AuthorisedConstants.Instance();
            switch (s)
            {
                case "B":
                    return m_AuthorisedConstants.IsActionAuthorised(ModuleName, "PriceModifier.Visable");
                case "I":
                    return m_AuthorisedConstants.IsActionAuthorised(ModuleName, "InterestModifier.Visable");
                default:
                    return false;
            }
        }

        /// <summary>
        /// 页面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifiersControl_Load(object sender, EventArgs e)
        {
            // Dictionary.Add throws on a duplicate key, so the check below keeps the first display
            // name for each internal value. For example, two "B" rows leave only the first one's
            // name.
            List<Adbchoicesvalues> adbchoicesvalues = imodifiersBLLService.GetValues("ModifierType");
            foreach (Adbchoicesvalues adbchoicesvalues1 in adbchoicesvalues)
            {
                if (dic.Keys.Contains(adbchoicesvalues1.Internalvalue))
                {
                    continue;
                }
                
                dic.Add(adbchoicesvalues1.Internalvalue,adbchoicesvalues1.Itemdisplayname);
            }

            // Tabs are built after dic holds the whole list.
            InitTabPage(dic);
        }
    }
}
