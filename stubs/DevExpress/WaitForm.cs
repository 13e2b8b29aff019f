// Stand-in for DevExpress (not available here): wait forms and the "working" panel (a caption, a description and
// a running progress bar).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWaitForm
{
    /// <summary>A panel that shows that work is going on: caption, description and a running bar.</summary>
    public class ProgressPanel : Control
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 16, TextAlign = ContentAlignment.MiddleLeft };
        readonly Label description = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 16, TextAlign = ContentAlignment.MiddleLeft };
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 50 };
        public ProgressPanel()
        {
            Controls.Add(bar); Controls.Add(description); Controls.Add(caption);
            caption.Text = "Please Wait"; description.Text = "Loading ...";
            Appearance.Changed += (s, e) => XtraEditors.AppearanceHelper.Apply(Appearance, this);
            Size = new Size(246, 66);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
        public string Caption { get { return caption.Text; } set { caption.Text = value; } }
        public string Description { get { return description.Text; } set { description.Text = value; } }
        public bool ShowCaption { get { return caption.Visible; } set { caption.Visible = value; } }
        public bool ShowDescription { get { return description.Visible; } set { description.Visible = value; } }
        public int BarAnimationElementThickness { get { return barThickness; } set { barThickness = value; } }
        int barThickness = 2;
        public int BarAnimationElementLength { get; set; }
        public int BarAnimationMotionType { get; set; }
        public ContentAlignment ContentAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public int ImageHorzOffset { get; set; }
        public int WaitAnimationType { get; set; }
        public int AnimationToTextDistance { get; set; }
        public bool AutoHeight { get; set; }
        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
    }

    /// <summary>Base of wait forms: a small form with a progress panel.</summary>
    public class WaitForm : XtraEditors.XtraForm
    {
        protected readonly ProgressPanel progressPanel = new ProgressPanel { Dock = DockStyle.Fill };
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle; ControlBox = false; ShowInTaskbar = false; StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(246, 73); Controls.Add(progressPanel);
        }
        public virtual void SetCaption(string caption) { progressPanel.Caption = caption; }
        public virtual void SetDescription(string description) { progressPanel.Description = description; }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}
