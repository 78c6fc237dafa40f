// Stands in for DevExpress WinForms (XtraLayout): a panel that places each item's control by the
// item's Location and Size, with the item's Text as a caption on its left (or above it). Groups
// with borders are drawn as group boxes and can be collapsed; what lies below a group moves with
// its height, once empty space below it has made what room it can. Items that touch the right
// edge take up the spare width, a grid in the root the spare height; a layout wider than the
// panel is scaled down to fit.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }

        internal Rectangle Deflate(Rectangle r)
            => new Rectangle(r.X + Left, r.Y + Top, r.Width - Left - Right, r.Height - Top - Bottom);
    }
}

namespace DevExpress.XtraLayout
{
    using Padding = DevExpress.XtraLayout.Utils.Padding;

    public enum SizeConstraintsType { Default, Custom }
    public enum TextAlignModeItem { UseParentOptions, CustomSize }

    public class LayoutControl : Panel, ISupportInitialize
    {
        LayoutControlGroup root;
        bool initializing, arranging;

        public LayoutControl() { AutoScroll = true; }

        public LayoutControlGroup Root { get => root; set { root = value; root.Owner = this; } }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public void BeginInit() => initializing = true;

        public void EndInit()
        {
            initializing = false;
            Arrange();
        }

        /// <summary>The items are scaled with the form, as its controls are.</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            root?.Scale(factor);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            Arrange();
            base.OnLayout(e);
        }

        internal void Arrange()
        {
            if (initializing || arranging || root == null)
                return;
            arranging = true;
            SuspendLayout();
            // Room for the vertical scroll bar when the items need more height than there is.
            Size size = ClientSize;
            if (root.ContentHeight > size.Height && size.Width == Width)
                size.Width -= SystemInformation.VerticalScrollBarWidth;
            root.Place(this, new Rectangle(AutoScrollPosition, size), true, true);
            ResumeLayout(true);
            arranging = false;
        }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        string text;
        bool textVisible = true, enabled = true;
        Padding? padding;
        internal LayoutControlGroup Parent;

