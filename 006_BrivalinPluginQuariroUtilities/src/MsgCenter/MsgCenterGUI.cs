/*
 * Shows system messages in a grid bound to the shared list MsgReceiver.Instance.Messages, which
 * every handler here reads or changes in place. On load it sets the Chinese captions, binds the
 * grid and runs a search for the default date range (today and the six days before). Start
 * registers the control with AlertHandler, and the Disposed handler unregisters it.
 * ProcessingMQMessage decodes an incoming MQ message, reloads that record by ID, then replaces or
 * inserts it in the shared list and refreshes the grid. A double-click on a row or a click in the
 * view column opens the shared detail form for that message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils.Alert;
using Ats.Pingo.Utilites.MsgCenter;
using Brivalin.Frame.Alert.Interface;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Ats.Pingo;
using System.Timers;
using Brivalin.Quariro.Utils.Alert.MsgTip2;
using Ats.Message;
using com.adaptiveMQ2.message;

namespace Brivalin.Plugin.Quariro.Utilities.MsgCenter
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class MsgCenterGUI : IPluginDevImpl, IAlertMessage
    {

        #region 初始化变量

        /// <summary>
        /// Returned unchanged by the plugin getters below; no code shown here assigns them again.
        /// </summary>
        private string _strUID = "";
        private string _strVersion = "";
        private string _strParameter = "";
        private string _strAboutInfo = "MonitorGUI";

        /// <summary>
        /// Capability flags reported through the plugin interface; of these, only _isStart is
        /// changed, by Start and Stop.
        /// </summary>
        private int _isEdit = 0;
        private int _isFormat = 0;
        private bool _isCut = false;
        private bool _isCopy = false;
        private bool _isStart = false;
        private bool _isPaste = false;

        #endregion

        #region 构造函数
        public MsgCenterGUI()
        {
            InitializeComponent();

            // Start is six days back, so the range covers seven calendar days: if today is day 10,
            // the search starts on day 4.
            endDateEdt.EditValue = DateTime.Now;
            startDateEdt.EditValue = DateTime.Now.AddDays(-6);

            this.Dock = DockStyle.Fill;

            this.Load += MsgMonitorGUI_Load;
            this.gvMsg.DoubleClick += GvMsg_DoubleClick;

            // Unregistering on dispose keeps AlertHandler from holding on to a disposed control.
            this.Disposed += MsgCenterGUI_Disposed;
        }

        private void MsgCenterGUI_Disposed(object sender, System.EventArgs e)
        {
            try
            {
                // Errors are logged rather than thrown, so disposal finishes even if unregistering
                // fails.
                AlertHandler.Instance.UnRegistor(this);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        

        #endregion

        #region 界面初始化

        private void MsgMonitorGUI_Load(object sender, EventArgs e)
        {
            try
            {
                this.btnSearch.Text = "查看";
                this.colAttatchment.Caption = "附件";
                this.colCaption.Caption = "标题";
                this.colContent.Caption = "内容";
                this.colID.Caption = "消息ID";
                this.colLinkValue.Caption = "链接";
                this.colPublisher.Caption = "发送者";
                this.colType.Caption = "消息类型";
                this.colUpdateBy.Caption = "更新者";
                this.colView.Caption = "查看";
                this.labelControl1.Text=("从:");
                this.labelControl2.Text=("到:");

                this.gdMsg.DataSource = MsgReceiver.Instance.Messages;
                // Runs the same search as the button; the handler ignores its sender and event
                // arguments, so passing null is fine.
                this.BtnSearch_Click(null, null);

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        #endregion

        #region 事件

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // GetMessages refills the shared list for the chosen range; RefreshDataSource then
                // makes the grid re-read it.
                MsgReceiver.Instance.GetMessages(startDateEdt.EditValue, endDateEdt.EditValue);
                this.gdMsg.DataSource = MsgReceiver.Instance.Messages;
                this.gdMsg.RefreshDataSource();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }



        private void GvMsg_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The view is grouped by one column and sorted by publish date descending, so the
                // focused row handle is not a list position; GetDataSourceRowIndex maps it back to
                // the index in Messages.
                int row = this.gvMsg.FocusedRowHandle;
                int index = this.gvMsg.GetDataSourceRowIndex(row);

                // Indexes outside the list are skipped, so no detail form opens for them.
                if (index >= 0 && index < MsgReceiver.Instance.Messages.Count)
                {
                    Brivalin.Quariro.Utils.Alert.MsgTip2.Sysmessage msg = MsgReceiver.Instance.Messages[index];
                    Brivalin.Quariro.Utils.Alert.MsgTip2.NoteDetialForm.Instance.AddNoteDetail(msg);
                    Brivalin.Quariro.Utils.Alert.MsgTip2.NoteDetialForm.Instance.Show();
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        #endregion

        #region 订阅MQ回调函数
        public void ProcessingMQMessage(com.adaptiveMQ2.message.Message msg)
        {
            MessageBody body = msg.MessageBody;
            try
            {
                if (body != null)
                {
                    // Field 3 of the body carries the feed text; it is decoded here only to learn
                    // SysmsgId, and the full record is then loaded again by that ID.
                    string s = body.getString(3);
                    ATSFeedMessage atsFeedMsg = new ATSFeedMessage();
                    atsFeedMsg.FromAniString(s);
                    SysMsgEntity o = DSKHelper.ATSFeedMessageToObject2<SysMsgEntity>(atsFeedMsg);

                    //添加信息
                    atsFeedMsg = SysMsgServer.SelectByID(o.SysmsgId.ToString());
                    o = DSKHelper.ATSFeedMessageToObject2<SysMsgEntity>(atsFeedMsg);
                    int index = 0;
                    // An existing message with the same ID is replaced in place; a new one goes to
                    // the front of the list.
                    if (IsContain(o, out index))
                    {
                        MsgReceiver.Instance.Messages[index] = o;
                    }
                    else
                    {
                        MsgReceiver.Instance.Messages.Insert(0, o);
                    }
                    
                    this.gdMsg.DataSource = MsgReceiver.Instance.Messages;
                    this.gdMsg.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                // Failures here go to the console, not to LogHelper.
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Linear scan that stops at the first entry with a matching SysmsgId; index is -1 when
        /// none matches.
        /// </summary>
        private bool IsContain(SysMsgEntity o,out int index)
        {
            foreach (SysMsgEntity item in MsgReceiver.Instance.Messages)
            {
                if (item.SysmsgId == o.SysmsgId)
                {
                    index = MsgReceiver.Instance.Messages.IndexOf(item);
                    return true;
                }
            }
            index = -1;
            return false;
        }
        #endregion

        #region IPluginDevInterface

        public void ChangeFontSize(float size)
        {

        }

        public bool Copy()
        {
            return _isCopy;
        }

        public bool Cut()
        {
            return _isCut;
        }

        public void ExchangeMessage(object msg)
        {

        }

        public string GetAboutInfo()
        {
            return _strAboutInfo;
        }

        /// <summary>
        /// Returns the namespace-qualified runtime type name.
        /// </summary>
        public string GetClassName()
        {
            return this.GetType().FullName; ;
        }

        public string GetUID()
        {
            return _strUID;
        }

        public string GetVersion()
        {
            return _strVersion;
        }

        public int IsEditAble()
        {
            return _isEdit;
        }

        public int IsFormatAble()
        {
            return _isFormat;
        }

        public bool IsStarted()
        {
            return _isStart;
        }

        public void LinkedMessage(string msg)
        {
        }

        public bool Paste()
        {
            return _isPaste;
        }

        public void Pause(bool bFlag)
        {
        }

        public void RefreshPlugin()
        {

        }

        public void SetFormat(FormateObject format)
        {
        }

        public string GetParameter()
        {
            return _strParameter;
        }

        public void SetParameter(string strParameter)
        {
        }

        /// <summary>
        /// Start both marks the plugin as started and registers it for alerts; Stop only clears the
        /// flag, and the registration stays until the control is disposed.
        /// </summary>
        public void Start()
        {
            _isStart = true;

            AlertHandler.Instance.Registor(this);

        }

        public void Stop()
        {
            _isStart = false;
        }

        private void ricbView_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the first selected row; with no selection the [0] access throws and the
                // catch writes the message to the console.
                int row = this.gvMsg.GetSelectedRows()[0];
                // Maps the grouped and sorted row handle back to its position in Messages, as in
                // the double-click handler.
                row = this.gvMsg.GetDataSourceRowIndex(row);
                Brivalin.Quariro.Utils.Alert.MsgTip2.Sysmessage msg = MsgReceiver.Instance.Messages[row];
                Brivalin.Quariro.Utils.Alert.MsgTip2.NoteDetialForm.Instance.AddNoteDetail(msg);
                Brivalin.Quariro.Utils.Alert.MsgTip2.NoteDetialForm.Instance.Show();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        #endregion
    }
}
