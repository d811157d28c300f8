/*
 * An on-screen keypad that edits a text box at its caret. Digit and "X" labels insert their Tag
 * text, delete removes the character before the caret, clear empties the box, and OK or Enter
 * passes the text to the OkBtnClick handler. Each edit rebuilds the Text string and then calls
 * SetFocus to put the caret back, with SelectIndex carrying the intended caret position between
 * those steps. Pressing a label tints its parent panel light gray, and releasing it restores the
 * saved color.
 */
namespace NORTATRO.PELDEZA.Self.UserControls.NewControls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;
    using NORTATRO.PELDEZA.Self.UserControls.WinFormControl;
    using Util;

    public partial class NumberPad_New : UserControl
    {
        
        public event OkBtn OkBtnClick = null;
       int SelectIndex = 0;
       public NumberPad_New()
       {
           InitializeComponent();
       }
       private void NumberPad1_NumBerClick(string Value)
       {
               
               // SelectIndex is one past the caret, so the caret lands just after the inserted
               // text; with "12", caret 1 and Value "5" the text becomes "152" and the caret goes
               // to 2.
               SelectIndex = maskTextBox1.SelectionStart + 1;

               maskTextBox1.Text = maskTextBox1.Text.Insert(SelectIndex - 1, Value);
               SetFocus(SelectIndex);
       }

       /// <summary>
       /// Select with length 0 places a bare caret and clears any highlighted range; ScrollToCaret
       /// keeps the caret in view when the text is wider than the box.
       /// </summary>
       public void SetFocus(int selectIndex)
       {
           
             
               if (maskTextBox1.Text.Length > 0)
               {
                   maskTextBox1.Select(selectIndex, 0);
                  
               }
               else maskTextBox1.Focus();
               maskTextBox1.ScrollToCaret();
            
           
       }
    
       public Label GetButt(int T) { return GetButt(T.ToString()); }
       /// <summary>
       /// Only "0" to "9" map to labels; any other text, including "X" or "10", returns null.
       /// </summary>
       public Label GetButt(string T)
       {
           if ( T == "0") return Butt0;
           else if (T == "1") return Butt1;
           else if (T == "2") return Butt2;
           else if (T == "3") return Butt3;
           else if (T == "4") return Butt4;
           else if (T == "5") return Butt5;
           else if (T == "6") return Butt6;
           else if (T == "7") return Butt7;
           else if (T == "8") return Butt8;
           else if (T == "9") return Butt9;
           else return null;
       }
        

       #region Method
       private void NumberPad_Resize(object sender, EventArgs e)
       {
           // A zero size (a minimised form) would give font size 0, which Font rejects.
           if (Width == 0 || Height == 0)
               return;
           // Digit fonts follow label height; a 100-pixel-high label gets 43pt.
           for (int i = 0; i <= 9;i++)
           GetButt(i).Font = new Font(GetButt(i).Font.FontFamily, GetButt(i).Height * 0.43F);
           
           btnDel.Font = new Font(btnDel.Font.FontFamily, btnDel.Height * 0.43F);
           // This replaces the height-based font set just above, so btnDel's size follows its
           // width: 240 wide gives 60pt.
           btnDel.Font = new Font(btnDel.Font.FontFamily, btnDel.Width * 0.25F);
               btnOk.Font = new Font(btnOk.Font.FontFamily, btnOk.Width * 0.25F);
               
               float a = btnDelall.Width * 0.25F;
               // The clear label takes the smaller of the two limits; at 198x100 that is min(49.5,
               // 40) = 40pt.
               a = a < btnDelall.Height * 0.40F ? a : btnDelall.Height * 0.40F;
               
               btnDelall.Font = new Font(btnDelall.Font.FontFamily, a);
               maskTextBox1.Font = new Font(maskTextBox1.Font.FontFamily, btnOk.Width * 0.3F);
               
           }
       
       private void Butt_Click(object sender, EventArgs e)
       {
           NumberPad1_NumBerClick((string)((Label)sender).Tag);
       }
       #endregion

       #region Event
       private Color buttonColor = new Color();

       /// <summary>
       /// One shared field holds the color, so mouse-up restores whatever the most recent
       /// mouse-down saved.
       /// </summary>
       private void Btn_MouseDown(object sender, MouseEventArgs e)
       {
           buttonColor = ((Label)sender).Parent.BackColor;
           ((Label)sender).Parent.BackColor = Color.LightGray;
       }

       private void Btn_MouseUp(object sender, MouseEventArgs e)
       {
           ((Label)sender).Parent.BackColor = buttonColor;
       }
       private void Del_Click(object sender, EventArgs e)
       {
           // With the caret at 0 the index becomes -1, nothing is removed, and the caret stays at
           // the start; "123" with the caret at 2 becomes "13" with the caret at 1.
           SelectIndex = maskTextBox1.SelectionStart - 1;
           if (maskTextBox1.Text.Length > 0)
           {
               if (SelectIndex >= 0)
               {
                   maskTextBox1.Text = maskTextBox1.Text.Remove(SelectIndex, 1);
                  SetFocus( SelectIndex);
               }
               else
               SetFocus(0);
               
           }
       }
       

       private void Delall_Click(object sender, EventArgs e)
       {
           SelectIndex = 0;
           if (maskTextBox1.Text.Length > 0) maskTextBox1.Text = string.Empty;
           SetFocus(SelectIndex);
       }
       private void Ok_Click(object sender, EventArgs e)
       {
           try
           {
               if (OkBtnClick != null)
               {
                   string input = maskTextBox1.Text;
                   if (input.Contains("?"))
                       input = maskTextBox1.Text.Substring(1, maskTextBox1.Text.Length - 2);
                   Console.WriteLine("当前读取的卡号：" + input);
                   if (!OkBtnClick(input))
                   {
                       maskTextBox1.Text = string.Empty;
                       SelectIndex = 0;
                       SetFocus(SelectIndex);
                   }
               }
           }
           catch (Exception ex)
           {
               maskTextBox1.Text = string.Empty;
               SelectIndex = 0;
               SetFocus(SelectIndex);
               if (GlobalVariables.Self.IsDebug)
                   KanChang.Loger.LogFactory.GetLogger("Error").Error(ex.ToString());
           }
           finally
           {
               // The finally block runs after every OK, whether the handler returned true or
               // false, threw, or was never attached, so the box is always left empty with the
               // caret at 0.
               maskTextBox1.Text = string.Empty;
               SelectIndex = 0;
               SetFocus(SelectIndex);
           }
       }
      
       private void maskTextBox1_KeyDown(object sender, KeyEventArgs e)
       {
           // KeyData includes modifiers, so only a plain Enter matches; Shift+Enter does not.
           if ( e.KeyData == Keys.Return)
             Ok_Click(sender, e);
       }
        
       #endregion

       /// <summary>
       /// The handler returns a bool, and the catch handles any exception it throws.
       /// </summary>
       public delegate bool OkBtn(string input);
    }
}
