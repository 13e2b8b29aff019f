// Stand-in for DevExpress (not available here): the rich text editor on a RichTextBox. Its text, caret
// and text insertion are the box's; the Drop capability lets it take drops; view, ruler and the other
// capability options are kept and otherwise ignored.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { Simple, Draft, PrintLayout }
    public enum DragDropMode { Standard, Manual }
    public enum DocumentLayoutUnit { Document, Twip, Pixel }
    public enum DocumentCapability { Default, Disabled, Enabled, Hidden }
    public enum RichEditRulerVisibility { Auto, Visible, Hidden }
    public enum RichEditScrollbarVisibility { Auto, Visible, Hidden }

    public class BehaviorOptions
    {
        DocumentCapability drop;
        internal System.Action DropChanged;
        public DocumentCapability Drop { get => drop; set { drop = value; DropChanged?.Invoke(); } }
        public DocumentCapability OfficeScrolling { get; set; }
        public DocumentCapability ShowPopupMenu { get; set; }
        public DocumentCapability Zooming { get; set; }
        public bool OvertypeAllowed { get; set; } = true;
    }

    public class CommentOptions { public bool ShowAllAuthors { get; set; } = true; }
    public class CopyPasteOptions { public InsertOptions InsertOptions { get; set; } }

    public class DocumentCapabilitiesOptions
    {
        public DocumentCapability InlinePictures { get; set; }
        public DocumentCapability ParagraphFormatting { get; set; }
        public DocumentCapability ParagraphFrames { get; set; }
        public DocumentCapability Paragraphs { get; set; }
        public DocumentCapability ParagraphStyle { get; set; }
        public DocumentCapability ParagraphTabs { get; set; }
    }

    public class RulerOptions
    {
        public bool ShowLeftIndent { get; set; } = true;
        public bool ShowRightIndent { get; set; } = true;
        public bool ShowTabs { get; set; } = true;
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class ScrollbarOptions { public RichEditScrollbarVisibility Visibility { get; set; } }

    public class ViewLayoutOptions
    {
        public bool AllowTablesToExtendIntoMargins { get; set; } = true;
        public bool MatchHorizontalTableIndentsToTextEdge { get; set; }
    }

    public class LayoutOptions
    {
        public ViewLayoutOptions DraftView { get; } = new ViewLayoutOptions();
        public ViewLayoutOptions SimpleView { get; } = new ViewLayoutOptions();
    }

    public class RichEditControlOptions
    {
        public BehaviorOptions Behavior { get; } = new BehaviorOptions();
        public CommentOptions Comments { get; } = new CommentOptions();
        public CopyPasteOptions CopyPaste { get; } = new CopyPasteOptions();
        public DocumentCapabilitiesOptions DocumentCapabilities { get; } = new DocumentCapabilitiesOptions();
        public RulerOptions HorizontalRuler { get; } = new RulerOptions();
        public RulerOptions VerticalRuler { get; } = new RulerOptions();
        public ScrollbarOptions HorizontalScrollbar { get; } = new ScrollbarOptions();
        public LayoutOptions Layout { get; } = new LayoutOptions();
    }

    public class RichEditView
    {
        public Padding Padding { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool AllowDisplayLineNumbers { get; set; }
    }

    public class RichEditViewRepository
    {
        public RichEditView DraftView { get; } = new RichEditView();
        public RichEditView SimpleView { get; } = new RichEditView();
        public RichEditView PrintLayoutView { get; } = new RichEditView();
    }

    public class RichEditControl : RichTextBox
    {
        public RichEditControl()
        {
            Document = new Document(this);
            // drops are taken (DragEnter/DragOver/DragDrop raised) where the Drop capability is on
            Options.Behavior.DropChanged = () => AllowDrop = Options.Behavior.Drop != DocumentCapability.Disabled && Options.Behavior.Drop != DocumentCapability.Hidden;
        }
        public Document Document { get; }
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public RichEditViewRepository Views { get; } = new RichEditViewRepository();
        public RichEditViewType ActiveViewType { get; set; }
        public DragDropMode DragDropMode { get; set; }
        public DocumentLayoutUnit LayoutUnit { get; set; }
        public bool AcceptsEscape { get; set; }
        public bool AcceptsReturn { get; set; } = true;
        /// <summary>
        /// Overtype is only stored here. Unlike DevExpress, where setting it turns on overtype
        /// mode, the box never switches to overtype.
        /// </summary>
        public bool Overtype { get; set; }
        public float DpiX { get { using (var g = CreateGraphics()) return g.DpiX; } }
        public float DpiY { get { using (var g = CreateGraphics()) return g.DpiY; } }

        /// <summary>The text position under a point given in documents (1/300 inch).</summary>
        public DocumentPosition GetPositionFromPoint(Point point)
            => new DocumentPosition(GetCharIndexFromPosition(DevExpress.Office.Utils.Units.DocumentsToPixels(point, DpiX, DpiY)));

        /// <summary>
        /// RemoveShortcutKey does nothing in this stub, so the key keeps whatever meaning the box
        /// gives it. DevExpress's RichEditControl takes the command off that shortcut instead.
        /// </summary>
        public void RemoveShortcutKey(Keys key, Keys modifier) { }

        protected override bool IsInputKey(Keys keyData)
            => (keyData & Keys.KeyCode) == Keys.Escape && !AcceptsEscape ? false : base.IsInputKey(keyData);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // a click focuses the editor: Mono gives it the focus only while its form holds the focus, which a form
            // disabled and enabled again around a message box no longer does
            if (!Focused) Focus();
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Return adds no line where the editor takes none.
            if (e.KeyCode == Keys.Return && !AcceptsReturn) e.SuppressKeyPress = true;
            base.OnKeyDown(e);
        }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum InsertOptions { MatchDestinationFormatting, KeepSourceFormatting, KeepTextOnly, UseDestinationStyles }

    public class DocumentPosition
    {
        internal readonly int Index;
        internal DocumentPosition(int index) { Index = index; }
        public int ToInt() => Index;
        public override string ToString() => Index.ToString();
    }

    public class CharacterProperties
    {
        readonly RichTextBox box;
        internal CharacterProperties(RichTextBox box) { this.box = box; }
        public string FontName { get => box.Font.Name; set => box.Font = new Font(value, box.Font.Size, box.Font.Style); }
        public float? FontSize { get => box.Font.Size; set => box.Font = new Font(box.Font.FontFamily, value ?? box.Font.Size, box.Font.Style); }
    }

    public class Page { public float Width { get; set; } public float Height { get; set; } }
    /// <summary>
    /// The page size is kept but never used for layout. In DevExpress it sets the size of the
    /// section's pages.
    /// </summary>
    public class Section { public Page Page { get; } = new Page(); }

    public class SectionCollection : System.Collections.Generic.List<Section> { }

    public class Document
    {
        readonly RichTextBox box;
        internal Document(RichTextBox box)
        {
            this.box = box;
            DefaultCharacterProperties = new CharacterProperties(box);
            Sections.Add(new Section());
        }

        public CharacterProperties DefaultCharacterProperties { get; }
        public SectionCollection Sections { get; } = new SectionCollection();
        public string Text { get => box.Text; set => box.Text = value; }
        public DocumentPosition CaretPosition { get => new DocumentPosition(box.SelectionStart); set => box.Select(value.Index, 0); }

        public void InsertText(DocumentPosition position, string text)
        {
            box.Select(position.Index, 0);
            box.SelectedText = text;
        }
    }
}
