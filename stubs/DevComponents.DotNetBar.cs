// Stand-in for DevComponents.DotNetBar, a commercial control library that no registry serves: only the members RALDETRO uses, built on the plain Windows Forms controls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor { OrangeWithBackground, BlueWithBackground }
    public enum eDotNetBarStyle { StyleManagerControlled, VS2010 }
    public enum eImagePosition { Left, Top }
    public enum eCornerType { Square }
    public enum eStyle { Office2010Blue }

    public class Office2007Form : Form
    {
        /// <summary>
        /// The value is only stored here, while DotNetBar's Office2007Form uses it to turn the
        /// glass caption effect on or off.
        /// </summary>
        public bool EnableGlass { get; set; }
    }

    public class ButtonX : Button
    {
        private eButtonColor colorTable;

        public eButtonColor ColorTable
        {
            get { return colorTable; }
            set { colorTable = value; BackColor = value == eButtonColor.OrangeWithBackground ? Color.Orange : Color.LightSteelBlue; }
        }

        public eDotNetBarStyle Style { get; set; }

        public eImagePosition ImagePosition
        {
            get { return TextImageRelation == TextImageRelation.ImageAboveText ? eImagePosition.Top : eImagePosition.Left; }
            set { TextImageRelation = value == eImagePosition.Top ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText; }
        }

        public int ImageTextSpacing { get; set; }
    }

    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
    }

    public class LabelX : Label
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
    }

    public class StyleManager : Component
    {
        public StyleManager(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// The value is only stored here, while DotNetBar's StyleManager applies the chosen style
        /// to its controls.
        /// </summary>
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; }
        public Color BaseColor { get; }
    }
}