        public string Name { get; set; }
        public string Text { get => text ?? Name; set { text = value; Changed(); } }
        public bool TextVisible { get => textVisible; set { textVisible = value; Changed(); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public string CustomizationFormText { get; set; }
        public Padding Spacing { get; set; }
        public Padding Padding { get => padding ?? DefaultPadding; set => padding = value; }
        protected virtual Padding DefaultPadding => new Padding(2, 2, 2, 2);

        public void BeginInit() { }
        public void EndInit() { }

        internal LayoutControl LayoutControl => Parent?.LayoutControl ?? (this as LayoutControlGroup)?.Owner;
        protected void Changed() => LayoutControl?.Arrange();

        internal virtual void Scale(SizeF factor)
        {
            Rectangle r = Rectangle.FromLTRB((int)Math.Round(Location.X * factor.Width), (int)Math.Round(Location.Y * factor.Height),
                (int)Math.Round((Location.X + Size.Width) * factor.Width), (int)Math.Round((Location.Y + Size.Height) * factor.Height));
            Location = r.Location;
            Size = r.Size;
            TextSize = new Size((int)Math.Round(TextSize.Width * factor.Width), TextSize.Height);
        }

        /// <summary>The height the item takes up now (a collapsed group is shorter than designed).</summary>
        internal virtual int ActualHeight => Size.Height;

        /// <summary>Shows the item within r, in the layout control's client coordinates.</summary>
        internal abstract void Place(LayoutControl layout, Rectangle r, bool visible, bool enabled);
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Label caption;
        bool placedEnabled = true;

        public Control Control { get; set; }
        public Locations TextLocation { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();

        internal override void Place(LayoutControl layout, Rectangle r, bool visible, bool enabled)
        {
            if (Control == null)
                return;
            r = Padding.Deflate(Spacing.Deflate(r));
            enabled &= Enabled;
            if (TextVisible && caption == null)
            {
                caption = new Label { AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft };
                layout.Controls.Add(caption);
                caption.BringToFront();
            }
            Rectangle text = Rectangle.Empty;
            if (TextVisible)
            {
                caption.Text = Text;
                if (TextLocation == Locations.Top)
                {
                    text = new Rectangle(r.X, r.Y, r.Width, Math.Max(TextSize.Height, caption.PreferredHeight));
                    r = new Rectangle(r.X, text.Bottom, r.Width, r.Height - text.Height);
                }
                else
                {
                    text = new Rectangle(r.X, r.Y, TextSize.Width > 0 ? TextSize.Width : caption.PreferredWidth, r.Height);
                    r = new Rectangle(text.Right + TextToControlDistance, r.Y, r.Width - text.Width - TextToControlDistance, r.Height);
                }
            }
            Control.Bounds = r;
            Control.Visible = visible;
            // Only a change of the item's state reaches the control, so code may enable or disable
            // the control itself in between.
            if (enabled != placedEnabled)
                Control.Enabled = placedEnabled = enabled;
            if (caption != null)
            {
                // A caption on the left lines up with the control, which may be shorter than the item.
                caption.Bounds = TextLocation == Locations.Top ? text : new Rectangle(text.X, r.Y, text.Width, Control.Height);
                caption.Visible = visible && TextVisible;
                caption.Enabled = enabled;
            }
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
        internal override void Place(LayoutControl layout, Rectangle r, bool visible, bool enabled) { }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        const int Side = 12, Header = 25, Collapsed = 30;
        bool expanded = true;
        GroupBox frame;
        Button expander;
        internal LayoutControl Owner;

        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public bool ExpandButtonVisible { get; set; }
        public bool Expanded { get => expanded; set { expanded = value; Changed(); } }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        protected override Padding DefaultPadding => new Padding(10, 10, 10, 10);

        internal override void Scale(SizeF factor)
        {
            base.Scale(factor);
            foreach (BaseLayoutItem item in Items)
                item.Scale(factor);
        }

        bool Framed => Parent != null && GroupBordersVisible;

        internal override int ActualHeight => !Framed ? Size.Height : Expanded ? Header + ItemsHeight + Side : Collapsed;

        /// <summary>The height the root needs to show all its items.</summary>
        internal int ContentHeight => Padding.Top + ItemsHeight + Padding.Bottom;

        int ItemsHeight => Arrangement().Select(e => e.Value.Bottom).DefaultIfEmpty().Max();

        /// <summary>
        /// The items' rectangles inside the group: each one below a group that is now taller or
        /// shorter than designed moves down or up by the difference, less what empty space above
        /// it has given up of its height to make room.
        /// </summary>
        Dictionary<BaseLayoutItem, Rectangle> Arrangement()
        {
            foreach (BaseLayoutItem item in Items)
                item.Parent = this;
            var groups = Items.Select(i => (item: i, grow: i.ActualHeight - i.Size.Height)).Where(g => g.grow != 0).ToList();
            var given = new Dictionary<BaseLayoutItem, int>();
            int Shift(BaseLayoutItem i) => groups.Where(g => Above(g.item, i)).Sum(g => g.grow) - given.Where(e => Above(e.Key, i)).Sum(e => e.Value);
            foreach (EmptySpaceItem space in Items.OfType<EmptySpaceItem>().OrderBy(e => e.Location.Y))
                given[space] = Math.Max(0, Math.Min(space.Size.Height, Shift(space)));
            return Items.ToDictionary(i => i, i => new Rectangle(i.Location.X, i.Location.Y + Shift(i), i.Size.Width,
                i.ActualHeight - (given.TryGetValue(i, out int g) ? g : 0)));
        }

        static bool Above(BaseLayoutItem a, BaseLayoutItem b) => b.Location.Y >= a.Location.Y + a.Size.Height;

        internal override void Place(LayoutControl layout, Rectangle r, bool visible, bool enabled)
        {
            enabled &= Enabled;
            Rectangle content = Padding.Deflate(r);
            if (Framed)
            {
                if (frame == null)
                {
                    frame = new GroupBox();
                    layout.Controls.Add(frame);
                    frame.SendToBack();
                    if (ExpandButtonVisible)
                    {
                        expander = new Button { Size = new Size(20, 20) };
                        expander.Click += (s, e) => Expanded = !Expanded;
                        frame.Controls.Add(expander);
                    }
                }
                frame.Text = TextVisible ? Text : "";
                frame.Bounds = r;
                frame.Visible = visible;
                if (expander != null)
                {
                    expander.Text = Expanded ? "-" : "+";
                    expander.Location = new Point(r.Width - 26, 0);
                }
                content = new Rectangle(r.X + Side, r.Y + Header, r.Width - 2 * Side, r.Height - Header - Side);
                visible &= Expanded;
            }

            var rects = Arrangement();
            int width = rects.Values.Select(v => v.Right).DefaultIfEmpty().Max();
            int height = rects.Values.Select(v => v.Bottom).DefaultIfEmpty().Max();
            var grid = Parent == null && content.Height > height
                ? rects.Keys.OfType<LayoutControlItem>().FirstOrDefault(i => i.Control is GridControl) : null;
            int extra = grid == null ? 0 : content.Height - height, gridBottom = grid == null ? 0 : rects[grid].Bottom;
            foreach (var entry in rects)
            {
                Rectangle c = entry.Value;
                if (width > content.Width)
                    c = Rectangle.FromLTRB(c.Left * content.Width / width, c.Top, c.Right * content.Width / width, c.Bottom);
                else if (c.Right == width)
                    c.Width += content.Width - width;
                if (entry.Key == grid)
                    c.Height += extra;
                else if (grid != null && c.Top >= gridBottom)
                    c.Y += extra;
                c.Offset(content.Location);
                entry.Key.Place(layout, c, visible, enabled);
            }
        }
    }

    /// <summary>The program's only tabbed group is in no layout, so it is never shown.</summary>
    public class TabbedControlGroup : LayoutControlGroup
    {
        public LayoutControlGroup SelectedTabPage { get; set; }
        public List<BaseLayoutItem> TabPages => Items;
    }

    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; }
    }

    public class OptionsTableLayoutItem
    {
        public int RowIndex { get; set; }
    }
}
