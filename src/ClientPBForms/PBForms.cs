/*
 * Two modal dialogs attached to a record named by form name and key: a remark editor stored in
 * sysremark and an attachment list stored in sysfile. Both use the Client.NewForm shell and change
 * the database directly from their button handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Obdalin.ClientLibrary;
using Obdalin.Framework;

namespace Obdalin.ClientPBForms
{
    public static class PBForms
    {
        public static void Remarks(IWin32Window owner, string formName, string key)
        {
            TextBox txtRemark = new TextBox();
            txtRemark.Name = "txtRemark";
            txtRemark.Multiline = true;
            txtRemark.AcceptsReturn = true;
            txtRemark.ScrollBars = ScrollBars.Vertical;
            txtRemark.Dock = DockStyle.Fill;
            // Convert.ToString turns a missing remark (null or DBNull) into empty text.
            txtRemark.Text = Convert.ToString(Clientlib.ExecuteScalar(
                "select remark from sysremark where form_name = @p0 and key_value = @p1", formName, key));
            using (Form form = Client.NewForm("备注", txtRemark))
            {
                Button cancel = Client.AddButton(form, "取消");
                Button save = Client.AddButton(form, "存档");
                form.CancelButton = cancel;
                cancel.Click += (s, e) => form.Close();
                save.Click += (s, e) =>
                {
                    // The upsert keeps one remark per form name and key; PostgreSQL's "on
                    // conflict" needs a unique constraint over those two columns.
                    Clientlib.ExecuteNonQuery("insert into sysremark (form_name, key_value, remark) values (@p0, @p1, @p2) " +
                        "on conflict (form_name, key_value) do update set remark = excluded.remark", formName, key, txtRemark.Text);
                    form.Close();
                };
                form.ShowDialog(owner);
            }
        }

        public static void PBFiles(IWin32Window owner, string formName, string key)
        {
            ListBox lstFiles = new ListBox();
            lstFiles.Name = "lstFiles";
            lstFiles.Dock = DockStyle.Fill;
            lstFiles.IntegralHeight = false;
            using (Form form = Client.NewForm("附件", lstFiles))
            {
                ExchTable files = null;
                // Reloads both the list and files in the same order, so a list index points to the
                // row at that position in files.
                Action load = () =>
                {
                    files = Clientlib.ExecuteQuery("select guid, file_name from sysfile where form_name = @p0 and key_value = @p1 " +
                        "order by file_name, guid", formName, key);
                    lstFiles.Items.Clear();
                    foreach (DataRow row in files.Rows)
                        lstFiles.Items.Add(row["file_name"].ToString());
                };
                load();

                Button close = Client.AddButton(form, "关闭");
                Button saveAs = Client.AddButton(form, "另存");
                Button add = Client.AddButton(form, "新增");
                form.CancelButton = close;
                close.Click += (s, e) => form.Close();
                add.Click += (s, e) =>
                {
                    using (OpenFileDialog dialog = new OpenFileDialog())
                    {
                        if (dialog.ShowDialog(form) != DialogResult.OK)
                            return;
                        // The whole file is read into memory and stored as bytes with its file
                        // name only, not its folder path.
                        Clientlib.ExecuteNonQuery("insert into sysfile (form_name, key_value, file_name, file_data) values (@p0, @p1, @p2, @p3)",
                            formName, key, Path.GetFileName(dialog.FileName), File.ReadAllBytes(dialog.FileName));
                    }
                    // Reloading shows the new file in its sorted place and keeps files aligned
                    // with the list.
                    load();
                };
                saveAs.Click += (s, e) =>
                {
                    if (lstFiles.SelectedIndex < 0)
                        return;
                    DataRow row = files.Rows[lstFiles.SelectedIndex];
                    using (SaveFileDialog dialog = new SaveFileDialog())
                    {
                        dialog.FileName = row["file_name"].ToString();
                        // The list query leaves out file_data, so the bytes are fetched by guid
                        // only when the user picks a target file.
                        if (dialog.ShowDialog(form) == DialogResult.OK)
                            File.WriteAllBytes(dialog.FileName,
                                (byte[])Clientlib.ExecuteScalar("select file_data from sysfile where guid = @p0", row["guid"]));
                    }
                };
                form.ShowDialog(owner);
            }
        }
    }
}
