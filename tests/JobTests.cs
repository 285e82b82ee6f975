/*
 * xUnit UI tests for the inspection header: which record opens at start or by guid, the navigation
 * order and its stops at both ends, and the query dialog. They also cover creating, editing and
 * checking a header, and deletion, including a delete that fails on the server.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Obdalin.Controls;
using Obdalin.Framework;
using Xunit;

namespace PQ00.Tests
{
    public class HeaderTests
    {
        public HeaderTests()
        {
            // xUnit creates a new instance for every Fact, so Screen.Reset runs before each test.
            Screen.Reset();
        }

        static string Today()
        {
            // The database's current_date as yyyyMMdd, which forms the middle part of a new ck_no.
            return ((DateTime)Screen.Scalar("select current_date")).ToString("yyyyMMdd");
        }

        static string[] Keys(DataGridView grid)
        {
            // Distinct ck_no values in a grid, used to show that a detail grid holds only the
            // current header's rows.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ck_no"].Value.ToString()).Distinct().ToArray();
        }

        [Fact]
        public void StartShowsLastInspectionWithItsDetails()
        {
            using (Screen screen = new Screen())
            {
                Assert.Equal("PQ20261210001", screen.Text("txbCk_no"));
                // The last TextBox inside an InputTextBox is its read-only display box, which
                // shows the method's text beside its code.
                Assert.Equal("全检", screen.Get<InputTextBox>("txbCk_meth").Controls.OfType<TextBox>().Last().Text);
                Assert.Equal(new[] { "PQ20261210001" }, Keys(screen.Get<DataGridView>("grdPQ00D1")));
            }
        }

        [Fact]
        public void GuidOpensThatInspection()
        {
            // The guid of the first inspection is passed to the Screen constructor, and that
            // record opens instead of the last one.
            string guid = (string)Screen.Scalar("select guid from mespq00h where ck_no = 'PQ20261201001'");
            using (Screen screen = new Screen(guid))
            {
                Assert.Equal("PQ20261201001", screen.Text("txbCk_no"));
                Assert.Equal(new[] { "PQ20261201001" }, Keys(screen.Get<DataGridView>("grdPQ00D2")));
            }
        }

        [Fact]
        public void MovesInCkNoOrderAndStopsAtTheEnds()
        {
            using (Screen screen = new Screen())
            {
                // Each step is caption:expected ck_no. Prior at the first record stays there and
                // Next at the last stays there. The sequence runs first, first, second, last,
                // last, second.
                foreach (var step in new[] { "首笔:PQ20261201001", "上笔:PQ20261201001", "下笔:PQ20261205001", "末笔:PQ20261210001", "下笔:PQ20261210001", "上笔:PQ20261205001" })
                {
                    string[] parts = step.Split(':');
                    screen.Press(parts[0]);
                    Assert.Equal(parts[1], screen.Text("txbCk_no"));
                    // Every move also reloads grdPQ00D4 for the header it lands on.
                    Assert.Equal(new[] { parts[1] }, Keys(screen.Get<DataGridView>("grdPQ00D4")));
                }
            }
        }

        [Fact]
        public void QueryLoadsTheChosenInspections()
        {
            using (Screen screen = new Screen())
            {
                // Cancelling the query dialog leaves the current record on screen.
                screen.Answers.Enqueue(dialog => Screen.Button(dialog, "取消").PerformClick());
                screen.Menu("查询", "单据查询");
                Assert.Equal("PQ20261210001", screen.Text("txbCk_no"));
                // Choosing two keys loads both into dataPQ00H and shows the first of them with its
                // details.
                screen.Answers.Enqueue(Screen.Choose("PQ20261201001", "PQ20261205001"));
                screen.Menu("查询", "单据查询");
                Assert.Equal(2, screen.Get<DataContainer>("dataPQ00H").ExchTable.Count);
                Assert.Equal("PQ20261201001", screen.Text("txbCk_no"));
                Assert.Equal(new[] { "PQ20261201001" }, Keys(screen.Get<DataGridView>("grdPQ00D1")));
            }
        }

        [Fact]
        public void NewInspectionIsPickedSavedAndOpensADefectRow()
        {
            using (Screen screen = new Screen())
            {
                // New clears the header and empties the defect grid, and Cancel restores the
                // record shown before.
                screen.Press("新增");
                Assert.Equal("", screen.Text("txbCk_no"));
                Assert.Equal(0, screen.Get<DataGridView>("grdPQ00D1").Rows.Count);
                screen.Press("取消");
                Assert.Equal("PQ20261210001", screen.Text("txbCk_no"));
                Assert.Equal(new[] { "PQ20261210001" }, Keys(screen.Get<DataGridView>("grdPQ00D1")));

                screen.Press("新增");
                // New fills ck_date with today in the yyyy/MM/dd form, so the slashes are removed
                // before comparing.
                Assert.Equal(Today(), screen.Text("txbCk_date").Replace("/", ""));
                screen.Answers.Enqueue(Screen.Choose("SC2026110002"));
                screen.Pick("txhSC_ODNO");
                screen.Answers.Enqueue(Screen.Choose("QC2"));
                screen.Pick("txhDP_NO");
                screen.Answers.Enqueue(Screen.Choose("2"));
                screen.Pick("txbCk_meth");
                // After the three picks the related fields are filled, and the method box shows
                // the text for code 2.
                Assert.Equal("EL-1002", screen.Text("txhEL_ID"));
                Assert.NotEqual("", screen.Text("txhR_EL_NAME"));
                Assert.Equal("抽检", screen.Get<InputTextBox>("txbCk_meth").Controls.OfType<TextBox>().Last().Text);
                string sc_qty = screen.Text("txhSC_QTY");
                screen.Press("存档");
                // The first ck_no of a day is PQ, then yyyyMMdd, then 001.
                string ck_no = "PQ" + Today() + "001";
                Assert.Equal(ck_no, screen.Text("txbCk_no"));
                // rc_qty is saved from the value shown in txhSC_QTY.
                Assert.Equal(sc_qty, Screen.Scalar("select rc_qty from mespq00h where ck_no = @p0", ck_no).ToString());
                Assert.Equal("QC2", Screen.Scalar("select dp_no from mespq00h where ck_no = @p0", ck_no));
                DataContainer defects = screen.Get<DataContainer>("dataPQ00D1");
                // Saving a new header leaves the defect grid in New mode for the new ck_no.
                Assert.Equal(TagEditMode.New, defects.DataEditMode);
                Assert.Equal(ck_no, defects["ck_no"]);

                screen.Press("修改");
                screen.Type("txbAc_rec", "30");
                screen.Press("存档");
                Assert.Equal(30, Screen.Scalar("select ac_rec from mespq00h where ck_no = @p0", ck_no));
                // Editing and saving again updates the same header and does not add a second one
                // for today.
                Assert.Equal(1L, Screen.Scalar("select count(*) from mespq00h where ck_no like 'PQ' || @p0 || '%'", Today()));
            }
        }

        [Fact]
        public void HeaderChecksRefuseBadQuantities()
        {
            using (Screen screen = new Screen())
            {
                screen.Press("修改");
                string qc_qty = screen.Text("txbQc_qty");
                screen.Type("txbQc_qty", "0");
                // A qc_qty of 0 is refused with a message and the box goes back to its earlier
                // value.
                Assert.Equal(new[] { "抽检数量必须大于 0" }, screen.Messages);
                Assert.Equal(qc_qty, screen.Text("txbQc_qty"));
                screen.Type("txbAc_rec", "100");
                // 100 + 21 is refused and 100 + 20 is accepted with no new message, so this
                // record's delivered quantity is 120.
                screen.Type("txbAc_rej", "21");
                Assert.Equal("允收数量 + 拒收数量 不得大于送货数量!!", screen.Messages.Last());
                screen.Type("txbAc_rej", "20");
                Assert.Equal(2, screen.Messages.Count);
            }
        }

        [Fact]
        public void DeleteRemovesTheInspectionWithItsDetails()
        {
            using (Screen screen = new Screen())
            {
                // Deleting the header also removes its ck_no from all four detail tables and
                // leaves an empty header on screen.
                screen.Press("删除");
                foreach (string table in new[] { "mespq00h", "mespq00d1", "mespq00d2", "mespq00d3", "mespq00d4" })
                    Assert.Equal(0L, Screen.Scalar("select count(*) from " + table + " where ck_no = 'PQ20261210001'"));
                Assert.Equal("", screen.Text("txbCk_no"));
            }
        }

        [Fact]
        public void DeleteThatFailsOnTheServerKeepsTheInspection()
        {
            using (Screen screen = new Screen())
            {
                // Renaming a detail table makes the server-side delete fail. It is renamed back
                // before any assertion, so the table is restored even when an assertion fails.
                Screen.Scalar("alter table mespq00d4 rename to mespq00d4_gone");
                screen.Press("删除");
                Screen.Scalar("alter table mespq00d4_gone rename to mespq00d4");
                // The failure shows one message, and the inspection stays both on screen and in
                // mespq00h.
                Assert.Single(screen.Messages);
                Assert.Equal("PQ20261210001", screen.Text("txbCk_no"));
                Assert.Equal(1L, Screen.Scalar("select count(*) from mespq00h where ck_no = 'PQ20261210001'"));
            }
        }
    }
}
