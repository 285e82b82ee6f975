/*
 * xUnit UI tests that drive the inspection screen's four detail grids and its Other menu through
 * the Screen helper. They press FunButtons captions and queue answers for the dialogs that follow.
 * They check the key and sequence defaults on New, CheckOut refusals and their messages, and the
 * database rows after Save and Delete. They also check how the header's qc_qty follows detail
 * changes and how the remark and attachment dialogs keep their data.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obdalin.Controls;
using Obdalin.Framework;
using Xunit;

namespace PQ00.Tests
{
    public class DetailTests
    {
        public DetailTests()
        {
            // xUnit creates a new instance for every Fact, so Screen.Reset runs before each test.
            Screen.Reset();
        }

        static void Select(DataGridView grid, string column, object value)
        {
            // Makes current the first row whose cell in column equals value, and First throws if
            // none matches. Equals on boxed values also compares types, so value must have the
            // cell value's exact type.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => value.Equals(r.Cells[column].Value)).Cells[column];
        }

        [Fact]
        public void DefectsAreNumberedPickedCheckedSavedAndDeleted()
        {
            using (Screen screen = new Screen())
            {
                // 首笔 is the FunButtons caption for First, so this moves to the first inspection by
                // ck_no.
                screen.Press("首笔");
                DataGridView grid = screen.Grid("grdPQ00D1");
                DataContainer defects = screen.Get<DataContainer>("dataPQ00D1");
                screen.Press("新增");
                // A new defect row takes the current header's ck_no and the next seq_no. The two
                // rows already on file make it 3.
                Assert.Equal("PQ20261201001", defects["ck_no"]);
                Assert.Equal(3, defects["seq_no"]);
                // The answer is queued before PickCell so the pick dialog finds it waiting.
                screen.Answers.Enqueue(Screen.Choose("D02"));
                Screen.PickCell(grid, "ch_no");
                // Picking ch_no also fills ch_sort and ch_seq from the chosen row.
                Assert.Equal(new object[] { "D02", "外观", "2" }, new[] { defects["ch_no"], defects["ch_sort"], defects["ch_seq"] });
                // EditCell returns false when a value is refused. 0 breaks the greater-than-zero
                // rule and 50 exceeds the 40 still due, each adding one message.
                Assert.False(Screen.EditCell(grid, "ch_qty", "0"));
                Assert.False(Screen.EditCell(grid, "ch_qty", "50"));
                Assert.Equal(new[] { "交货数量必须大于0!!", "交货数量不可大于待交数量 40" }, screen.Messages);
                // After both refusals the cell holds its earlier DBNull again.
                Assert.Equal(DBNull.Value, defects["ch_qty"]);
                Assert.True(Screen.EditCell(grid, "ch_qty", "40"));
                screen.Press("存档");
                // Scalar returns an integer column boxed as int here, while count(*) comes back as
                // a long, hence 2L below.
                Assert.Equal(40, Screen.Scalar("select ch_qty from mespq00d1 where ck_no = 'PQ20261201001' and seq_no = 3"));
                // Saving a row in New mode keeps the grid in New with seq_no 4 ready for another
                // row.
                Assert.Equal(TagEditMode.New, defects.DataEditMode);
                Assert.Equal(4, defects["seq_no"]);
                // Cancel drops the pending row 4, so an existing row can be selected and edited.
                screen.Press("取消");
                Select(grid, "seq_no", 1);
                screen.Press("修改");
                Assert.True(Screen.EditCell(grid, "ch_qty", "20"));
                screen.Press("存档");
                Assert.Equal(20, Screen.Scalar("select ch_qty from mespq00d1 where ck_no = 'PQ20261201001' and seq_no = 1"));
                // Delete removes the current row, seq_no 1, leaving rows 2 and 3 both on file and
                // in the grid.
                screen.Press("删除");
                Assert.Equal(2L, Screen.Scalar("select count(*) from mespq00d1 where ck_no = 'PQ20261201001'"));
                Assert.Equal(2, grid.Rows.Count);
            }
        }

        [Fact]
        public void InspectorsAreAddedSavedAndDeleted()
        {
            using (Screen screen = new Screen())
            {
                // The returned grid is not used here.
                screen.Grid("grdPQ00D1");
                // Selecting the second tab is what makes the following 新增 create its row in
                // dataPQ00D2, as the next assertion shows.
                screen.Get<TabControl>("tabTControl1").SelectedIndex = 1;
                DataGridView grid = screen.Get<DataGridView>("grdPQ00D2");
                DataContainer inspectors = screen.Get<DataContainer>("dataPQ00D2");
                screen.Press("新增");
                // Without a move the screen stays on the inspection shown at start, the last by
                // ck_no.
                Assert.Equal("PQ20261210001", inspectors["ck_no"]);
                // ck_date on a new inspector row defaults to the database's current_date.
                Assert.Equal(Screen.Scalar("select current_date"), inspectors["ck_date"]);
                Screen.EditCell(grid, "qc_man", "赵六");
                screen.Press("存档");
                Assert.Equal(1L, Screen.Scalar("select count(*) from mespq00d2 where ck_no = 'PQ20261210001' and qc_man = '赵六'"));
                Assert.Equal(TagEditMode.New, inspectors.DataEditMode);
                screen.Press("取消");
                Select(grid, "qc_man", "赵六");
                screen.Press("删除");
                // This count covers every ck_no, so no inspector of that name may remain anywhere.
                Assert.Equal(0L, Screen.Scalar("select count(*) from mespq00d2 where qc_man = '赵六'"));
            }
        }

        [Fact]
        public void StandardsTakeTheLotUnderFullInspectionOnly()
        {
            using (Screen screen = new Screen())
            {
                screen.Press("首笔");
                DataGridView grid = screen.Grid("grdPQ00D3");
                screen.Press("新增");
                // The first inspection already has ck_seq 1 in dataPQ00D3, so the new row gets 2.
                Assert.Equal(2, screen.Get<DataContainer>("dataPQ00D3")["ck_seq"]);
                Screen.EditCell(grid, "qc_idno", "QS02");
                Screen.EditCell(grid, "qc_qty", "5");
                screen.Press("存档");
                // For the first inspection the stored qc_qty is 100 rather than the typed 5. For
                // the next inspection below, the typed 5 is kept.
                Assert.Equal(100, Screen.Scalar("select qc_qty from mespq00d3 where ck_no = 'PQ20261201001' and ck_seq = 2"));
                // The header is changed directly in the database, and Cancel reloads it, which is
                // why txbQc_qty then shows 9.
                Screen.Scalar("update mespq00h set qc_qty = 9 where ck_no = 'PQ20261201001'");
                screen.Press("取消");
                Assert.Equal("9", screen.Text("txbQc_qty"));
                Select(grid, "ck_seq", 2);
                screen.Press("删除");
                // Deleting ck_seq 2 leaves the original single standard row.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(1L, Screen.Scalar("select count(*) from mespq00d3 where ck_no = 'PQ20261201001'"));

                screen.Press("下笔");
                // The grid is looked up again after the move instead of reusing the earlier
                // reference.
                grid = screen.Grid("grdPQ00D3");
                screen.Press("新增");
                Screen.EditCell(grid, "qc_qty", "5");
                screen.Press("存档");
                Assert.Equal(5, Screen.Scalar("select qc_qty from mespq00d3 where ck_no = 'PQ20261205001' and ck_seq = 2"));
            }
        }

        [Fact]
        public void ItemsFindTheirAqlAndRecalculateTheSample()
        {
            using (Screen screen = new Screen())
            {
                // First and then Next land on the second inspection by ck_no.
                screen.Press("首笔");
                screen.Press("下笔");
                DataGridView grid = screen.Grid("grdPQ00D4");
                DataContainer items = screen.Get<DataContainer>("dataPQ00D4");
                screen.Press("新增");
                // A new item row defaults qc_idno to QS01.
                Assert.Equal("QS01", items["qc_idno"]);
                // Item 09 is refused with a single message and leaves aql_no empty, while item 02
                // is accepted and brings AQL100.
                Screen.EditCell(grid, "qc_itno", "09");
                Screen.EditCell(grid, "qc_item", "尺寸");
                Assert.Single(screen.Messages);
                Assert.Equal(DBNull.Value, items["aql_no"]);
                Screen.EditCell(grid, "qc_itno", "02");
                Assert.Equal("AQL100", items["aql_no"]);

                string[] listed = null;
                // The answer records the distinct first-column values of the dialog's grid before
                // choosing, so the assertion can show that only AQL100 rows were offered.
                screen.Answers.Enqueue(dialog =>
                {
                    listed = ((DataGridView)dialog.Controls.Find("grid", true)[0]).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).Distinct().ToArray();
                    Screen.Choose("AQL100,5")(dialog);
                });
                Screen.PickCell(grid, "aql_qty");
                Assert.Equal(new[] { "AQL100" }, listed);
                // Choosing the AQL100,5 row sets aql_ac to 1 and aql_re to 2.
                Assert.Equal(new object[] { 1, 2 }, new[] { items["aql_ac"], items["aql_re"] });
                screen.Answers.Enqueue(Screen.Choose("AQL100,10"));
                // Picking through aql_no with AQL100,10 sets aql_qty to 25.
                Screen.PickCell(grid, "aql_no");
                Assert.Equal(25, items["aql_qty"]);
                screen.Press("存档");
                // Saving the item carries its aql_qty of 25 into the header's qc_qty, both on
                // screen and in mespq00h.
                Assert.Equal("25", screen.Text("txbQc_qty"));
                Assert.Equal(25, Screen.Scalar("select qc_qty from mespq00h where ck_no = 'PQ20261205001'"));

                screen.Press("取消");
                // The header is set to 99 in the database before the delete. Afterwards the screen
                // reads 99, so deleting the item does not write the header's qc_qty back.
                Screen.Scalar("update mespq00h set qc_qty = 99 where ck_no = 'PQ20261205001'");
                Select(screen.Grid("grdPQ00D4"), "aql_qty", 25);
                screen.Press("删除");
                Assert.Equal("99", screen.Text("txbQc_qty"));
                // Two items remain for this inspection after the delete.
                Assert.Equal(2L, Screen.Scalar("select count(*) from mespq00d4 where ck_no = 'PQ20261205001'"));
            }
        }

        [Fact]
        public void OtherMenuKeepsRemarksAndFiles()
        {
            using (Screen screen = new Screen())
            {
                // The first 备注 dialog gets a remark typed in and saved with its 存档 button.
                screen.Answers.Enqueue(dialog =>
                {
                    dialog.Controls.Find("txtRemark", true)[0].Text = "包装破损";
                    Screen.Button(dialog, "存档").PerformClick();
                });
                screen.Menu("其他", "备注");
                string shown = null;
                // The second opening only reads the box, showing that the saved remark is loaded
                // again.
                screen.Answers.Enqueue(dialog => shown = dialog.Controls.Find("txtRemark", true)[0].Text);
                screen.Menu("其他", "备注");
                Assert.Equal("包装破损", shown);
                // This answer serves the third 备注 dialog, opened after moving from the last
                // inspection to the first. The empty box shows that remarks are kept per
                // inspection.
                screen.Answers.Enqueue(dialog => shown = dialog.Controls.Find("txtRemark", true)[0].Text);
                screen.Press("下笔");
                screen.Press("首笔");
                screen.Menu("其他", "备注");
                Assert.Equal("", shown);

                screen.Answers.Enqueue(dialog =>
                {
                    dialog.Controls.Find("txtRemark", true)[0].Text = "复检";
                    Screen.Button(dialog, "存档").PerformClick();
                });
                screen.Menu("其他", "人员备注");
                // 人员备注 stores its remark in sysremark under a key that joins several fields of the
                // current detail row with semicolons.
                Assert.Equal("复检", Screen.Scalar("select remark from sysremark where key_value = 'PQ20261201001;QS01;01;外观'"));

                string file = Path.GetTempFileName(), copy = file + ".copy";
                // The bytes include 0 and 250 so that the comparison below shows the copy is
                // byte-for-byte equal.
                File.WriteAllBytes(file, new byte[] { 0, 1, 2, 250 });
                // BeginInvoke defers the 新增 click until this answer has returned, and the file
                // dialog it opens is answered by the next queued entry.
                screen.Answers.Enqueue(dialog => dialog.BeginInvoke((Action)Screen.Button(dialog, "新增").PerformClick));
                screen.Answers.Enqueue(FileDialog(file, "Open"));
                screen.Answers.Enqueue(dialog =>
                {
                    ((ListBox)dialog.Controls.Find("lstFiles", true)[0]).SelectedIndex = 0;
                    dialog.BeginInvoke((Action)Screen.Button(dialog, "另存").PerformClick);
                });
                screen.Answers.Enqueue(FileDialog(copy, "Save"));
                screen.Menu("其他", "附件");
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(copy));
                // Only the file name, not its full path, is recorded against the inspection's
                // ck_no.
                Assert.Equal(Path.GetFileName(file), Screen.Scalar("select file_name from sysfile where key_value = 'PQ20261201001'"));
                File.Delete(file);
                File.Delete(copy);
            }
        }

        /// <summary>
        /// Answers a file dialog by typing the path into its editable combo box and clicking the
        /// named button. First throws if no DropDown combo is among the dialog's direct controls.
        /// </summary>
        static Action<Form> FileDialog(string path, string button)
        {
            return dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Screen.Button(dialog, button).PerformClick();
            };
        }
    }
}
