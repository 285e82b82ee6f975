/*
 * Maintains finished-product inspection documents: one header record in dataPQ00H and four detail
 * grids (defect details, inspectors, inspection standards, inspection items), each loaded by the
 * header's ck_no. Every data container raises LoadBlock, SaveRow, BeforeAction and delete events.
 * The handlers answer by resetting ClientParam, packing the current row into SendParam, calling
 * the matching AppProxy method and, on success, pushing the returned ExchTable back into the
 * container; on failure they show the returned error. Whenever a new header is loaded,
 * SelectDataConD.DBMove(CurrentKey) reloads the chosen detail for that ck_no. Saving an inspection
 * item has the server recompute the header result and reloads the header, and CheckOut handlers
 * validate quantities and fill related fields from lookup windows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Obdalin.Controls;
using Obdalin.ClientLibrary;
using Obdalin.Framework;
using Obdalin.Applib.APPQ00;

using Obdalin.ClientPBForms;
namespace Obdalin.Forms
{
    public partial class PQ00A : BaseForm
    {

        /// <summary>
        /// Proxy for every server call on this form: header and detail loads, saves and deletes,
        /// the guid lookup and the result recompute.
        /// </summary>
        AppProxy PQ00Proxy;
        /// <summary>
        /// Obtained once in Init and reused for the ck_date defaults on new header and inspector
        /// rows.
        /// </summary>
        APDateTime _ApTime;
        /// <summary>
        /// When left empty, Load moves the header to its last record; otherwise Load fetches the
        /// header identified by this value.
        /// </summary>
        public string _dataGuid = "";
        public PQ00A()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Opens the form on one specific header, found by guid when the form loads.
        /// </summary>
        public PQ00A(string dataGuid )
        {
            // InitializeComponent must run before Init, because Init wires handlers onto the
            // designer-created controls and would hit null fields otherwise.
            InitializeComponent();
            _dataGuid = dataGuid;
            Init();
        }

        private void Init()
        {
           
            // Tells the base form which container is the header and which detail follows it;
            // SelectDataConD is the container that DBMove(CurrentKey) reloads after each header
            // load.
            SelectDataConH = dataPQ00H;
            SelectDataConD = dataPQ00D1;
            

            PQ00Proxy = new AppProxy();
            
            _ApTime = Clientlib.GetAPTime();
            

            // Grid CheckOut handlers receive the cell's InputTextBox as sender and switch on its
            // DataColumnName.
            grdPQ00D1.CheckOut += new dgCheckOutEventHandler(grdPQ00D1_CheckOut);
            grdPQ00D4.CheckOut += new dgCheckOutEventHandler(grdPQ00D4_CheckOut);
            // Lets the aql_qty lookup query be rebuilt from the current row just before its window
            // opens.
            grdPQ00D4.WinBeforeSelect += new dgWinBeforeSelectEventHandler(grdPQ00D4_WinBeforeSelect);
            

            #region 抽检方式的关联
            // Header quantity checks: a sampling quantity above zero, and accepted plus rejected
            // not above the submitted quantity.
            txbQc_qty.CheckOut += new CheckOutEventHandler(txbQc_qty_CheckOut);
            txbAc_rej.CheckOut += new CheckOutEventHandler(txbAc_rej_CheckOut);
            txbAc_rec.CheckOut += new CheckOutEventHandler(txbAc_rec_CheckOut);

            #endregion

            #region dataPQ00D4:  检验项目
            dataPQ00D4.LoadBlock += new LoadBlockEventHandler(dataPQ00D4_LoadBlock);
            dataPQ00D4.SaveRow += new SaveRowEventHandler(dataPQ00D4_SaveRow);
            dataPQ00D4.BeforeAction += new BeforeActionEventHandler(dataPQ00D4_BeforeAction);
            dataPQ00D4.BeforeDataDelete += new BeforeDataDeleteEventHandler(dataPQ00D4_BeforeDataDelete);
            dataPQ00D4.AfterDataDelete += new AfterDataDeleteEventHandler(dataPQ00D4_AfterDataDelete);
            #endregion

            #region dataPQ00D3:  检验标准
            dataPQ00D3.LoadBlock += new LoadBlockEventHandler(dataPQ00D3_LoadBlock);
            dataPQ00D3.BeforeAction+=new BeforeActionEventHandler(dataPQ00D3_BeforeAction);
            dataPQ00D3.SaveRow += new SaveRowEventHandler(dataPQ00D3_SaveRow);
            dataPQ00D3.BeforeDataDelete += new BeforeDataDeleteEventHandler(dataPQ00D3_BeforeDataDelete);
            dataPQ00D3.AfterDataDelete += new AfterDataDeleteEventHandler(dataPQ00D3_AfterDataDelete);
            // Cancelling an edit on a standard reloads the header.
            dataPQ00D3.CancelEdit += new CancelEditEventHandler(dataPQ00D3_CancelEdit);
            #endregion

            #region dataPQ00D2:  检验人员
            dataPQ00D2.LoadBlock += new LoadBlockEventHandler(dataPQ00D2_LoadBlock);
            dataPQ00D2.BeforeAction += new BeforeActionEventHandler(dataPQ00D2_BeforeAction);
            dataPQ00D2.BeforeDataDelete += new BeforeDataDeleteEventHandler(dataPQ00D2_BeforeDataDelete);
            dataPQ00D2.SaveRow += new SaveRowEventHandler(dataPQ00D2_SaveRow);
            #endregion

            #region dataPQ00D1:  不良明细
            dataPQ00D1.LoadBlock += new LoadBlockEventHandler(dataPQ00D1_LoadBlock);
            dataPQ00D1.BeforeAction += new BeforeActionEventHandler(dataPQ00D1_BeforeAction);
            dataPQ00D1.BeforeDataDelete += new BeforeDataDeleteEventHandler(dataPQ00D1_BeforeDataDelete);
            dataPQ00D1.AfterDataDelete += new AfterDataDeleteEventHandler(dataPQ00D1_AfterDataDelete);
            dataPQ00D1.SaveRow += new SaveRowEventHandler(dataPQ00D1_SaveRow);

            #endregion
            
            
            #region dataPQ00H:  检验主档

            dataPQ00H.LoadBlock += new LoadBlockEventHandler(dataPQ00H_LoadBlock);
            dataPQ00H.BeforeAction += new BeforeActionEventHandler(dataPQ00H_BeforeAction);
            dataPQ00H.BeforeDataDelete += new BeforeDataDeleteEventHandler(dataPQ00H_BeforeDataDelete);
            dataPQ00H.CancelEdit += new CancelEditEventHandler(dataPQ00H_CancelEdit);
            dataPQ00H.SaveRow += new SaveRowEventHandler(dataPQ00H_SaveRow);

            #endregion
            
            #region funButtons1  菜单按钮(查询，其他，打印)
            funButtons1.MenuOtherClick += new FunMenusEventHangler(funButtons1_MenuOtherClick);
            funButtons1.MenuPrintClick += new FunMenusEventHangler(funButtons1_MenuPrintClick);
            funButtons1.MenuQueryClick += new FunMenusEventHangler(funButtons1_MenuQueryClick);
            #endregion


            // Loading is deferred to the Load event so the header and detail loads run only once
            // all handlers are attached.
            this.Load += new EventHandler(PQ00A_Load);


        }

        void PQ00A_Load(object sender, EventArgs e)
        {
            // Two start paths: with a guid the header is fetched directly by it; without one the
            // container moves to its last record, which raises dataPQ00H_LoadBlock.
            if (!string.IsNullOrEmpty(_dataGuid))
            {
                ClientParam.InitilizeParam();
                ClientParam.SendParam.AddGuid(_dataGuid);

                ClientParam.GetParam = PQ00Proxy.GetGuid(ClientParam.SendParam);
                // On success the header table comes from the "mespq00h" key of the response and
                // the selected detail is reloaded for its ck_no; on failure the header is not
                // replaced.
                if (ClientParam.IsSuccess)
                {
                    dataPQ00H.ExchTable = (ExchTable)ClientParam.GetParam["mespq00h"];
                    SelectDataConD.DBMove(TagDBMoveMethod.CurrentKey);
                }
                else
                    Clientlib.ErrorShow(ClientParam.GetParam);
            }
            else
            {
                dataPQ00H.DBMove(TagDBMoveMethod.Last);
            }
        }

        #region dataPQ00H 所有事件

        #region funButtons 事件 （查询,其他 ,打印）
        void funButtons1_MenuQueryClick(object sender, FunMenusEventArgs e)
        {
            ExchTable expDataL;
            

            // Only Q1 (document query) is handled; other keys do nothing.
            switch(e.MenuKey)
            {
                case "Q1" :
                    // Opens a pick window over all headers; the user's choice comes back as an
                    // ExchTable, empty when nothing is picked.
                    expDataL = Client.OpenWin("检验单号,验收日期,作业单号", "80,80,100",
                        "select ck_no,ck_date,sc_odno from mespq00h ","ck_no");
                    // An empty selection skips the server call, so the current header stays as it
                    // was.
                    if (expDataL.Count > 0)
                    {
                        ClientParam.InitilizeParam();
                        // The picked ck_no values are sent with LoadMethod Select, so GetDataH
                        // returns just those headers.
                        ClientParam.SendParam["ValueList"] = expDataL.ValueList("ck_no");
                        ClientParam.SendParam["LoadMethod"] = TagDBMoveMethod.Select;

                        ClientParam.GetParam = PQ00Proxy.GetDataH(ClientParam.SendParam);
                        if (ClientParam.IsSuccess)
                        {
                            dataPQ00H.ExchTable = (ExchTable)ClientParam.GetParam["mespq00h"];
                            SelectDataConD.DBMove(TagDBMoveMethod.CurrentKey);
                        }
                        else
                            Clientlib.ErrorShow(ClientParam.GetParam);
                    }
                    break;

            }
        }
        void funButtons1_MenuPrintClick(object sender, FunMenusEventArgs e)
        {
            // P1 has an empty branch, so the print menu does nothing here.
            switch (e.MenuKey)
            {
                case "P1" :
                    
                    break;

            }
        }
        void funButtons1_MenuOtherClick(object sender, FunMenusEventArgs e)
        {
           
            switch (e.MenuKey)
            {
                case "O1":
                    // O1 attaches remarks keyed by the header's ck_no alone.
                    PBForms.Remarks(this,this.Name, dataPQ00H["ck_no"].ToString());
                    break;
                case "O2":
                    // O2 keys the remark by the header ck_no plus the current inspector row's
                    // qc_idno, qc_itno and qc_item joined with semicolons, so it depends on which
                    // row of dataPQ00D2 is selected.
                    PBForms.Remarks(this,this.Name, dataPQ00H["ck_no"].ToString() + ";" + dataPQ00D2["qc_idno"].ToString() +
                         ";" + dataPQ00D2["qc_itno"].ToString() + ";" + dataPQ00D2["qc_item"].ToString());
                    break;
                case "O3":
                    // O3 opens attachments keyed by ck_no.
                    PBForms.PBFiles(this, this.Name, dataPQ00H["ck_no"].ToString());
                    break;
            }
        }
        #endregion
        //检验删除
        private void dataPQ00H_BeforeDataDelete(object sender, BeforeDataDeleteEventArgs e)
        {
            // Sends the packed header row to DeleteH before the container removes it locally.
            ClientParam.InitilizeParam();
            ClientParam.SendParam["MESPQ00H"] = dataPQ00H.PackRow();

            ClientParam.GetParam = PQ00Proxy.DeleteH(ClientParam.SendParam);
            if (ClientParam.IsSuccess)
            {
                // The cancel flag is cleared only after the server delete succeeds; on failure it
                // is left untouched and the error is shown.
                e.CalcelDelete = false;
            }
            else
                Clientlib.ErrorShow(ClientParam.GetParam);
        }
        //检验数据加载
       private void dataPQ00H_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            ClientParam.InitilizeParam();
            // The container's own key list and the requested move method (first, next, last and so
            // on) tell GetDataH which headers to return.
            ClientParam.SendParam["ValueList"] = dataPQ00H.ValueList();
            ClientParam.SendParam["LoadMethod"] = e.LoadMethod;

            ClientParam.GetParam = PQ00Proxy.GetDataH(ClientParam.SendParam);
            if (ClientParam.IsSuccess)
            {
                dataPQ00H.ExchTable = (ExchTable)ClientParam.GetParam["MESPQ00H"];
                // Reloads the selected detail so its grid shows rows for the newly current ck_no.
                SelectDataConD.DBMove(TagDBMoveMethod.CurrentKey);
            }
            else
                Clientlib.ErrorShow(ClientParam.GetParam);
        }

       private void dataPQ00H_SaveRow(object sender, SaveRowEventArgs e)
       {
           ClientParam.InitilizeParam();
           ClientParam.SendParam["MESPQ00H"] = dataPQ00H.PackRow();

           ClientParam.GetParam = PQ00Proxy.SaveDataH(ClientParam.SendParam);
           if (ClientParam.IsSuccess)
           {
               // The edit mode is read before DataSave so the switch acts on the mode the row was
               // saved in.
               TagEditMode DataEditModeTmp = dataPQ00H.DataEditMode;
               // The header is refreshed from the server's returned row, so values filled in by
               // the server appear in the form.
               dataPQ00H.DataSave((ExchTable)ClientParam.GetParam["mespq00h"]);
               switch (DataEditModeTmp)
               {
                   case TagEditMode.Edit:
                       break;
                   case TagEditMode.New:
                       // After a new header is saved, a new defect-detail row is started so entry
                       // can move straight to the details.
                       dataPQ00D1.PreInsert();
                       break;
                   default:
                       break;
               }
           }
           else
               Clientlib.ErrorShow(ClientParam.GetParam);
       }
        //取消编辑模式
       private void dataPQ00H_CancelEdit(object sender, CancelEditEventArgs e)
        {
            // Cancelling a header that was never saved also undoes the defect-detail row that may
            // have been started for it.
            if (dataPQ00H.DataEditMode == TagEditMode.New)
            {
                dataPQ00D1.DataUndo();
            }
        }
        //确认编辑模式
       private void dataPQ00H_BeforeAction(object sender, BeforeActionEventArgs e)
       {
           if (dataPQ00H.DataEditMode == TagEditMode.New)
           {
               // A new header's inspection date defaults to the application date.
               dataPQ00H["ck_date"] = _ApTime.DateYmd;
           }           
       }
        #endregion
        
        #region dataPQ00D1 所有事件
        //不良明细数据加载
        private void dataPQ00D1_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            ClientParam.InitilizeParam();
            // Details are loaded by the header ck_no, so an empty header yields a load for an
            // empty key.
            ClientParam.SendParam.AddMainKey(dataPQ00H["ck_no"].ToString());
            ClientParam.SendParam.AddLoadMethod(e.LoadMethod);

            ClientParam.GetParam = PQ00Proxy.GetDataD1(ClientParam.SendParam);
            if (ClientParam.IsSuccess)
            {
                dataPQ00D1.ExchTable = (ExchTable)ClientParam.GetParam["MESPQ00D1"];

            }
            else
                Clientlib.ErrorShow(ClientParam.GetParam);
        }

        private void dataPQ00D1_AfterDataDelete(object sender, AfterDataDeleteEventArgs e)
        {
            // Reloads the defect grid after a delete so it matches the server.
            dataPQ00D1.ReLoad();
        }
        //不良明细数据删除
        private void dataPQ00D1_BeforeDataDelete(object sender, BeforeDataDeleteEventArgs e)
        {
            ClientParam.InitilizeParam();
            ClientParam.SendParam["MESPQ00D1"] = dataPQ00D1.PackRow();

            ClientParam.GetParam = PQ00Proxy.DeleteD1(ClientParam.SendParam);
            if (ClientParam.IsSuccess)
            {
                e.CalcelDelete = false;
            }
            else
                Clientlib.ErrorShow(ClientParam.GetParam);
        }
        //不良明细默认字段赋值
        private void dataPQ00D1_BeforeAction(object sender, BeforeActionEventArgs e)
        {
            if (dataPQ00D1.DataEditMode == TagEditMode.New)
            {
                // New defect rows inherit the header ck_no and take the next seq_no among
                // mespq00d1 rows for that ck_no.
                string CK_NO = dataPQ00H["ck_no"].ToString();
                dataPQ00D1["ck_no"] = CK_NO;
                dataPQ00D1["seq_no"] = Clientlib.NoSEQ("seq_no", "mespq00d1", "ck_no", CK_NO);
            }
        }
        //不良明细数据保存
        private void dataPQ00D1_SaveRow(object sender, SaveRowEventArgs e)
        {
            ClientParam.InitilizeParam();
            ClientParam.SendParam["MESPQ00D1"] = dataPQ00D1.PackRow();
            ClientParam.GetParam = PQ00Proxy.SaveDataD1(ClientParam.SendParam);

            if (ClientParam.IsSuccess)
            {
                // Captured before DataSave; a saved new row starts another new row so several
                // defects can be entered in turn.
                TagEditMode DataEditModeTmp = dataPQ00D1.DataEditMode;
                dataPQ00D1.DataSave();
                switch (DataEditModeTmp)
                {
                    case TagEditMode.Edit:
                        break;
                    case TagEditMode.New:
                        dataPQ00D1.PreInsert();
                        break;
                    default:
                        break;
                }
            }
            else
                Clientlib.ErrorShow(ClientParam.GetParam);

        }
        #endregion

        #region dataPQ00D2 所有事件
        //检验人员数据删除
        private void dataPQ00D2_BeforeDataDelete(object sender, BeforeDataDeleteEventArgs e)
        {
            ClientParam.InitilizeParam();
            // Inspector rows are deleted by their guid alone, not by a packed row.
            ClientParam.SendParam["guid"] = dataPQ00D2["guid"];

            ClientParam.GetParam = PQ00Proxy.DeleteD2(ClientParam.SendParam);
            if (ClientParam.IsSuccess)
            {
                e.CalcelDelete = false;
            }
            else
                Clientlib.ErrorShow(ClientParam.GetParam);
        }
        //检验人员默认字段赋值
        private void dataPQ00D2_BeforeAction(object sender, BeforeActionEventArgs e)
        {
            if (dataPQ00D2.DataEditMode == TagEditMode.New)
            {
                // New inspector rows take the header ck_no and the application date.
                dataPQ00D2["ck_no"] = dataPQ00H["ck_no"];
                dataPQ00D2["ck_date"] = _ApTime.DateYmd;
            }
        }
        //检验人员数据保存
        private void dataPQ00D2_SaveRow(object sender, SaveRowEventArgs e)
        {
            ClientParam.InitilizeParam();
            ClientParam.SendParam["MESPQ00D2"] = dataPQ00D2.PackRow();
            ClientParam.GetParam = PQ00Proxy.SaveDataD2(ClientParam.SendParam);

            if (ClientParam.IsSuccess)
            {
                TagEditMode DataEditModeTmp = dataPQ00D2.DataEditMode;
                dataPQ00D2.DataSave();
                switch (DataEditModeTmp)
                {
                    case TagEditMode.Edit:
                        break;
                    case TagEditMode.New:
                        dataPQ00D2.PreInsert();
                        break;
                    default:
                        break;
                }
            }
            else
                Clientlib.ErrorShow(ClientParam.GetParam);

        }
        //检验人员数据加载
        private void dataPQ00D2_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            ClientParam.InitilizeParam();
            ClientParam.SendParam.AddMainKey(dataPQ00H["ck_no"].ToString());
            ClientParam.SendParam.AddLoadMethod(e.LoadMethod);

            ClientParam.GetParam = PQ00Proxy.GetDataD2(ClientParam.SendParam);
            if (ClientParam.IsSuccess)
            {
                dataPQ00D2.ExchTable = (ExchTable)ClientParam.GetParam["MESPQ00D2"];

            }
            else
                Clientlib.ErrorShow(ClientParam.GetParam);
        }
        #endregion
       
        #region dataPQ00D3 所有事件

        private void dataPQ00D3_CancelEdit(object sender, CancelEditEventArgs e)
        {
            // Reloads the header rather than the standards grid.
            dataPQ00H.ReLoad();
        }

        private void dataPQ00D3_AfterDataDelete(object sender, AfterDataDeleteEventArgs e)
        {
            // Reloads the grid first and then the header.
            dataPQ00D3.ReLoad();
            dataPQ00H.ReLoad();
        }

        private void dataPQ00D3_BeforeAction(object sender, BeforeActionEventArgs e)
        {
            if (dataPQ00D3.DataEditMode == TagEditMode.New)
            {
                // New standards take the header ck_no and the next ck_seq among mespq00d3 rows for
                // that ck_no.
                dataPQ00D3["ck_no"] = dataPQ00H["ck_no"].ToString();
                dataPQ00D3["ck_seq"] = Clientlib.NoSEQ("ck_seq", "mespq00d3", "ck_no", dataPQ00H["ck_no"].ToString());

                
            }
        }
        //检验标准数据加载
        private void dataPQ00D3_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            ClientParam.InitilizeParam();
            ClientParam.SendParam.AddMainKey(dataPQ00H["ck_no"].ToString());
            ClientParam.SendParam.AddLoadMethod(e.LoadMethod);

            ClientParam.GetParam = PQ00Proxy.GetDataD3(ClientParam.SendParam);
            if (ClientParam.IsSuccess)
            {
                dataPQ00D3.ExchTable = (ExchTable)ClientParam.GetParam["mespq00d3"];

            }
            else
                Clientlib.ErrorShow(ClientParam.GetParam);
        }
        private void dataPQ00D3_SaveRow(object sender, SaveRowEventArgs e)
        {
            ClientParam.InitilizeParam();   
            ClientParam.SendParam["PQ00D3"] = dataPQ00D3.PackRow();
            // The header's submitted quantity, as an integer, and its inspection method are sent
            // with the row, so SaveDataD3 can use header values that are not part of the standards
            // row.
            ClientParam.SendParam["SC_QTY"] = ValidateUtil.ToInt32(dataPQ00H["sc_qty"]);
            ClientParam.SendParam["CK_METH"] = dataPQ00H["ck_meth"].ToString();

            ClientParam.GetParam = PQ00Proxy.SaveDataD3(ClientParam.SendParam);
            if (ClientParam.IsSuccess)
            {
                TagEditMode DataEditModeTmp = dataPQ00D3.DataEditMode;
                // The mode was captured first; a saved new standard starts another new row.
                dataPQ00D3.DataSave();
                switch (DataEditModeTmp)
                {
                    case TagEditMode.Edit:
                        break;
                    case TagEditMode.New:
                        dataPQ00D3.PreInsert();
                        break;
                    default:
                        break;
                }
            }
            else
                Clientlib.ErrorShow(ClientParam.GetParam);
        }

        private void dataPQ00D3_BeforeDataDelete(object sender, BeforeDataDeleteEventArgs e)
        {
            ClientParam.InitilizeParam();
            ClientParam.SendParam["PQ00D3"] = dataPQ00D3.PackRow();

            ClientParam.GetParam = PQ00Proxy.DeleteD3(ClientParam.SendParam);
            if (ClientParam.IsSuccess)
            {
                e.CalcelDelete = false;
            }
            else
                Clientlib.ErrorShow(ClientParam.GetParam);
        }
        #endregion

        #region dataPQ00D4 所有事件
        private void dataPQ00D4_AfterDataDelete(object sender, AfterDataDeleteEventArgs e)
        {
            // Removing an inspection item reloads the header.
            dataPQ00H.ReLoad();
        }

        private void dataPQ00D4_BeforeDataDelete(object sender, BeforeDataDeleteEventArgs e)
        {
            ClientParam.InitilizeParam();
            ClientParam.SendParam["PQ00D4"] = dataPQ00D4.PackRow();
            ClientParam.GetParam = PQ00Proxy.DeleteD4(ClientParam.SendParam);
            if (ClientParam.IsSuccess)
            {
                e.CalcelDelete = false;
            }
            else
                Clientlib.ErrorShow(ClientParam.GetParam);
        }

        private void dataPQ00D4_BeforeAction(object sender, BeforeActionEventArgs e)
        {
            if (dataPQ00D4.DataEditMode == TagEditMode.New)
            {
                // New items take the header ck_no and the qc_idno of the standards row currently
                // selected in dataPQ00D3, so that row must be the intended one before inserting.
                dataPQ00D4["ck_no"] = dataPQ00H["ck_no"];
                dataPQ00D4["qc_idno"] = dataPQ00D3["qc_idno"];
            }
        }
        //检验项目数据保存
        private void dataPQ00D4_SaveRow(object sender, SaveRowEventArgs e)
        {
            ClientParam.InitilizeParam();
            ClientParam.SendParam["mespq00d4"] = dataPQ00D4.PackRow();
            ClientParam.GetParam = PQ00Proxy.SaveDataD4(ClientParam.SendParam);

            if (ClientParam.IsSuccess)
            {
                // The mode is read before DataSave; the recompute below runs on both new and
                // edited rows.
                TagEditMode DataEditModeTmp = dataPQ00D4.DataEditMode;
                dataPQ00D4.DataSave();

                //------------ 重算AQL抽样数量 -------------
                ClientParam.InitilizeParam();
                // After each item save the server recomputes from this ck_no, and the header is
                // reloaded to show the new values.
                ClientParam.SendParam["CK_NO"] = dataPQ00H["CK_NO"].ToString();
                ClientParam.GetParam = PQ00Proxy.UpdateQC_ADJ(ClientParam.SendParam);

                // A failed recompute only shows its error; the item is already saved and the
                // new-row step below still runs.
                if (ClientParam.IsSuccess)
                {
                    dataPQ00H.ReLoad();
                }
                else
                    Clientlib.ErrorShow(ClientParam.GetParam);

                switch (DataEditModeTmp)
                {
                    case TagEditMode.Edit:
                        break;
                    case TagEditMode.New:
                        // Runs after the header reload, so the new item row is started last.
                        dataPQ00D4.PreInsert();
                        break;
                    default:
                        break;
                }
            }
            else
                Clientlib.ErrorShow(ClientParam.GetParam);

        }
        //检验项目数据加载
        private void dataPQ00D4_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            ClientParam.InitilizeParam();
            ClientParam.SendParam.AddMainKey(dataPQ00H["ck_no"].ToString());
            ClientParam.SendParam.AddLoadMethod(e.LoadMethod);

            ClientParam.GetParam = PQ00Proxy.GetDataD4(ClientParam.SendParam);
            if (ClientParam.IsSuccess)
            {
                // The response key is lowercase here, matching what GetDataD4 returns for this
                // table.
                dataPQ00D4.ExchTable = (ExchTable)ClientParam.GetParam["mespq00d4"];

            }
            else
                Clientlib.ErrorShow(ClientParam.GetParam);
        }
        #endregion
        
        #region grdPQ00D1 不良明细所有的关联事件
        private void grdPQ00D1_CheckOut(object sender, CheckOutEventArgs e)
        {
            String strSql;
            // The sender is the grid cell's InputTextBox, whose DataColumnName picks the rule
            // below.
            InputTextBox txt = (InputTextBox)sender;

            switch (txt.DataColumnName)
            {
                // el_id and su_idno have no checks.
                case "el_id":
                case "su_idno":
                    break;
                case "ch_no":
                    // Copies ch_sort and ch_seq from the lookup row picked for ch_no.
                    dataPQ00D1["ch_sort"] = txt.WinValue("ch_sort");
                    dataPQ00D1["ch_seq"] = txt.WinValue("ch_seq");
                    break;
                case "ch_qty":
                    // A quantity of zero or less is rejected before any database query.
                    if (ValidateUtil.ToInt32(e.NewValue.ToString()) <= 0)
                    {
                        MessageBox.Show("交货数量必须大于0!!");
                        e.VailDataOK = false;
                        return;
                    }

                    //判断交货数量是否大于待交数量
                    strSql = "select sum(ch_qty) from mespq00d1 where ck_no = '" +
                        dataPQ00H["ck_no"].ToString().Replace("'", "''") + "' and guid <> @p0 group by ck_no";
                    // The sum leaves out the row being edited and is grouped by ck_no, so at most
                    // one row comes back.
                    DataTable dtTemp = Clientlib.ExecuteQuery(strSql, dataPQ00D1["guid"].ToString());
                    // The new quantity is the entered value; the ceiling is the header's rc_qty.
                    int nchqty = ValidateUtil.ToInt32(e.NewValue.ToString());
                    int nrcQty = ValidateUtil.ToInt32(dataPQ00H["rc_qty"].ToString());
                    int ngetQty = 0;    //已经交货的数量

                    // No matching rows means no other defects are saved yet, so the total starts
                    // at 0.
                    if (dtTemp.Rows.Count > 0)
                        ngetQty = ValidateUtil.ToInt32(dtTemp.Rows[0][0].ToString());
                    else
                        ngetQty = 0;

                    // The total of the other saved defect quantities for this ck_no, plus the
                    // new value, must not exceed rc_qty. With rc_qty 100, 60 already saved and 50
                    // entered, 110 > 100 is rejected and the message shows 40 remaining.
                    if (ngetQty + nchqty > nrcQty)
                    {
                        MessageBox.Show("交货数量不可大于待交数量 " + (nrcQty - (ngetQty)));
                        e.VailDataOK = false;
                        return;
                    }
                    break;
            }
        }
        #endregion

        #region grdPQ00D4:  检验项目
        private void grdPQ00D4_CheckOut(object sender, CheckOutEventArgs e)
        {
            String QC_IDNO, QC_ITEM, QC_ITNO;

            InputTextBox txt = (InputTextBox)sender;

            switch (txt.DataColumnName)
            {
                case "aql_no":
                    // Picking an AQL standard sets the sample size as a percentage of the header
                    // sc_qty: with sc_qty 250 and a looked-up qc_qty of 8, 250 * 8 / 100 gives 20.
                    int aql_qty = ValidateUtil.ToInt32(txt.WinValue("qc_qty").ToString());
                    // Integer arithmetic truncates: sc_qty 130 and qc_qty 8 give 1040 / 100 = 10.
                    dataPQ00D4["aql_qty"] = ValidateUtil.ToInt32(dataPQ00H["sc_qty"].ToString()) *
                        aql_qty / 100;
                    break;
                case "qc_idno":
                case "qc_item":
                case "qc_itno":
                    // Any change to one of the three key fields looks up the standard again from
                    // all three current values.
                    QC_IDNO = dataPQ00D4["qc_idno"].ToString();
                    QC_ITEM = dataPQ00D4["qc_item"].ToString();
                    QC_ITNO = dataPQ00D4["qc_itno"].ToString();

                    // The lookup waits until all three fields are filled; an empty one leaves
                    // aql_no as it is.
                    if (string.IsNullOrEmpty(QC_IDNO) || string.IsNullOrEmpty(QC_ITEM) || string.IsNullOrEmpty(QC_ITNO))
                        break;

                    string strSqlStandard = "select aql_no from mesqc03d1 where qc_idno='{0}' and qc_itno='{1}' and qc_item='{2}'";
                    // Single quotes in each value are doubled before being placed into the SQL
                    // text.
                    strSqlStandard = string.Format(strSqlStandard, QC_IDNO.Replace("'", "''"), QC_ITNO.Replace("'", "''"), QC_ITEM.Replace("'", "''"));

                    DataTable dtqc03d1 = Clientlib.ExecuteQuery(strSqlStandard);
                    // No matching standard shows a message and returns without setting aql_no; the
                    // edited value itself is still accepted.
                    if (dtqc03d1 == null || dtqc03d1.Rows.Count == 0)
                    {
                        MessageBox.Show("检验标准资料中并未设置\n检验标准\n检验项目\n检验属性\n唯一确定的“AQL抽样标准！”", "示例系统");
                        return;
                    }
                    // When several rows match, the first row's aql_no is used.
                    dataPQ00D4["aql_no"] = dtqc03d1.Rows[0][0].ToString();
                    break;
            }
        }

        private void grdPQ00D4_WinBeforeSelect(object sender, WinBeforeSelectEventArgs e)
        {
            string aql_no;

            InputTextBox txt = (InputTextBox)sender;

            switch (txt.DataColumnName)
            {
                case "aql_qty":
                    // Restricts the aql_qty lookup to rows of the current aql_no, aliasing the
                    // columns to the names the grid uses.
                    aql_no = dataPQ00D4["aql_no"].ToString();
                    txt.WinSelectSource = "select aql_no,qc_qty aql_qty,ac_qty aql_ac,re_qty aql_re from mesqc11d1  where aql_no='" + aql_no.Replace("'", "''") + "' ";
                    break;
            }
        }
        #endregion

        #region 抽检方式的关联
        private void txbQc_qty_CheckOut(object sender, CheckOutEventArgs e)
        {
            // Zero, negative or unparsable input all fail the check; ToInt32 of empty text is
            // treated the same way as any other value at or below 0.
            if (ValidateUtil.ToInt32(e.NewValue.ToString()) <= 0)
            {
                MessageBox.Show("抽检数量必须大于 0");
                e.VailDataOK = false;
            }
        }

        private void txbAc_rec_CheckOut(object sender, CheckOutEventArgs e)
        {
        }

        private void txbAc_rej_CheckOut(object sender, CheckOutEventArgs e)
        {
            // Compares the accepted and rejected quantities held in the header text boxes with the
            // submitted quantity: with 100 submitted, 60 accepted and 50 rejected, 110 > 100 is
            // refused.
            if (ValidateUtil.ToDecimal(txbAc_rec.DataText) +
                ValidateUtil.ToDecimal(txbAc_rej.DataText) > ValidateUtil.ToDecimal(txhSC_QTY.DataText))
            {
                MessageBox.Show("允收数量 + 拒收数量 不得大于送货数量!!");
                e.VailDataOK = false;
            }
        }

        private void txbEl_no_CheckOut(object sender, CheckOutEventArgs e)
        {
            // Copies the item's inspection number, inspection level and inspection method from the
            // chosen lookup row into the header.
            InputTextBox txt = (InputTextBox)sender;
            dataPQ00H["el_qcno"] = txt.WinValue("qc_no");
            dataPQ00H["qc_level1"] = txt.WinValue("qc_lev");
            dataPQ00H["ck_meth"] = txt.WinValue("qc_id");
        }

        #endregion


    }
}
