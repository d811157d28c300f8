/*
 * A touch keypad control that edits a text box at its caret and hands the finished entry to a
 * host. The digit keys and the X key insert their Tag text, delete removes the character before
 * the caret, and clear empties the box. Each of these handlers computes the new caret position in
 * SelectIndex and passes it to SetFocus after changing Text. OK, or Enter in the box, strips card
 * framing, passes the text to the OkBtnClick subscriber and then always empties the box. Resize
 * rescales every key's font from that key's current size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Util;

namespace NORTATRO.PELDEZA.Self.UserControls
{
    /// <summary>
    /// 验证卡户控件
    /// </summary>
    public class NumberPad : UserControl
    {
        #region Property
        /// <summary>
        /// Caret position shared by the editing handlers and SetFocus; each handler assigns it
        /// before reading it, so no value carries over between events.
        /// </summary>
        int SelectIndex = 0;
        /// <summary>
        /// The host gets the entered text, after any card framing is stripped, and returns false to
        /// reject it.
        /// </summary>
        public delegate bool OkBtn(string input);
        /// <summary>
        /// Stays null until a host subscribes, which Ok_Click checks before calling it; with
        /// several subscribers only the last one's return value reaches Ok_Click.
        /// </summary>
        public event OkBtn OkBtnClick = null;
        #endregion

        #region Constructor

        /// <summary>
        /// Builds the layout and wires every click, mouse and key handler, including the Resize
        /// handler that scales the fonts.
        /// </summary>
        public NumberPad()
        {
            InitializeComponent();

        }

        #endregion

        #region Method

        /// <summary>
        /// 数字小键盘事件回调
        /// </summary>
        /// <param name="Value"></param>
        private void NumberPad1_NumBerClick(string Value)
        {
            // Inserts at the caret and moves it one past the new character: with "123" and the
            // caret at 1, pressing 9 gives "1923" with the caret at 2.
            SelectIndex = maskTextBox1.SelectionStart + 1;
            // Replacing Text resets the caret, which is why the saved index is reapplied
            // afterwards.
            maskTextBox1.Text = maskTextBox1.Text.Insert(SelectIndex - 1, Value);

            SetFocus(SelectIndex);
        }
        /// <summary>
        /// Callers pass an index from 0 to the text length; Select with a length of 0 places the
        /// caret there without highlighting any text.
        /// </summary>
        public void SetFocus(int selectIndex)
        {
            // Selecting a caret position only when there is text; an empty box just takes focus.
            if (maskTextBox1.Text.Length > 0)
            {
                maskTextBox1.Select(selectIndex, 0);
            }
            else
            {
                maskTextBox1.Focus();
            }
            // Keeps the caret visible when the text is wider than the box.
            maskTextBox1.ScrollToCaret();

        }
        /// <summary>
        /// 根据值获取相应按钮
        /// </summary>
        /// <param name="T"></param>
        /// <returns></returns>
        public Label GetButt(int T)
        {
            // Any value outside 0 to 9, including negatives, falls through to the string overload
            // and returns null.
            return GetButt(T.ToString());
        }
        /// <summary>
        /// 根据值获取相应按钮
        /// </summary>
        /// <param name="T"></param>
        /// <returns></returns>
        public Label GetButt(string T)
        {
            // Only "0" to "9" map to a key; anything else returns null.
            if (T == "0")
                return Butt0;
            else if (T == "1")
                return Butt1;
            else if (T == "2")
                return Butt2;
            else if (T == "3")
                return Butt3;
            else if (T == "4")
                return Butt4;
            else if (T == "5")
                return Butt5;
            else if (T == "6")
                return Butt6;
            else if (T == "7")
                return Butt7;
            else if (T == "8")
                return Butt8;
            else if (T == "9")
                return Butt9;
            else
                return null;
        }
        /// <summary>
        /// 重绘时 调整控件大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumberPad_Resize(object sender, EventArgs e)
        {
            // Fonts follow key size: a digit key 76 high gets 76 × 0.43 = 32.68 pt. A zero height
            // or width (a minimised form) would give a size of 0, which the Font constructor
            // rejects, so the fonts are then left as they are.
            if (Width == 0 || Height == 0)
                return;
            // Relies on GetButt returning a key for every value from 0 to 9; each key's font is
            // rebuilt from its own current height.
            for (int i = 0; i <= 9; i++)
            {
                GetButt(i).Font = new System.Drawing.Font(GetButt(i).Font.FontFamily, GetButt(i).Height * 0.43f);
            }
            label1.Font = new System.Drawing.Font(label1.Font.FontFamily, label1.Height * 0.43f);
            // Delete and OK scale by width instead of height: 161 × 0.25 = 40.25 pt.
            btnDel.Font = new System.Drawing.Font(btnDel.Font.FontFamily, btnDel.Width * (1 / 4f));
            btnOk.Font = new System.Drawing.Font(btnOk.Font.FontFamily, btnOk.Width * (1 / 4f));
            float fSize = btnDelall.Width * 0.25f;
            // The clear key takes the smaller of two limits: 153 × 0.25 = 38.25 and 76 × 0.4 =
            // 30.4 gives 30.4 pt.
            fSize = fSize < btnDelall.Height * 0.4f ? fSize : btnDelall.Height * 0.4f;
            // The font family is kept and the size replaced; the designer's bold or regular style
            // is not carried over.
            btnDelall.Font = new Font(btnDelall.Font.FontFamily, fSize);
            // The input box's font follows the OK key's width: 161 × 0.3 = 48.3 pt.
            maskTextBox1.Font = new System.Drawing.Font(maskTextBox1.Font.FontFamily, btnOk.Width * (0.3f));

        }
        /// <summary>
        /// 数字键点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Butt_Click(object sender, EventArgs e)
        {
            // The digit comes from the label's Tag, not its Text, so label1 inserts its Tag "X".
            NumberPad1_NumBerClick((string)((Label)sender).Tag);
        }
        /// <summary>
        /// 键盘按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_MouseDown(object sender, MouseEventArgs e)
        {
            ((Label)sender).BackColor = Color.FromArgb(27, 85, 133);
        }
        /// <summary>
        /// 键盘按下弹出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_MouseUp(object sender, MouseEventArgs e)
        {
            ((Label)sender).BackColor = Color.Transparent;
        }
        /// <summary>
        /// 删除按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Del_Click(object sender, EventArgs e)
        {
            // Removes the character before the caret. At caret 0 the index is -1, so nothing is
            // removed and the caret stays at 0.
            SelectIndex = maskTextBox1.SelectionStart - 1;
            // On an empty box the key does nothing at all, not even a refocus.
            if (maskTextBox1.Text.Length > 0)
            {

                if (SelectIndex >= 0)
                {
                    // Removing at SelectIndex and then placing the caret there leaves it where the
                    // deleted character was: "1923" with the caret at 2 becomes "123" with the
                    // caret at 1.
                    maskTextBox1.Text = maskTextBox1.Text.Remove(SelectIndex, 1);
                    SetFocus(SelectIndex);
                }
                else
                {
                    // Caret already at the start: the text is kept and the caret is only restored.
                    SetFocus(0);
                }
            }
        }
        /// <summary>
        /// 清空按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Delall_Click(object sender, EventArgs e)
        {
            // Clear always returns the caret to the start, whether or not there was text.
            SelectIndex = 0;

            // Assigning Text only when there is something to clear.
            if (maskTextBox1.Text.Length > 0) maskTextBox1.Text = string.Empty;
            // An empty box makes SetFocus take the Focus branch.
            SetFocus(SelectIndex);
        }
        /// <summary>
        /// 完成组件操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ok_Click(object sender, EventArgs e)
        {
            // Everything the host does, and the substring trim, runs inside this try so that a
            // failure cannot leave a stale number in the box.
            try
            {
                // With no subscriber nothing is checked, but the finally block still clears the
                // input.
                if (OkBtnClick != null)
                {
                    // Reads the raw box text once; the trim below reads the box again rather than
                    // this copy.
                    string cardid = maskTextBox1.Text;
                    //读卡 去头去尾
                    if (cardid.Contains("?"))
                    {
                        // A swiped card arrives with one framing character at each end, so any "?"
                        // in the text drops the first and last characters: ";12345?" becomes
                        // "12345". A lone "?" gives a negative length, Substring throws, and the
                        // catch below clears the box.
                        cardid = maskTextBox1.Text.Substring(1, maskTextBox1.Text.Length - 2);
                    }
                    // Writes the number that is about to be checked to the console.
                    Console.WriteLine("当前读取的卡号：" + cardid);
                    // The host returns false to reject the number; the box is then cleared so the
                    // next customer starts empty.
                    if (!OkBtnClick(cardid))
                    {
                        //不符合业务处理
                        maskTextBox1.Text = string.Empty;
                        // Rejection resets the caret to 0 before the finally block repeats the
                        // same reset.
                        SelectIndex = 0;
                        SetFocus(SelectIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in the host handler or in the trim is swallowed here and ends as an
                // empty box.
                maskTextBox1.Text = string.Empty;
                SelectIndex = 0;
                SetFocus(SelectIndex);
                // Errors are logged only in debug mode; otherwise the clear above is the only
                // trace.
                if (GlobalVariables.Self.IsDebug) KanChang.Loger.LogFactory.GetLogger("Error").Error(ex.ToString());
            }
            finally
            {
                // This finally block runs after every confirm, so the box is always emptied and
                // the caret reset, whether the host accepted the number, rejected it or an
                // exception was thrown.
                maskTextBox1.Text = string.Empty;
                // The caret reset follows the clear because SetFocus needs the final text length
                // to choose its branch.
                SelectIndex = 0;
                SetFocus(SelectIndex);
            }
        }
        /// <summary>
        /// 键盘按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void maskTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter typed into the box confirms the same way as the OK key.
            if (e.KeyData == Keys.Return) Ok_Click(sender, e);
        }
        /// <summary>
        /// Only defers to the base painting; nothing custom is drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        #endregion

        #region 设计器生成代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;



        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base disposal also disposes the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.maskTextBox1 = new System.Windows.Forms.TextBox();
            this.PanelbtnMain = new System.Windows.Forms.TableLayoutPanel();
            this.btnOk = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Label();
            this.Panelbtn14 = new System.Windows.Forms.TableLayoutPanel();
            this.Butt4 = new System.Windows.Forms.Label();
            this.Butt1 = new System.Windows.Forms.Label();
            this.Panel25 = new System.Windows.Forms.TableLayoutPanel();
            this.Butt5 = new System.Windows.Forms.Label();
            this.Butt2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.Butt6 = new System.Windows.Forms.Label();
            this.Butt3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.Butt7 = new System.Windows.Forms.Label();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.Butt0 = new System.Windows.Forms.Label();
            this.Butt8 = new System.Windows.Forms.Label();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDelall = new System.Windows.Forms.Label();
            this.Butt9 = new System.Windows.Forms.Label();
            this.PanelbtnMain.SuspendLayout();
            this.Panelbtn14.SuspendLayout();
            this.Panel25.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // maskTextBox1
            // 
            this.maskTextBox1.BackColor = System.Drawing.Color.White;
            this.maskTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maskTextBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.maskTextBox1.Font = new System.Drawing.Font("微软雅黑", 45F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.maskTextBox1.ForeColor = System.Drawing.Color.Black;
            this.maskTextBox1.Location = new System.Drawing.Point(10, 10);
            this.maskTextBox1.Margin = new System.Windows.Forms.Padding(2);
            this.maskTextBox1.Name = "maskTextBox1";
            this.maskTextBox1.Size = new System.Drawing.Size(662, 87);
            this.maskTextBox1.TabIndex = 355;
            this.maskTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.maskTextBox1_KeyDown);
            // 
            // PanelbtnMain
            // 
            this.PanelbtnMain.ColumnCount = 4;
            this.PanelbtnMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.PanelbtnMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.PanelbtnMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.PanelbtnMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.PanelbtnMain.Controls.Add(this.btnOk, 3, 1);
            this.PanelbtnMain.Controls.Add(this.btnDel, 3, 0);
            this.PanelbtnMain.Controls.Add(this.Panelbtn14, 0, 0);
            this.PanelbtnMain.Controls.Add(this.Panel25, 1, 0);
            this.PanelbtnMain.Controls.Add(this.tableLayoutPanel6, 2, 0);
            this.PanelbtnMain.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.PanelbtnMain.Controls.Add(this.tableLayoutPanel8, 1, 1);
            this.PanelbtnMain.Controls.Add(this.tableLayoutPanel9, 2, 1);
            this.PanelbtnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelbtnMain.Location = new System.Drawing.Point(10, 97);
            this.PanelbtnMain.Name = "PanelbtnMain";
            this.PanelbtnMain.RowCount = 2;
            this.PanelbtnMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.PanelbtnMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.PanelbtnMain.Size = new System.Drawing.Size(662, 340);
            this.PanelbtnMain.TabIndex = 358;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOk.Font = new System.Drawing.Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(498, 173);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(161, 164);
            this.btnOk.TabIndex = 357;
            this.btnOk.Tag = "0";
            this.btnOk.Text = "确定";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.Click += new System.EventHandler(this.Ok_Click);
            this.btnOk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDel.Font = new System.Drawing.Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDel.ForeColor = System.Drawing.Color.White;
            this.btnDel.Location = new System.Drawing.Point(498, 3);
            this.btnDel.Margin = new System.Windows.Forms.Padding(3);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(161, 164);
            this.btnDel.TabIndex = 354;
            this.btnDel.Tag = "0";
            this.btnDel.Text = "删除";
            this.btnDel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDel.Click += new System.EventHandler(this.Del_Click);
            this.btnDel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.btnDel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // Panelbtn14
            // 
            this.Panelbtn14.ColumnCount = 1;
            this.Panelbtn14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Panelbtn14.Controls.Add(this.Butt4, 0, 1);
            this.Panelbtn14.Controls.Add(this.Butt1, 0, 0);
            this.Panelbtn14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panelbtn14.Location = new System.Drawing.Point(3, 3);
            this.Panelbtn14.Name = "Panelbtn14";
            this.Panelbtn14.RowCount = 2;
            this.Panelbtn14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Panelbtn14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Panelbtn14.Size = new System.Drawing.Size(159, 164);
            this.Panelbtn14.TabIndex = 2;
            // 
            // Butt4
            // 
            this.Butt4.BackColor = System.Drawing.Color.Transparent;
            this.Butt4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Butt4.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt4.ForeColor = System.Drawing.Color.White;
            this.Butt4.Location = new System.Drawing.Point(3, 85);
            this.Butt4.Margin = new System.Windows.Forms.Padding(3);
            this.Butt4.Name = "Butt4";
            this.Butt4.Size = new System.Drawing.Size(153, 76);
            this.Butt4.TabIndex = 347;
            this.Butt4.Tag = "4";
            this.Butt4.Text = "4";
            this.Butt4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt4.Click += new System.EventHandler(this.Butt_Click);
            this.Butt4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // Butt1
            // 
            this.Butt1.BackColor = System.Drawing.Color.Transparent;
            this.Butt1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Butt1.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt1.ForeColor = System.Drawing.Color.White;
            this.Butt1.Location = new System.Drawing.Point(3, 3);
            this.Butt1.Margin = new System.Windows.Forms.Padding(3);
            this.Butt1.Name = "Butt1";
            this.Butt1.Size = new System.Drawing.Size(153, 76);
            this.Butt1.TabIndex = 344;
            this.Butt1.Tag = "1";
            this.Butt1.Text = "1";
            this.Butt1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt1.Click += new System.EventHandler(this.Butt_Click);
            this.Butt1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // Panel25
            // 
            this.Panel25.ColumnCount = 1;
            this.Panel25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Panel25.Controls.Add(this.Butt5, 0, 1);
            this.Panel25.Controls.Add(this.Butt2, 0, 0);
            this.Panel25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel25.Location = new System.Drawing.Point(168, 3);
            this.Panel25.Name = "Panel25";
            this.Panel25.RowCount = 2;
            this.Panel25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Panel25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Panel25.Size = new System.Drawing.Size(159, 164);
            this.Panel25.TabIndex = 3;
            // 
            // Butt5
            // 
            this.Butt5.BackColor = System.Drawing.Color.Transparent;
            this.Butt5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Butt5.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt5.ForeColor = System.Drawing.Color.White;
            this.Butt5.Location = new System.Drawing.Point(3, 85);
            this.Butt5.Margin = new System.Windows.Forms.Padding(3);
            this.Butt5.Name = "Butt5";
            this.Butt5.Size = new System.Drawing.Size(153, 76);
            this.Butt5.TabIndex = 348;
            this.Butt5.Tag = "5";
            this.Butt5.Text = "5";
            this.Butt5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt5.Click += new System.EventHandler(this.Butt_Click);
            this.Butt5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // Butt2
            // 
            this.Butt2.BackColor = System.Drawing.Color.Transparent;
            this.Butt2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Butt2.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt2.ForeColor = System.Drawing.Color.White;
            this.Butt2.Location = new System.Drawing.Point(3, 3);
            this.Butt2.Margin = new System.Windows.Forms.Padding(3);
            this.Butt2.Name = "Butt2";
            this.Butt2.Size = new System.Drawing.Size(153, 76);
            this.Butt2.TabIndex = 345;
            this.Butt2.Tag = "2";
            this.Butt2.Text = "2";
            this.Butt2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt2.Click += new System.EventHandler(this.Butt_Click);
            this.Butt2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.Butt6, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.Butt3, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(333, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(159, 164);
            this.tableLayoutPanel6.TabIndex = 4;
            // 
            // Butt6
            // 
            this.Butt6.BackColor = System.Drawing.Color.Transparent;
            this.Butt6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Butt6.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt6.ForeColor = System.Drawing.Color.White;
            this.Butt6.Location = new System.Drawing.Point(3, 85);
            this.Butt6.Margin = new System.Windows.Forms.Padding(3);
            this.Butt6.Name = "Butt6";
            this.Butt6.Size = new System.Drawing.Size(153, 76);
            this.Butt6.TabIndex = 349;
            this.Butt6.Tag = "6";
            this.Butt6.Text = "6";
            this.Butt6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt6.Click += new System.EventHandler(this.Butt_Click);
            this.Butt6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // Butt3
            // 
            this.Butt3.BackColor = System.Drawing.Color.Transparent;
            this.Butt3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Butt3.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt3.ForeColor = System.Drawing.Color.White;
            this.Butt3.Location = new System.Drawing.Point(3, 3);
            this.Butt3.Margin = new System.Windows.Forms.Padding(3);
            this.Butt3.Name = "Butt3";
            this.Butt3.Size = new System.Drawing.Size(153, 76);
            this.Butt3.TabIndex = 346;
            this.Butt3.Tag = "3";
            this.Butt3.Text = "3";
            this.Butt3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt3.Click += new System.EventHandler(this.Butt_Click);
            this.Butt3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.Butt7, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 173);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(159, 164);
            this.tableLayoutPanel7.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 85);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 76);
            this.label1.TabIndex = 358;
            this.label1.Tag = "X";
            this.label1.Text = "X";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.Butt_Click);
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // Butt7
            // 
            this.Butt7.BackColor = System.Drawing.Color.Transparent;
            this.Butt7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Butt7.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt7.ForeColor = System.Drawing.Color.White;
            this.Butt7.Location = new System.Drawing.Point(3, 3);
            this.Butt7.Margin = new System.Windows.Forms.Padding(3);
            this.Butt7.Name = "Butt7";
            this.Butt7.Size = new System.Drawing.Size(153, 76);
            this.Butt7.TabIndex = 350;
            this.Butt7.Tag = "7";
            this.Butt7.Text = "7";
            this.Butt7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt7.Click += new System.EventHandler(this.Butt_Click);
            this.Butt7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.Butt0, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.Butt8, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(168, 173);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(159, 164);
            this.tableLayoutPanel8.TabIndex = 6;
            // 
            // Butt0
            // 
            this.Butt0.BackColor = System.Drawing.Color.Transparent;
            this.Butt0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Butt0.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt0.ForeColor = System.Drawing.Color.White;
            this.Butt0.Location = new System.Drawing.Point(3, 85);
            this.Butt0.Margin = new System.Windows.Forms.Padding(3);
            this.Butt0.Name = "Butt0";
            this.Butt0.Size = new System.Drawing.Size(153, 76);
            this.Butt0.TabIndex = 353;
            this.Butt0.Tag = "0";
            this.Butt0.Text = "0";
            this.Butt0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt0.Click += new System.EventHandler(this.Butt_Click);
            this.Butt0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // Butt8
            // 
            this.Butt8.BackColor = System.Drawing.Color.Transparent;
            this.Butt8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Butt8.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt8.ForeColor = System.Drawing.Color.White;
            this.Butt8.Location = new System.Drawing.Point(3, 3);
            this.Butt8.Margin = new System.Windows.Forms.Padding(3);
            this.Butt8.Name = "Butt8";
            this.Butt8.Size = new System.Drawing.Size(153, 76);
            this.Butt8.TabIndex = 351;
            this.Butt8.Tag = "8";
            this.Butt8.Text = "8";
            this.Butt8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt8.Click += new System.EventHandler(this.Butt_Click);
            this.Butt8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Controls.Add(this.btnDelall, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.Butt9, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(333, 173);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(159, 164);
            this.tableLayoutPanel9.TabIndex = 7;
            // 
            // btnDelall
            // 
            this.btnDelall.BackColor = System.Drawing.Color.Transparent;
            this.btnDelall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnDelall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelall.Font = new System.Drawing.Font("黑体", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelall.ForeColor = System.Drawing.Color.White;
            this.btnDelall.Location = new System.Drawing.Point(3, 85);
            this.btnDelall.Margin = new System.Windows.Forms.Padding(3);
            this.btnDelall.Name = "btnDelall";
            this.btnDelall.Size = new System.Drawing.Size(153, 76);
            this.btnDelall.TabIndex = 355;
            this.btnDelall.Tag = "0";
            this.btnDelall.Text = "清空";
            this.btnDelall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelall.Click += new System.EventHandler(this.Delall_Click);
            this.btnDelall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.btnDelall.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // Butt9
            // 
            this.Butt9.BackColor = System.Drawing.Color.Transparent;
            this.Butt9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Butt9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Butt9.Font = new System.Drawing.Font("黑体", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Butt9.ForeColor = System.Drawing.Color.White;
            this.Butt9.Location = new System.Drawing.Point(3, 3);
            this.Butt9.Margin = new System.Windows.Forms.Padding(3);
            this.Butt9.Name = "Butt9";
            this.Butt9.Size = new System.Drawing.Size(153, 76);
            this.Butt9.TabIndex = 352;
            this.Butt9.Tag = "9";
            this.Butt9.Text = "9";
            this.Butt9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt9.Click += new System.EventHandler(this.Butt_Click);
            this.Butt9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // NumberPad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.PanelbtnMain);
            this.Controls.Add(this.maskTextBox1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "NumberPad";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(682, 447);
            this.Resize += new System.EventHandler(this.NumberPad_Resize);
            this.PanelbtnMain.ResumeLayout(false);
            this.Panelbtn14.ResumeLayout(false);
            this.Panel25.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Public, so a host can read or preset the entry directly; such writes do not go through
        /// SelectIndex.
        /// </summary>
        public TextBox maskTextBox1;
        private TableLayoutPanel PanelbtnMain;
        /// <summary>
        /// The confirm key; its Tag is never read because its Click goes to Ok_Click, not
        /// Butt_Click.
        /// </summary>
        public Label btnOk;
        public Label btnDel;
        private TableLayoutPanel Panelbtn14;
        public Label Butt4;
        public Label Butt1;
        private TableLayoutPanel Panel25;
        public Label Butt5;
        public Label Butt2;
        private TableLayoutPanel tableLayoutPanel6;
        public Label Butt6;
        public Label Butt3;
        private TableLayoutPanel tableLayoutPanel7;
        /// <summary>
        /// The X key below 7; it shares Butt_Click with the digits, so its Tag is inserted like a
        /// digit.
        /// </summary>
        public Label label1;
        public Label Butt7;
        private TableLayoutPanel tableLayoutPanel8;
        public Label Butt0;
        public Label Butt8;
        private TableLayoutPanel tableLayoutPanel9;
        /// <summary>
        /// The clear key; its font alone is capped by both width and height in the Resize handler.
        /// </summary>
        public Label btnDelall;
        public Label Butt9;
        #endregion
    }
}
