// Stand-in for Telerik UI for WinForms: the drop-down list and the checked drop-down list, on a
// WinForms ComboBox and CheckedListBox. Written from DrareZa's callers only.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position) { Position = position; }
        public int Position { get; }
    }
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}

namespace Telerik.WinControls.UI
{
    public class RadListDataItem
    {
        public string Text { get; set; }
        public override string ToString() => Text;
    }

    public class RadCheckedListDataItem : RadListDataItem
    {
        public bool Checked { get; set; }
    }

    /// <summary>A collection that tells its owner of every item added.</summary>
    public class RadListItemCollection<T> : Collection<T>
    {
        private readonly Action<int, T> added;
        public RadListItemCollection(Action<int, T> added) { this.added = added; }
        /// <summary>
        /// Only insertions reach the inner WinForms control. Removing or replacing an item changes
        /// this collection alone, while Telerik's item collections keep the control in step.
        /// </summary>
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); added(index, item); }
    }

    public class RadDropDownList : UserControl, ISupportInitialize
    {
        private readonly ComboBox combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        public RadDropDownList()
        {
            Items = new RadListItemCollection<RadListDataItem>((i, item) => combo.Items.Insert(i, item));
            Controls.Add(combo);
            combo.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(combo.SelectedIndex));
        }
        public event PositionChangedEventHandler SelectedIndexChanged;
        public RadListItemCollection<RadListDataItem> Items { get; }
        public int SelectedIndex { get => combo.SelectedIndex; set => combo.SelectedIndex = value; }
        public RootElement RootElement { get; } = new RootElement();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadCheckedListElement
    {
        private readonly Control list;
        public RadCheckedListElement(Control list) { this.list = list; }
        public Font Font { get => list.Font; set => list.Font = value; }
    }

    /// <summary>A list whose items the user ticks; CheckedItems are the ticked ones.</summary>
    public class RadCheckedDropDownList : UserControl, ISupportInitialize
    {
        private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        public RadCheckedDropDownList()
        {
            Items = new RadListItemCollection<RadCheckedListDataItem>((i, item) => { list.Items.Insert(i, item); list.SetItemChecked(i, item.Checked); });
            ListElement = new RadCheckedListElement(list);
            Controls.Add(list);
            list.ItemCheck += (s, e) => Items[e.Index].Checked = e.NewValue == CheckState.Checked;
        }
        public RadListItemCollection<RadCheckedListDataItem> Items { get; }
        public IList<RadCheckedListDataItem> CheckedItems => Items.Where(i => i.Checked).ToList();
        public RadCheckedListElement ListElement { get; }
        /// <summary>
        /// DropDownHeight is only stored, because the list here is a CheckedListBox that is always
        /// shown. Telerik's control drops down to that height.
        /// </summary>
        public int DropDownHeight { get; set; }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
