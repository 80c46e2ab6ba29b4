// Stand-in for Telerik UI for WinForms: the plain controls, each the WinForms twin plus the
// members DrareZa's forms set. Written from DrareZa's callers only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls
{
    public enum DisplayStyle { None, Image, Text, ImageAndText }
    public enum ProgressOrientation { Top, Bottom, Left, Right }

    /// <summary>Look-only settings of a control's root element; they keep their value.</summary>
    public class RootElement
    {
        public bool ApplyShapeToControl { get; set; }
        public string AccessibleDescription { get; set; }
        public string AccessibleName { get; set; }
    }

    public class RadThemeManager : Component { }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
    public enum WaitingBarStyles { Indeterminate, Throbber, Dash, LineRing, SegmentedRing, DotsRing, AtoMsLoading }
}

namespace Telerik.WinControls.UI
{
    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState state) { ToggleState = state; }
        public ToggleState ToggleState { get; }
    }
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class RadForm : Form, ISupportInitialize
    {
        public RootElement RootElement { get; } = new RootElement();
        /// <summary>
        /// ThemeName is only kept here, and no theme is applied to the form. Telerik restyles a
        /// control by its ThemeName.
        /// </summary>
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
        public ContentAlignment ImageAlignment { get => ImageAlign; set => ImageAlign = value; }
        public DisplayStyle DisplayStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public event StateChangedEventHandler ToggleStateChanged;
        public bool IsChecked { get => Checked; set => Checked = value; }
        /// <summary>
        /// Setting ToggleState.Indeterminate here unchecks the box, and the getter never returns
        /// Indeterminate. Telerik's RadCheckBox can hold an indeterminate state.
        /// </summary>
        public ToggleState ToggleState { get => Checked ? ToggleState.On : ToggleState.Off; set => Checked = value == ToggleState.On; }
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        public event StateChangedEventHandler ToggleStateChanged;
        public bool IsChecked { get => Checked; set => Checked = value; }
        public ToggleState ToggleState { get => Checked ? ToggleState.On : ToggleState.Off; set => Checked = value == ToggleState.On; }
        public CheckState CheckState { get => Checked ? CheckState.Checked : CheckState.Unchecked; set => Checked = value == CheckState.Checked; }
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The header fill whose colour RadSaveEmail and RadSaveAttachment set.</summary>
    public class GroupBoxHeaderFill
    {
        private readonly Control owner;
        public GroupBoxHeaderFill(Control owner) { this.owner = owner; }
        public Color BackColor { get => owner.BackColor; set => owner.BackColor = value; }
    }
    public class GroupBoxHeader { public GroupBoxHeaderFill Fill { get; internal set; } }
    public class GroupBoxElement { public GroupBoxHeader Header { get; } = new GroupBoxHeader(); }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public RadGroupBox() { GroupBoxElement.Header.Fill = new GroupBoxHeaderFill(this); }
        public GroupBoxElement GroupBoxElement { get; } = new GroupBoxElement();
        public string HeaderText { get => Text; set => Text = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class WaitingBarIndicatorElement
    {
        public string Name { get; set; }
        public bool StretchHorizontally { get; set; }
    }
    public class LineRingWaitingBarIndicatorElement : WaitingBarIndicatorElement
    {
        public System.Drawing.Text.TextRenderingHint TextRenderingHint { get; set; }
        public System.Drawing.Text.TextRenderingHint DisabledTextRenderingHint { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
    }

    /// <summary>A marquee progress bar that runs between StartWaiting and StopWaiting.</summary>
    public class RadWaitingBar : ProgressBar, ISupportInitialize
    {
        public RadWaitingBar() { Style = ProgressBarStyle.Marquee; MarqueeAnimationSpeed = 0; }
        public System.Collections.Generic.List<WaitingBarIndicatorElement> WaitingIndicators { get; } = new System.Collections.Generic.List<WaitingBarIndicatorElement>();
        /// <summary>
        /// WaitingStyle and WaitingDirection are only stored in this stub and never change the
        /// drawn marquee. Telerik's RadWaitingBar draws its indicator according to them.
        /// </summary>
        public WaitingBarStyles WaitingStyle { get; set; }
        public ProgressOrientation WaitingDirection { get; set; }
        public void StartWaiting() { MarqueeAnimationSpeed = 30; }
        public void StopWaiting() { MarqueeAnimationSpeed = 0; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
