using System.Drawing;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Model.CheckUpSelf;

namespace NORTATRO.PELDEZA.Self.UserControls
{
    /// <summary>
    /// TableRow1 中的一个检查项目行（高 60）
    /// </summary>
    public class ItemRow : UserControl
    {
        public Label txtItem;

        public ItemRow(ItemInfo item, int color)
        {
            InitializeComponent();
            this.txtItem.Text = item.ItemName;
            // 与 TableRow1 相同：奇数为 LightSeaGreen，其余保持 SteelBlue
            if (color % 2 == 1)
            {
                this.txtItem.BackColor = Color.LightSeaGreen;
            }
        }

        private void InitializeComponent()
        {
            this.txtItem = new Label();
            this.SuspendLayout();
            // 
            // txtItem
            // 
            this.txtItem.BackColor = Color.SteelBlue;
            this.txtItem.Dock = DockStyle.Fill;
            this.txtItem.Font = new Font("微软雅黑", 20.25F);
            this.txtItem.ForeColor = Color.White;
            this.txtItem.Name = "txtItem";
            this.txtItem.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ItemRow
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.txtItem);
            this.Name = "ItemRow";
            this.Padding = new Padding(0, 0, 5, 0);
            this.Size = new Size(497, 60);
            this.ResumeLayout(false);
        }
    }
}
