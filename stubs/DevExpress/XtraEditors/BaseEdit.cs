// Stand-in for DevExpress.XtraEditors base controls and text-based editors, on a WinForms TextBox
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }
    [Flags] public enum ShowNullValuePromptOptions { Default = 0, EmptyValue = 1, EditorFocused = 2, EditorReadOnly = 4 }

    public partial interface IStyleController { }

    public partial class BaseControl : Control
    {
        public BaseControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public IStyleController StyleController { get; set; }
        ToolTipController toolTipController;
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; ApplyToolTip(); } }
        string toolTip;
        public string ToolTip { get => toolTip; set { toolTip = value; ApplyToolTip(); } }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        void ApplyToolTip() { if (toolTip != null) (toolTipController ?? ToolTipController.DefaultController).SetToolTip(this, toolTip); }
    }

    public partial class BaseEdit : BaseControl
    {
        readonly RepositoryItem properties;
        object editValue;
        internal bool typing;
        internal bool fromText;
        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.SetOwner(this);
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            Size = new Size(100, 20);
        }
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        public RepositoryItem Properties => properties;
        public virtual string EditorTypeName => GetType().Name;
        public object OldEditValue { get; private set; }
        public bool IsModified { get; set; }
        public bool EnterMoveNextControl { get; set; }
        public object MenuManager { get; set; }
        public InplaceType InplaceType { get; internal set; }
        public Control EditorContainer { get; internal set; }
        public BorderStyles BorderStyle { get => properties.BorderStyle; set => properties.BorderStyle = value; }
        ViewInfo.BaseEditViewInfo viewInfo;
        public ViewInfo.BaseEditViewInfo ViewInfo { get { if (viewInfo == null || viewInfo.Item != properties) viewInfo = properties.CreateViewInfo(); viewInfo.EditValue = editValue; viewInfo.Bounds = ClientRectangle; return viewInfo; } }
        public virtual void SendMouse(MouseEventArgs e) { if (!EventSender.SendMouseDown(this, e)) OnMouseDown(e); }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event EventHandler Modified;
        public event InvalidValueExceptionEventHandler InvalidValue;
        public virtual object EditValue { get => editValue; set => SetEditValue(value); }
        protected internal bool SetEditValue(object value)
        {
            if (Equals(editValue, value) || (IsEmpty(editValue) && value == null && !(editValue is string))) { UpdateDisplay(); return true; }
            var ce = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, ce);
            properties.RaiseEditValueChanging(this, ce);
            if (ce.Cancel) { UpdateDisplay(); return false; }
            OldEditValue = editValue;
            editValue = ce.NewValue;
            if (typing) { IsModified = true; Modified?.Invoke(this, EventArgs.Empty); }
            UpdateDisplay();
            OnEditValueChanged();
            return true;
        }
        protected virtual void OnEditValueChanged()
        {
            properties.RaiseEditValueChanged(this);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
        }
        internal static bool IsEmpty(object v) => v == null || v is DBNull;
        protected internal virtual void UpdateDisplay() { Invalidate(); }
        protected internal virtual void OnPropertiesChanged() { UpdateDisplay(); }
        public virtual string DisplayText => GetDisplayText(editValue);
        internal string GetDisplayText(object v)
        {
            var t = properties.GetDisplayText(properties.DisplayFormat, v);
            if (CustomDisplayText != null) { var e = new CustomDisplayTextEventArgs(v, t); CustomDisplayText(this, e); t = e.DisplayText; }
            return t;
        }
        public override string Text { get => DisplayText; set => EditValue = value; }
        public virtual void Reset() { EditValue = null; }
        public virtual void SelectAll() { }
        public bool DoValidate() { return properties.RaiseValidating(this); }
        public virtual void ClosePopup() { }
        /// <summary>
        /// The error is shown by one shared WinForms ErrorProvider icon beside the control, unlike
        /// DevExpress, which draws the error icon inside the editor itself.
        /// </summary>
        public string ErrorText { get => ErrorProviderHolder.Get(this); set => ErrorProviderHolder.Set(this, value); }
        internal void RaiseInvalidValue(string text, object value)
        {
            var e = new InvalidValueExceptionEventArgs(text, null, value);
            InvalidValue?.Invoke(this, e);
            if (e.ExceptionMode == ExceptionMode.DisplayError) ErrorText = e.ErrorText;
        }
        public override bool Focused => ContainsFocus;
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            properties.RaiseKeyDown(this, e);
            if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter && Parent != null) { Parent.SelectNextControl(this, true, true, true, true); e.Handled = true; }
        }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); properties.RaiseKeyPress(this, e); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); properties.RaiseKeyUp(this, e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); properties.RaiseClick(this, e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); properties.RaiseDoubleClick(this, e); }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); properties.RaiseEnter(this, e); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); properties.RaiseLeave(this, e); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); UpdateDisplay(); }
        protected internal void Forward(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(Translate(inner, e));
            inner.MouseUp += (s, e) => OnMouseUp(Translate(inner, e));
            inner.MouseMove += (s, e) => OnMouseMove(Translate(inner, e));
            inner.MouseWheel += (s, e) => OnMouseWheel(Translate(inner, e));
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
            inner.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
        }
        MouseEventArgs Translate(Control inner, MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + inner.Left, e.Y + inner.Top, e.Delta);
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); var c = FocusTarget; if (c != null && c != this && c.CanFocus) c.Focus(); }
        protected virtual Control FocusTarget => null;
    }

    public static partial class EventSender
    {
        static readonly System.Reflection.MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        public static bool SendMouseDown(Control control, MouseEventArgs e)
        {
            if (control == null) return false;
            var target = control.Controls.Count > 0 ? control.GetChildAtPoint(e.Location) ?? control : control;
            if (target != control) e = new MouseEventArgs(e.Button, e.Clicks, e.X - target.Left, e.Y - target.Top, e.Delta);
            target.Focus();
            onMouseDown.Invoke(target, new object[] { e });
            return true;
        }
    }

    static partial class ErrorProviderHolder
    {
        static ErrorProvider provider;
        public static string Get(Control c) => provider?.GetError(c) ?? "";
        public static void Set(Control c, string text) { if (provider == null) provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink }; provider.SetError(c, text ?? ""); }
    }

    public partial class TextEdit : BaseEdit
    {
        protected internal readonly TextBox textBox = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Dock = DockStyle.Fill };
        bool syncing;
        public TextEdit()
        {
            Controls.Add(textBox);
            Forward(textBox);
            textBox.TextChanged += (s, e) => { if (!syncing) OnUserText(textBox.Text); };
            textBox.Enter += (s, e) => UpdateDisplay();
            textBox.Leave += (s, e) => { CommitText(); UpdateDisplay(); };
            textBox.KeyPress += (s, e) => FilterKey(e);
            UpdateInnerState();
        }
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        protected override Control FocusTarget => textBox.Visible ? textBox : null;
        public TextBox MaskBox => textBox;
        internal virtual bool TextEditable => true;
        void FilterKey(KeyPressEventArgs e)
        {
            if (e.Handled || char.IsControl(e.KeyChar)) return;
            // Only a Numeric mask filters input here, and only by blocking characters other than
            // digits and . , - +. DevExpress masks enforce the whole pattern, and other mask types
            // get no filtering at all in this stub.
            if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsDigit(e.KeyChar) && ".,-+".IndexOf(e.KeyChar) < 0) e.Handled = true;
        }
        protected virtual void OnUserText(string text)
        {
            typing = fromText = true;
            try { if (TryParse(text, out var v)) SetEditValue(v); } finally { typing = fromText = false; }
        }
        internal void CommitText() { if (!typing && textBox.Text != EditText(EditValue) && TextEditable && !Properties.ReadOnly) OnUserText(textBox.Text); }
        protected internal virtual bool TryParse(string text, out object value)
        {
            var e = new ConvertEditValueEventArgs(text);
            Properties.RaiseParseEditValue(this, e);
            if (e.Handled) { value = e.Value; return true; }
            return Properties.ParseText(text, EditValue, out value);
        }
        protected virtual string EditText(object v)
        {
            if (IsEmpty(v)) return "";
            if (!Properties.EditFormat.IsEmpty) return Properties.EditFormat.GetDisplayText(v);
            return Properties.FormatByMask(v) ?? Convert.ToString(v, CultureInfo.CurrentCulture);
        }
        protected internal override void UpdateDisplay()
        {
            if (fromText) { base.UpdateDisplay(); return; }
            var t = textBox.Focused && TextEditable ? EditText(EditValue) : DisplayText;
            if (textBox.Text != t) { syncing = true; try { textBox.Text = t; } finally { syncing = false; } }
            base.UpdateDisplay();
        }
        protected internal override void OnPropertiesChanged() { UpdateInnerState(); base.OnPropertiesChanged(); }
        internal virtual void UpdateInnerState()
        {
            var p = Properties;
            textBox.ReadOnly = p.ReadOnly || !TextEditable || p.TextEditStyle != TextEditStyles.Standard;
            textBox.Visible = p.TextEditStyle != TextEditStyles.HideTextEditor || this is PopupBaseEdit;
            if (textBox.ReadOnly && !p.ReadOnly) textBox.BackColor = SystemColors.Window;
            textBox.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            // A MaxLength of 0 or less maps to the TextBox limit of 32767 characters, whereas in
            // DevExpress 0 means no limit.
            textBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            textBox.PasswordChar = p.PasswordChar;
            textBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
            textBox.CharacterCasing = p.CharacterCasing;
            var a = p.Appearance;
            textBox.TextAlign = a.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : a.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty && a.BackColor.A == 255) textBox.BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) textBox.ForeColor = a.ForeColor;
            if (a.Options.UseFont) textBox.Font = a.Font;
        }
        public override string Text { get => textBox.Visible ? textBox.Text : DisplayText; set { if (TryParse(value ?? "", out var v)) EditValue = v; else textBox.Text = value; } }
        public int SelectionStart { get => textBox.SelectionStart; set => textBox.SelectionStart = value; }
        public int SelectionLength { get => textBox.SelectionLength; set => textBox.SelectionLength = value; }
        public string SelectedText { get => textBox.SelectedText; set => textBox.SelectedText = value; }
        public override void SelectAll() { textBox.SelectAll(); }
        public void Select(int start, int length) { textBox.Select(start, length); }
        public void DeselectAll() { textBox.DeselectAll(); }
        public void ScrollToCaret() { textBox.ScrollToCaret(); }
        public void Copy() { textBox.Copy(); }
        public void Paste() { textBox.Paste(); }
        public void Cut() { textBox.Cut(); }
        public void Undo() { textBox.Undo(); }
        public void Clear() { EditValue = TextEditable ? (object)"" : null; }
        public override Color BackColor { get => base.BackColor; set { base.BackColor = value; textBox.BackColor = value; } }
        public override Color ForeColor { get => base.ForeColor; set { base.ForeColor = value; textBox.ForeColor = value; } }
        public override ContextMenu ContextMenu { get => textBox.ContextMenu; set => textBox.ContextMenu = value; }
        public override ContextMenuStrip ContextMenuStrip { get => textBox.ContextMenuStrip; set => textBox.ContextMenuStrip = value; }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); textBox.Font = Font; }
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (Properties.AutoHeight && !(this is MemoEdit) && (specified & BoundsSpecified.Height) != 0) height = Math.Max(height, textBox.PreferredHeight);
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }

    public partial class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
        public ButtonEdit()
        {
            Controls.Add(buttonPanel);
            buttonPanel.SendToBack();
            textBox.BringToFront();
            Properties.Buttons.CollectionChanged += (s, e) => BuildButtons();
            BuildButtons();
        }
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        /// <summary>
        /// The default ellipsis button is kept outside Properties.Buttons here, so a new editor
        /// reports Buttons.Count as 0, and adding any button hides the ellipsis. In DevExpress a
        /// new ButtonEdit already holds the ellipsis in Buttons, and added buttons appear beside
        /// it.
        /// </summary>
        protected virtual EditorButton[] DefaultButtons() => new[] { new EditorButton(ButtonPredefines.Ellipsis) };
        protected virtual System.Collections.Generic.IEnumerable<EditorButton> DisplayButtons() => Properties.Buttons.Count > 0 ? (System.Collections.Generic.IEnumerable<EditorButton>)Properties.Buttons : defaults ?? (defaults = DefaultButtons());
        EditorButton[] defaults;
        internal void BuildButtons()
        {
            buttonPanel.Controls.Clear();
            foreach (var b in DisplayButtons())
            {
                if (!b.Visible) continue;
                var eb = b;
                var btn = new Button { Text = b.GlyphText(), Image = b.Image, Enabled = b.Enabled && Enabled, Margin = Padding.Empty, FlatStyle = FlatStyle.Flat, TabStop = false, Tag = b };
                btn.FlatAppearance.BorderSize = 1;
                btn.Font = new Font(Font.FontFamily, 7f);
                btn.Size = new Size(b.Width > 0 ? b.Width : (string.IsNullOrEmpty(b.Caption) || b.Image != null ? 18 : TextRenderer.MeasureText(b.Caption, Font).Width + 8), Math.Max(18, textBox.PreferredHeight));
                if (Properties.TextEditStyle == TextEditStyles.HideTextEditor && !(this is PopupBaseEdit)) { btn.Dock = DockStyle.Fill; btn.Font = Font; }
                btn.Click += (s, e) => { PerformClick(eb); OnClick(e); };
                buttonPanel.Controls.Add(btn);
            }
            buttonPanel.Dock = Properties.TextEditStyle == TextEditStyles.HideTextEditor && !(this is PopupBaseEdit) ? DockStyle.Fill : DockStyle.Right;
        }
        public void PerformClick(EditorButton button)
        {
            if (button == null) return;
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            Properties.RaiseButtonPressed(this, e);
            OnButtonClick(e);
        }
        protected virtual void OnButtonClick(ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
        protected internal override void OnPropertiesChanged() { base.OnPropertiesChanged(); BuildButtons(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); BuildButtons(); }
    }
}
