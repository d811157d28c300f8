/*
 * Drives the kiosk's WinForms user controls without showing them, using KioskFixture's reflection
 * helpers to read private fields and raise Click. Both number pads run one shared script for
 * typing, deleting, clearing and confirming. The table-row controls are checked for the label text
 * they pick by order type and for the action their button raises by its caption. TableRow1 is
 * checked for how it stacks one item row per item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.CheckUpSelf;
using NORTATRO.PELDEZA.Model.Self;
using NORTATRO.PELDEZA.Self.UserControls;
using NORTATRO.PELDEZA.Self.UserControls.NewControls;
using Xunit;

namespace Tests
{
    [Collection("kiosk")]
    public class ControlTests
    {
        /// <summary>
        /// 两种键盘共用：按键插入、删除、清空、确定（去刷卡头尾、确定后清空）
        /// </summary>
        private static void TypeDeleteClearConfirm(UserControl pad)
        {
            TextBox box = KioskFixture.Field<TextBox>(pad, "maskTextBox1");
            Action<string> press = name => KioskFixture.Click(KioskFixture.Field<Label>(pad, name));
            press("Butt1"); press("Butt2"); press("Butt3");
            Assert.Equal("123", box.Text);
            // With the caret after "1", pressing 9 inserts at the caret rather than appending: "1"
            // + "9" + "23" gives "1923", and the caret moves to 2.
            box.Select(1, 0);
            press("Butt9");
            Assert.Equal("1923", box.Text);
            Assert.Equal(2, box.SelectionStart);
            press("btnDel");
            Assert.Equal("123", box.Text);
            // With the caret at 0 there is nothing before it, so delete must leave "123"
            // unchanged.
            box.Select(0, 0);
            press("btnDel");
            Assert.Equal("123", box.Text);
            press("btnDelall");
            Assert.Equal("", box.Text);

            // Swiped input framed by ";" and "?" reaches OkBtnClick as "12345". A lone "?" reduces
            // to nothing and is not passed on, as the expected callback lists show. The box is
            // emptied after every confirm.
            box.Text = ";12345?";
            press("btnOk");
            Assert.Equal("", box.Text);
            box.Text = "678";
            press("btnOk");
            Assert.Equal("", box.Text);
            box.Text = "?";
            press("btnOk");
            Assert.Equal("", box.Text);
        }

        [Fact]
        public void NumberPadTypesDeletesClearsAndConfirms()
        {
            List<string> seen = new List<string>();
            NumberPad pad = new NumberPad();
            // This handler returns true and the one in the other pad test returns false; both
            // expect the same values and an empty box, so the return value changes neither.
            pad.OkBtnClick += s => { seen.Add(s); return true; };
            TypeDeleteClearConfirm(pad);
            Assert.Equal(new[] { "12345", "678" }, seen);
        }

        [Fact]
        public void NumberPadSurvivesBeingShrunkToNothing()
        {
            //窗体最小化时键盘尺寸为 0，字号不能随之为 0
            NumberPad pad = new NumberPad();
            // Shrinking to zero height and then resizing sends the font scaling through a zero
            // size; the button font must still end up positive.
            pad.Height = 0;
            pad.Size = new System.Drawing.Size(500, 400);
            Assert.True(KioskFixture.Field<Label>(pad, "Butt1").Font.Size > 0);
        }

        [Fact]
        public void NumberPadNewTypesDeletesClearsAndConfirms()
        {
            List<string> seen = new List<string>();
            NumberPad_New pad = new NumberPad_New();
            pad.OkBtnClick += s => { seen.Add(s); return false; };
            TypeDeleteClearConfirm(pad);
            Assert.Equal(new[] { "12345", "678" }, seen);
        }

        /// <summary>
        /// Fills in both the doctor and the room, so the order type alone decides which one the row
        /// shows.
        /// </summary>
        private static QueueRow Row(string orderType, string btnState)
        {
            return new QueueRow
            {
                queue = new Queue { DepartmentName = "内科", DoctorName = "王医生", RoomName = "一诊室", RsrctypeID = "换药", QueueOrderType = orderType },
                QueueSum = 3,
                State = "未报到",
                BtnState = btnState
            };
        }

        [Fact]
        public void TableRowShowsDoctorOrRoomByOrderType()
        {
            // Order type "A" shows the doctor; "B" shows the room plus the item label.
            Assert.Equal("医生 : 王医生", KioskFixture.Field<Label>(new TableRow(Row("A", "详情")), "txtDoctor").Text);
            TableRow byRoom = new TableRow(Row("B", "详情"));
            Assert.Equal("诊室 : 一诊室", KioskFixture.Field<Label>(byRoom, "txtDoctor").Text);
            Assert.Equal("项目 : 换药", KioskFixture.Field<Label>(byRoom, "txtRsrct").Text);
        }

        [Theory]
        [InlineData("点击报到", TableRow.OtherBtnChange.Report)]
        [InlineData("详情", TableRow.OtherBtnChange.Details)]
        [InlineData("重新报到", TableRow.OtherBtnChange.Reunion)]
        [InlineData("复诊", TableRow.OtherBtnChange.Revisit)]
        public void TableRowButtonRaisesItsAction(string text, TableRow.OtherBtnChange expected)
        {
            QueueRow row = Row("A", text);
            TableRow tableRow = new TableRow(row);
            List<TableRow.OtherBtnChange> seen = new List<TableRow.OtherBtnChange>();
            tableRow.OkBtnClick += (change, r) => { Assert.Same(row, r); seen.Add(change); };
            // The first click must raise the action for the caption; after the caption changes to
            // one outside the four tested, a second click must raise nothing, so seen holds
            // exactly one entry.
            KioskFixture.Click(tableRow.btn);
            tableRow.btn.Text = "报到";
            KioskFixture.Click(tableRow.btn);
            Assert.Equal(new List<TableRow.OtherBtnChange> { expected }, seen);
        }

        [Theory]
        [InlineData(1, 60)]
        [InlineData(3, 200)]
        public void TableRow1StacksOneItemRowPerItem(int items, int height)
        {
            NORTATRO.PELDEZA.Model.CheckUpSelf.QueueInfo info = new NORTATRO.PELDEZA.Model.CheckUpSelf.QueueInfo { DepName = "放射科", State = "排队中", QueueSum = 2, WaitTime = 10 };
            for (int i = 0; i < items; i++)
                info.itemInfo.Add(new ItemInfo { ItemName = "项目" + i });
            // The expected height is 60 for one item and 200 for three. Each item row sits 70
            // pixels below the one before, so the last of three is at 140, and the department
            // label must be LightSeaGreen.
            TableRow1 row = new TableRow1(info, 1);
            Assert.Equal(height, row.Height);
            Panel panel = KioskFixture.Field<Panel>(row, "panel8");
            Assert.Equal(items, panel.Controls.Count);
            Assert.Equal((items - 1) * 70, panel.Controls[items - 1].Top);
            Assert.Equal("项目" + (items - 1), ((ItemRow)panel.Controls[items - 1]).txtItem.Text);
            Assert.Equal(System.Drawing.Color.LightSeaGreen, row.txtDepartment.BackColor);
        }
    }
}
