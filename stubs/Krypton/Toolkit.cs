// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which NuGet does not serve.
// Plain WinForms subclasses with only the members JobsFinder uses; they do the plain WinForms work.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum DataGridViewStyle { List, Sheet, Custom1 }
    public enum GridStyle { List, Sheet, Custom1 }
    public enum PaletteBackStyle { ControlAlternate, ButtonCustom1, PanelClient }
    public enum PaletteColorStyle { Solid, Dashed, TabHighProfile }
    public enum LabelStyle { NormalControl, NormalPanel, TitleControl }
    public enum PaletteRelativeAlign { Near, Center, Far }

    public class KryptonForm : Form
    {
    }

    public class KryptonTextBox : TextBox
    {
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        /// <summary>
        /// Only stored: the panel keeps the WinForms background, while the toolkit's panel paints
        /// the chosen palette back style.
        /// </summary>
        public PaletteBackStyle PanelBackStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Values.Text and Values.Image write through to the button's Text and Image.</summary>
    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ButtonValues(this);
        }

        public ButtonValues Values { get; private set; }

        public class ButtonValues
        {
            private readonly Button owner;

            public ButtonValues(Button owner)
            {
                this.owner = owner;
            }

            public string Text
            {
                get { return owner.Text; }
                set { owner.Text = value; }
            }

            public Image Image
            {
                get { return owner.Image; }
                set
                {
                    owner.Image = value;
                    owner.TextImageRelation = TextImageRelation.ImageBeforeText;
                }
            }
        }
    }

    /// <summary>Values.Text writes the label's Text; StateNormal.ShortText sets its alignment and font.</summary>
    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            Values = new LabelValues(this);
            StateNormal = new LabelState(this);
        }

        public LabelValues Values { get; private set; }
        public LabelState StateNormal { get; private set; }
        /// <summary>
        /// Stored but never applied here, so the label keeps its own font and colours, whereas the
        /// toolkit picks them from this style.
        /// </summary>
        public LabelStyle LabelStyle { get; set; }

        public class LabelValues
        {
            private readonly Label owner;

            public LabelValues(Label owner)
            {
                this.owner = owner;
            }

            public string Text
            {
                get { return owner.Text; }
                set { owner.Text = value; }
            }
        }

        public class LabelState
        {
            public LabelState(Label owner)
            {
                ShortText = new ShortTextState(owner);
            }

            public ShortTextState ShortText { get; private set; }
        }

        public class ShortTextState
        {
            private readonly Label owner;

            public ShortTextState(Label owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Far falls to MiddleLeft and reads back as Near, unlike the toolkit, which puts Far
            /// text at the right.
            /// </summary>
            public PaletteRelativeAlign TextH
            {
                get { return owner.TextAlign == ContentAlignment.MiddleCenter ? PaletteRelativeAlign.Center : PaletteRelativeAlign.Near; }
                set { owner.TextAlign = value == PaletteRelativeAlign.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft; }
            }

            public Font Font
            {
                get { return owner.Font; }
                set { owner.Font = value; }
            }
        }
    }

    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView()
        {
            GridStyles = new DataGridViewStyles();
            StateNormal = new PaletteDataGridViewCells();
            BackgroundColor = SystemColors.Window;
        }

        /// <summary>
        /// Only stored: the grid keeps plain WinForms colours, whereas the toolkit's grid paints
        /// itself from these styles.
        /// </summary>
        public DataGridViewStyles GridStyles { get; private set; }
        public PaletteDataGridViewCells StateNormal { get; private set; }

        private static readonly Bitmap emptyImage = new Bitmap(1, 1);

        /// <summary>
        /// An image cell without an image is drawn empty, as the toolkit's grid draws it (Mono's
        /// grid would draw its error image).
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.Value == null && Columns[e.ColumnIndex] is DataGridViewImageColumn)
            {
                e.Value = emptyImage;
                e.FormattingApplied = true;
            }
        }
    }

    public class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }

    public class PaletteDataGridViewCells
    {
        public PaletteDataGridViewCells()
        {
            DataCell = new PaletteCell();
        }

        public PaletteCell DataCell { get; private set; }
    }

    public class PaletteCell
    {
        public PaletteCell()
        {
            Back = new PaletteBack();
        }

        public PaletteBack Back { get; private set; }
    }

    public class PaletteBack
    {
        public PaletteColorStyle ColorStyle { get; set; }
    }

    public static class KryptonMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
