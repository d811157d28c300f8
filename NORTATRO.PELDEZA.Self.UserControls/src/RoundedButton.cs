using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Self.UserControls.WinFormControl;

namespace NORTATRO.PELDEZA.Self.UserControls
{
    /// <summary>
    /// 圆角按钮
    /// </summary>
    public class RoundedButton : Button
    {
        private bool isRoundCorner;
        private int roundRadius = 10;

        /// <summary>
        /// 是否圆角
        /// </summary>
        public bool IsRoundCorner
        {
            get { return isRoundCorner; }
            set
            {
                isRoundCorner = value;
                UpdateRegion();
            }
        }

        /// <summary>
        /// 圆角半径
        /// </summary>
        public int RoundRadius
        {
            get { return roundRadius; }
            set
            {
                roundRadius = value;
                UpdateRegion();
            }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateRegion();
        }

        /// <summary>
        /// 按圆角裁剪按钮区域
        /// </summary>
        private void UpdateRegion()
        {
            if (!isRoundCorner || Width <= 0 || Height <= 0)
            {
                Region = null;
                return;
            }
            using (GraphicsPath path = RoundedPanel.RoundPath(new Rectangle(0, 0, Width, Height), roundRadius))
                Region = new Region(path);
        }
    }
}
