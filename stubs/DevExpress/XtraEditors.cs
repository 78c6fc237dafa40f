// Stands in for DevExpress WinForms (XtraEditors): forms, message boxes and editors, each built on
// the plain Windows Forms control it resembles. An editor's Properties hold its settings and hand
// them on to that control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, Vertical }
    public enum RadioItemHorzAlignment { Near }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }
        public FormIconOptions IconOptions { get; }
    }

    public class FormIconOptions
    {
        readonly Form form;
        internal FormIconOptions(Form form) { this.form = form; }
        public Icon Icon { get => form.Icon; set => form.Icon = value; }
    }

    public class XtraUserControl : UserControl { }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Shows the standard Windows Forms message box and returns its result, where DevExpress
        /// shows its own skinned message form.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => MessageBox.Show(text, caption, buttons, icon);
    }

    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs() { }

        /// <summary>Look and feel, default button, HTML text and beep are not used.</summary>
        public XtraMessageBoxArgs(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption,
            DialogResult[] buttons, Icon icon, int defaultButtonIndex, DefaultBoolean allowHtmlText, MessageBeepSound messageBeepSound)
        {
            Owner = owner;
            Text = text;
            Caption = caption;
            Buttons = buttons;
            Icon = icon;
        }

        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public Icon Icon { get; set; }
    }

    public class XtraMessageBoxForm : Form
    {
        /// <summary>
        /// Shows the text with one button per result, in the given order, and returns the result of
        /// the button pressed (Cancel when the box is closed otherwise).
        /// </summary>
        public DialogResult ShowMessageBoxDialog(XtraMessageBoxArgs args)
        {
            Text = args.Caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(12) };
            if (args.Icon != null)
                table.Controls.Add(new PictureBox { Image = args.Icon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize }, 0, 0);
            table.Controls.Add(new Label { Text = args.Text, AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(8) }, 1, 0);
            var row = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            foreach (DialogResult result in args.Buttons.Reverse())
                row.Controls.Add(new Button { Text = result.ToString(), DialogResult = result });
            table.Controls.Add(row, 0, 1);
            table.SetColumnSpan(row, 2);
            Controls.Add(table);
            AcceptButton = (IButtonControl)row.Controls[row.Controls.Count - 1];
            CancelButton = (IButtonControl)row.Controls[0];
            ActiveControl = (Control)AcceptButton;

            return ShowDialog(args.Owner is Control owner ? owner.FindForm() : args.Owner);
        }
    }

    public class SimpleButton : Button
    {
        /// <summary>
        /// StyleController, here and on the other editors, is only stored and nothing reads it; in
        /// DevExpress it hands its appearance settings to the editors that use it.
        /// </summary>
        public object StyleController { get; set; }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance.Changed += () =>
            {
                if (Appearance.Font != null)
                    Font = Appearance.Font;
                Invalidate();
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
        /// <summary>
        /// AutoSizeMode is only stored. Vertical, which in DevExpress grows the label's height to
        /// fit its wrapped text, changes nothing here.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode { get; set; }

        /// <summary>
        /// Draws the image, then the text beside it, word-wrapped; the text shows even when the
        /// label is no taller than one line.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            if (Appearance.Image != null)
            {
                e.Graphics.DrawImage(Appearance.Image, r.X, r.Y + (r.Height - Appearance.Image.Height) / 2);
                r = new Rectangle(r.X + Appearance.Image.Width + 4, r.Y, r.Width - Appearance.Image.Width - 4, r.Height);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.WordBreak);
        }
    }

    /// <summary>
    /// A text box whose mask is a regular expression: text that does not match it in full is
    /// refused when the editor is left, and the text it had before comes back.
    /// </summary>
    public class TextEdit : TextBox
    {
        string accepted = "";

        public TextEdit() { Properties = new RepositoryItemTextEdit(this); }

        public RepositoryItemTextEdit Properties { get; }
        public object StyleController { get; set; }
        public object EditValue { get => Text; set => Text = value?.ToString() ?? ""; }
        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        protected override void OnEnter(EventArgs e)
        {
            accepted = Text;
            base.OnEnter(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // The mask is checked only when the editor is left, so any character can be typed
            // first; a DevExpress RegEx mask refuses characters that cannot lead to a match while
            // they are typed.
            if (!Properties.Matches(Text))
                Text = accepted;
            accepted = Text;
            base.OnValidating(e);
        }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            // Minimum stays at NumericUpDown's 0, so the EditValue setter raises a negative value
            // to 0. A DevExpress SpinEdit whose MinValue and MaxValue are both 0, as they are by
            // default, sets no limit.
            Maximum = int.MaxValue;
            Properties = new RepositoryItemSpinEdit(this);
        }

        public RepositoryItemSpinEdit Properties { get; }
        public object StyleController { get; set; }
        public object EditValue
        {
            get => Value;
            set => Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToDecimal(value ?? 0m)));
        }
        public event EventHandler EditValueChanged;

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>
    /// A drop-down list of the data source's items, shown by DisplayMember. EditValue is the
    /// ValueMember of the chosen item, or whatever value was set when no item has it.
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        object editValue;
        bool syncing;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemLookUpEdit(this);
        }

        public RepositoryItemLookUpEdit Properties { get; }
        public object StyleController { get; set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                ShowEditValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object GetSelectedDataRow() => SelectedItem;

        internal void Reload()
        {
            syncing = true;
            Items.Clear();
            if (Properties.DataSource is IEnumerable list)
                foreach (object item in list)
                    Items.Add(item);
            DisplayMember = Properties.DisplayMember ?? "";
            syncing = false;
            ShowEditValue();
        }

        void ShowEditValue()
        {
            syncing = true;
            SelectedIndex = Items.Cast<object>().ToList().FindIndex(item => Equals(ValueOf(item), editValue));
            syncing = false;
        }

        object ValueOf(object item) => string.IsNullOrEmpty(Properties.ValueMember)
            ? item : TypeDescriptor.GetProperties(item)[Properties.ValueMember]?.GetValue(item);

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing && SelectedIndex >= 0)
                EditValue = ValueOf(Items[SelectedIndex]);
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }

        public RepositoryItemCheckEdit Properties { get; }
        public object StyleController { get; set; }
        public object EditValue { get => Checked; set => Checked = value is bool on && on; }
    }

    /// <summary>One radio button per item, side by side; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : Panel
    {
        int selectedIndex = -1;
        bool readOnly;

        public RadioGroup()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Properties = new RepositoryItemRadioGroup(this);
        }

        public RepositoryItemRadioGroup Properties { get; }
        public object StyleController { get; set; }
        public event EventHandler SelectedIndexChanged;

        public bool ReadOnly
        {
            get => readOnly;
            set
            {
                readOnly = value;
                foreach (RadioGroupItem item in Properties.Items)
                    item.Button.AutoCheck = !value;
            }
        }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value == selectedIndex)
                    return;
                selectedIndex = value;
                for (int i = 0; i < Properties.Items.Count; i++)
                    Properties.Items[i].Button.Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get => selectedIndex >= 0 ? Properties.Items[selectedIndex].Value : null;
            set => SelectedIndex = Properties.Items.FindIndex(item => Equals(item.Value, value));
        }

        internal void AddButton(RadioGroupItem item)
        {
            var button = new RadioButton { Text = item.Description, AutoCheck = !readOnly };
            button.CheckedChanged += (s, e) =>
            {
                if (button.Checked)
                    SelectedIndex = Properties.Items.IndexOf(item);
            };
            item.Button = button;
            Controls.Add(button);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int count = Properties.Items.Count, width = ClientSize.Width - 8;
            for (int i = 0; i < count; i++)
                Properties.Items[i].Button.Bounds = new Rectangle(4 + i * width / count, 0, width / count, ClientSize.Height);
        }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit() { SizeMode = PictureBoxSizeMode.CenterImage; }

        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
        public object StyleController { get; set; }
        public object EditValue { get => Image; set => Image = value as Image; }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new RepositoryItemProgressBar(this); }

        public RepositoryItemProgressBar Properties { get; }
        public object StyleController { get; set; }
        public int Position { get => Value; set => Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        public object EditValue { get => Value; set => Position = Convert.ToInt32(value); }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
            Properties = new RepositoryItemMarqueeProgressBar(this);
        }

        public RepositoryItemMarqueeProgressBar Properties { get; }
        public object StyleController { get; set; }
        public object EditValue { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }
    public enum BorderStyles { Default, NoBorder }
    public enum CameraMenuItemVisibility { Auto }

    /// <summary>The editors show their own drop-down and spin buttons; these are not used.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { }
    }

    public class RadioGroupItem
    {
        string description;
        internal RadioButton Button;

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            this.description = description;
        }

        public object Value { get; set; }
        public string Description
        {
            get => description;
            set
            {
                description = value;
                if (Button != null)
                    Button.Text = value;
            }
        }
    }

    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
        readonly RadioGroup owner;
        internal RadioGroupItemCollection(RadioGroup owner) { this.owner = owner; }

        public new void AddRange(IEnumerable<RadioGroupItem> items)
        {
            foreach (RadioGroupItem item in items)
            {
                Add(item);
                owner.AddButton(item);
            }
        }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption = "")
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
    }

    /// <summary>The columns of the drop-down; the plain list shows only DisplayMember.</summary>
    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] => Find(column => column.FieldName == fieldName);
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
    }

    public class MaskSettings
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void Set(string key, object value) => values[key] = value;
        internal object Get(string key) => values.TryGetValue(key, out object value) ? value : null;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors.Mask;

    public class RepositoryItem : ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        readonly TextEdit owner;
        internal RepositoryItemTextEdit(TextEdit owner) { this.owner = owner; }

        public bool ReadOnly { get => owner.ReadOnly; set => owner.ReadOnly = value; }
        public char PasswordChar { get => owner.PasswordChar; set => owner.PasswordChar = value; }
        /// <summary>
        /// BeepOnError is only stored: no sound is made when the mask refuses text, where
        /// DevExpress beeps when it is true.
        /// </summary>
        public bool BeepOnError { get; set; }
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();

        /// <summary>Empty text, or text the regular-expression mask matches in full.</summary>
        internal bool Matches(string text)
        {
            string mask = Mask.MaskType == MaskType.RegEx && !string.IsNullOrEmpty(Mask.EditMask)
                ? Mask.EditMask : MaskSettings.Get("mask") as string;
            return string.IsNullOrEmpty(mask) || string.IsNullOrEmpty(text)
                || System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + mask + ")$");
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
        readonly SpinEdit owner;
        internal RepositoryItemSpinEdit(SpinEdit owner) { this.owner = owner; }

        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public decimal Increment { get => owner.Increment; set => owner.Increment = value; }
        public decimal MaxValue { get => owner.Maximum; set => owner.Maximum = value; }
        public bool IsFloatValue { get => owner.DecimalPlaces > 0; set => owner.DecimalPlaces = value ? 2 : 0; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        readonly LookUpEdit owner;
        object dataSource;
        string displayMember, valueMember;
        internal RepositoryItemLookUpEdit(LookUpEdit owner) { this.owner = owner; }

        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        /// <summary>
        /// NullText is only stored. When no item matches EditValue the list shows nothing selected,
        /// where DevExpress shows this text.
        /// </summary>
        public string NullText { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowLines { get; set; }
        public object DataSource { get => dataSource; set { dataSource = value; owner.Reload(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value; owner.Reload(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; owner.Reload(); } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        readonly CheckEdit owner;
        HorzAlignment glyphAlignment;
        internal RepositoryItemCheckEdit(CheckEdit owner) { this.owner = owner; }

        public string Caption { get => owner.Text; set => owner.Text = value; }
        public HorzAlignment GlyphAlignment
        {
            get => glyphAlignment;
            set
            {
                glyphAlignment = value;
                owner.CheckAlign = value == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            }
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        internal RepositoryItemRadioGroup(RadioGroup owner) { Items = new RadioGroupItemCollection(owner); }

        public RadioGroupItemCollection Items { get; }
        public RadioItemHorzAlignment ItemHorzAlignment { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool AllowFocused { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public bool ReadOnly { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        /// <summary>
        /// ShowMenu, ReadOnly and the other settings are only stored. The plain PictureBox has no
        /// context menu for loading or clearing an image, which DevExpress PictureEdit shows unless
        /// ShowMenu is false.
        /// </summary>
        public bool ShowMenu { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        readonly ProgressBarControl owner;
        internal RepositoryItemProgressBar(ProgressBarControl owner) { this.owner = owner; }

        public int Maximum { get => owner.Maximum; set => owner.Maximum = value; }
        public int Step { get => owner.Step; set => owner.Step = value; }
        /// <summary>
        /// ShowTitle is only stored: the bar draws no text, where DevExpress shows the position as
        /// text on the bar when it is true.
        /// </summary>
        public bool ShowTitle { get; set; }
        public TextOrientation TextOrientation { get; set; }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        readonly MarqueeProgressBarControl owner;
        internal RepositoryItemMarqueeProgressBar(MarqueeProgressBarControl owner) { this.owner = owner; }

        public bool Stopped
        {
            get => owner.Style != ProgressBarStyle.Marquee;
            set => owner.Style = value ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
        }
        public bool ShowTitle { get; set; }
    }
}
