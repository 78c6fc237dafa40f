// Stands in for DevExpress WinForms (XtraBars): each bar is a ToolStrip, shown in its standalone
// dock control or else in the manager's top dock control. Buttons are ToolStripButtons, sub-items
// drop-down buttons, check items checkable menu items.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { Top, Standalone }
    public enum BarLinkUserDefines { None, PaintStyle }
    public enum BarItemPaintStyle { Standard, CaptionGlyph }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// This carries no Item or Link in this stub, unlike DevExpress, where handlers read the
    /// clicked item from it.
    /// </summary>
    public class ItemClickEventArgs : System.EventArgs { }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) { container?.Add(this); }

        public bool AllowCustomization { get; set; } = true;
        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit() { }

        /// <summary>
        /// Every bar without a standalone control goes to the top dock control, and DockRow,
        /// DockCol and floating are ignored, unlike DevExpress, which places bars by them.
        /// </summary>
        public void EndInit()
        {
            foreach (Bar bar in Bars)
            {
                BarDockControl host = bar.StandaloneBarDockControl ?? DockControls.Find(d => d.Dock == DockStyle.Top);
                if (host == null)
                    continue;
                host.Controls.Add(bar.Strip);
                if (host.Height < bar.Strip.Height)
                    host.Height = bar.Strip.Height;
            }
        }
    }

    public class Bar
    {
        internal readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };

        public Bar() { LinksPersistInfo = new LinkPersistInfoCollection(Strip.Items); }

        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public Size FloatSize { get; set; }
        public LinkPersistInfoCollection LinksPersistInfo { get; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public string Text { get => Strip.Text; set => Strip.Text = value; }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }

        /// <summary>Every link shows caption and image.</summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle) : this(item) { }

        public BarItem Item { get; }
    }

    /// <summary>The links of a bar or sub-item; each adds its item to the tool strip or drop-down.</summary>
    public class LinkPersistInfoCollection : List<LinkPersistInfo>
    {
        readonly ToolStripItemCollection target;
        internal LinkPersistInfoCollection(ToolStripItemCollection target) { this.target = target; }

        public new void AddRange(IEnumerable<LinkPersistInfo> links)
        {
            foreach (LinkPersistInfo link in links)
            {
                Add(link);
                target.Add(link.Item.ToolItem);
            }
        }
    }

    public abstract class BarItem : Component
    {
        internal readonly ToolStripItem ToolItem;

        protected BarItem(ToolStripItem toolItem)
        {
            ToolItem = toolItem;
            ImageOptions = new BarItemImageOptions(toolItem);
            toolItem.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs());
        }

        public string Caption { get => ToolItem.Text; set => ToolItem.Text = value; }
        public int Id { get; set; }
        public string Name { get => ToolItem.Name; set => ToolItem.Name = value; }
        public bool Enabled { get => ToolItem.Enabled; set => ToolItem.Enabled = value; }
        public BarItemImageOptions ImageOptions { get; }
        public event ItemClickEventHandler ItemClick;
    }

    public class BarItemImageOptions
    {
        readonly ToolStripItem item;
        internal BarItemImageOptions(ToolStripItem item) { this.item = item; }
        public Image Image { get => item.Image; set => item.Image = value; }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() : base(new ToolStripButton()) { }
    }

    public class BarCheckItem : BarItem
    {
        public BarCheckItem() : base(new ToolStripMenuItem { CheckOnClick = true })
        {
            MenuItem.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, new ItemClickEventArgs());
        }

        ToolStripMenuItem MenuItem => (ToolStripMenuItem)ToolItem;

        public bool Checked { get => MenuItem.Checked; set => MenuItem.Checked = value; }
        public bool BindableChecked { get => Checked; set => Checked = value; }
        public event ItemClickEventHandler CheckedChanged;
    }

    public class BarSubItem : BarItem
    {
        public BarSubItem() : base(new ToolStripDropDownButton())
        {
            LinksPersistInfo = new LinkPersistInfoCollection(((ToolStripDropDownButton)ToolItem).DropDownItems);
        }

        public LinkPersistInfoCollection LinksPersistInfo { get; }
    }

    public class BarListItem : BarItem
    {
        public BarListItem() : base(new ToolStripMenuItem()) { }
    }

    public class BarToolbarsListItem : BarItem
    {
        public BarToolbarsListItem() : base(new ToolStripMenuItem()) { }
    }

    public class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    public class StandaloneBarDockControl : BarDockControl { }
}
