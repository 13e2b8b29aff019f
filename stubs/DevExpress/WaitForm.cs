// Stand-in for DevExpress (not available here): the "working" panel (a caption, a description and a running
// progress bar).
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
        public string Caption { get { return caption.Text; } set { caption.Text = value; } }
        public string Description { get { return description.Text; } set { description.Text = value; } }
        public bool ShowCaption { get { return caption.Visible; } set { caption.Visible = value; } }
        public bool ShowDescription { get { return description.Visible; } set { description.Visible = value; } }
        /// <summary>
        /// Only stored in this stub: the marquee bar ignores it, while the suite's panel draws its
        /// animated bar elements at this thickness.
        /// </summary>
        public int BarAnimationElementThickness { get; set; } = 2;
        public ContentAlignment ContentAlignment { get; set; } = ContentAlignment.MiddleLeft;
    }
}
