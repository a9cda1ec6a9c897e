using System.Drawing;
using System.Windows.Forms;

namespace ETControls
{
    /// <summary>
    /// A drop-down list to pick one item from. VisibleItems is the number of items the open list
    /// shows.
    /// </summary>
    public class ETComboBox : ComboBox
    {
        public ETComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public Icon ButtonIcon { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public decimal DecimalMaxValue { get; set; }
        public decimal DecimalMinValue { get; set; }
        public bool DrawBorder { get; set; } = true;
        public HorizontalAlignment TextAlign { get; set; }
        public bool UseStaticViewStyle { get; set; }

        public int VisibleItems
        {
            get { return MaxDropDownItems; }
            set { MaxDropDownItems = value; }
        }
    }
}
