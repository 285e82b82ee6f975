namespace Obdalin.Forms
{
    partial class PQ00A
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PQ00A));
            this.funButtons1 = new Obdalin.Controls.FunButtons();
            this.dataPQ00H = new Obdalin.Controls.DataContainer();
            this.txhSC_ODNO = new Obdalin.Controls.InputTextBox();
            this.lbsure = new Obdalin.Controls.Labels();
            this.txhDP_NO = new Obdalin.Controls.InputTextBox();
            this.txbQc_adj = new Obdalin.Controls.InputTextBox();
            this.txhCK_BARCODEH = new Obdalin.Controls.InputTextBox();
            this.txhCK_BARCODEL = new Obdalin.Controls.InputTextBox();
            this.txbAc_rej = new Obdalin.Controls.InputTextBox();
            this.txbAc_rec = new Obdalin.Controls.InputTextBox();
            this.txbQc_qty = new Obdalin.Controls.InputTextBox();
            this.txhSC_QTY = new Obdalin.Controls.InputTextBox();
            this.txhIN_ID = new Obdalin.Controls.InputTextBox();
            this.txhSC_PRNO = new Obdalin.Controls.InputTextBox();
            this.txhR_EL_NAME = new Obdalin.Controls.InputTextBox();
            this.txhEL_ID = new Obdalin.Controls.InputTextBox();
            this.txbCk_meth = new Obdalin.Controls.InputTextBox();
            this.txbQc_ltdate = new Obdalin.Controls.InputTextBox();
            this.txbCk_date = new Obdalin.Controls.InputTextBox();
            this.txbCk_no = new Obdalin.Controls.InputTextBox();
            this.tabTControl1 = new Obdalin.Controls.TabTControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataPQ00D1 = new Obdalin.Controls.DataContainer();
            this.grdPQ00D1 = new Obdalin.Controls.DataGridViews(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataPQ00D2 = new Obdalin.Controls.DataContainer();
            this.grdPQ00D2 = new Obdalin.Controls.DataGridViews(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dataPQ00D3 = new Obdalin.Controls.DataContainer();
            this.grdPQ00D3 = new Obdalin.Controls.DataGridViews(this.components);
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dataPQ00D4 = new Obdalin.Controls.DataContainer();
            this.grdPQ00D4 = new Obdalin.Controls.DataGridViews(this.components);
            this.dataPQ00H.SuspendLayout();
            this.tabTControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.dataPQ00D1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPQ00D1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.dataPQ00D2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPQ00D2)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.dataPQ00D3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPQ00D3)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.dataPQ00D4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPQ00D4)).BeginInit();
            this.SuspendLayout();
            // 
            // funButtons1
            // 
            this.funButtons1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.funButtons1.Caption = "";
            this.funButtons1.Dock = System.Windows.Forms.DockStyle.Top;
            this.funButtons1.EditFunButton = new Obdalin.Controls.FunbarRange("", "111111010010111111111", "", "O1,备注,True;O2,人员备注,True;O3,附件,True;", "Q1,单据查询,True;");
            this.funButtons1.IsEdit = false;
            this.funButtons1.Location = new System.Drawing.Point(0, 0);
            this.funButtons1.Name = "funButtons1";
            this.funButtons1.Size = new System.Drawing.Size(813, 36);
            this.funButtons1.TabIndex = 5;
            // 
            // dataPQ00H
            // 
            this.dataPQ00H.Controls.Add(this.txhSC_ODNO);
            this.dataPQ00H.Controls.Add(this.lbsure);
            this.dataPQ00H.Controls.Add(this.txhDP_NO);
            this.dataPQ00H.Controls.Add(this.txbQc_adj);
            this.dataPQ00H.Controls.Add(this.txhCK_BARCODEH);
            this.dataPQ00H.Controls.Add(this.txhCK_BARCODEL);
            this.dataPQ00H.Controls.Add(this.txbAc_rej);
            this.dataPQ00H.Controls.Add(this.txbAc_rec);
            this.dataPQ00H.Controls.Add(this.txbQc_qty);
            this.dataPQ00H.Controls.Add(this.txhSC_QTY);
            this.dataPQ00H.Controls.Add(this.txhIN_ID);
            this.dataPQ00H.Controls.Add(this.txhSC_PRNO);
            this.dataPQ00H.Controls.Add(this.txhR_EL_NAME);
            this.dataPQ00H.Controls.Add(this.txhEL_ID);
            this.dataPQ00H.Controls.Add(this.txbCk_meth);
            this.dataPQ00H.Controls.Add(this.txbQc_ltdate);
            this.dataPQ00H.Controls.Add(this.txbCk_date);
            this.dataPQ00H.Controls.Add(this.txbCk_no);
            this.dataPQ00H.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataPQ00H.Location = new System.Drawing.Point(0, 36);
            this.dataPQ00H.Name = "dataPQ00H";
            this.dataPQ00H.Size = new System.Drawing.Size(813, 132);
            this.dataPQ00H.TabIndex = 6;
            // 
            // txhSC_ODNO
            // 
            this.txhSC_ODNO.DataAllowBlank = true;
            this.txhSC_ODNO.DataCaption = "工单号码";
            this.txhSC_ODNO.DataColumnName = "sc_odno";
            this.txhSC_ODNO.DataText = "19(sc_odno)";
            this.txhSC_ODNO.Expression = "";
            this.txhSC_ODNO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_ODNO.FormatInt")));
            this.txhSC_ODNO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_ODNO.FormatNumber")));
            this.txhSC_ODNO.FormatValue = null;
            this.txhSC_ODNO.Location = new System.Drawing.Point(12, 42);
            this.txhSC_ODNO.Name = "txhSC_ODNO";
            this.txhSC_ODNO.SelectMode = Obdalin.Framework.TagSelectMode.Select;
            this.txhSC_ODNO.Size = new System.Drawing.Size(187, 25);
            this.txhSC_ODNO.TabIndex = 19;
            this.txhSC_ODNO.WinColumnWidth = "100,100,100,80,70";
            this.txhSC_ODNO.WinOrderKey = "sc_odno";
            this.txhSC_ODNO.WinSelectSource = "select a.sc_odno,a.el_no,c.el_name r_el_no,b.sc_prna r_sc_prno,sc_dlqty sc_qty from messc01h a left join mespb04h b on a.sc_prno = b.sc_prno left join mesel00h c on a.el_no=c.el_no";
            this.txhSC_ODNO.WinSelectVal = "sc_odno,el_no,r_el_no,r_sc_prno,sc_qty";
            this.txhSC_ODNO.WinTitle = "工令单,物料代码,物料名称,生产线,完成数量";
            // 
            // lbsure
            // 
            this.lbsure.LableText = "";
            this.lbsure.Location = new System.Drawing.Point(593, 133);
            this.lbsure.Name = "lbsure";
            this.lbsure.Size = new System.Drawing.Size(185, 24);
            this.lbsure.TabIndex = 18;
            this.lbsure.TextAlign = Obdalin.Framework.TagAlignment.Left;
            // 
            // txhDP_NO
            // 
            this.txhDP_NO.DataCaption = "责任单位";
            this.txhDP_NO.DataColumnName = "dp_no";
            this.txhDP_NO.DataText = "8(dp_no)";
            this.txhDP_NO.DisplayColumnName = "r_dp_no";
            this.txhDP_NO.Expression = "";
            this.txhDP_NO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhDP_NO.FormatInt")));
            this.txhDP_NO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhDP_NO.FormatNumber")));
            this.txhDP_NO.FormatValue = null;
            this.txhDP_NO.Location = new System.Drawing.Point(205, 73);
            this.txhDP_NO.Name = "txhDP_NO";
            this.txhDP_NO.SelectMode = Obdalin.Framework.TagSelectMode.Select;
            this.txhDP_NO.Size = new System.Drawing.Size(187, 24);
            this.txhDP_NO.TabIndex = 8;
            this.txhDP_NO.WinColumnWidth = "100,100";
            this.txhDP_NO.WinOrderKey = "dp_no";
            this.txhDP_NO.WinSelectSource = "select dp_no,dp_na from mespb03h";
            this.txhDP_NO.WinTitle = "代号,名称";
            // 
            // txbQc_adj
            // 
            this.txbQc_adj.DataCaption = "判定结果";
            this.txbQc_adj.DataColumnName = "qc_adj";
            this.txbQc_adj.DataText = "16(qc_adj)";
            this.txbQc_adj.DataType = Obdalin.Framework.TagDataType.Enum;
            this.txbQc_adj.DisplayColumnName = "r_qc_adj";
            this.txbQc_adj.Expression = "";
            this.txbQc_adj.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbQc_adj.FormatInt")));
            this.txbQc_adj.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbQc_adj.FormatNumber")));
            this.txbQc_adj.FormatValue = null;
            this.txbQc_adj.Location = new System.Drawing.Point(591, 103);
            this.txbQc_adj.Name = "txbQc_adj";
            this.txbQc_adj.SelectMode = Obdalin.Framework.TagSelectMode.Select;
            this.txbQc_adj.Size = new System.Drawing.Size(187, 24);
            this.txbQc_adj.TabIndex = 16;
            this.txbQc_adj.WinOrderKey = "enmqc_adj";
            // 
            // txhCK_BARCODEH
            // 
            this.txhCK_BARCODEH.DataCaption = "结束条码";
            this.txhCK_BARCODEH.DataColumnName = "ck_barcodeh";
            this.txhCK_BARCODEH.DataText = "15(ck_barcodeh)";
            this.txhCK_BARCODEH.Expression = "";
            this.txhCK_BARCODEH.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhCK_BARCODEH.FormatInt")));
            this.txhCK_BARCODEH.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhCK_BARCODEH.FormatNumber")));
            this.txhCK_BARCODEH.FormatValue = null;
            this.txhCK_BARCODEH.Location = new System.Drawing.Point(205, 133);
            this.txhCK_BARCODEH.Name = "txhCK_BARCODEH";
            this.txhCK_BARCODEH.Size = new System.Drawing.Size(187, 24);
            this.txhCK_BARCODEH.TabIndex = 15;
            // 
            // txhCK_BARCODEL
            // 
            this.txhCK_BARCODEL.DataCaption = "起始条码";
            this.txhCK_BARCODEL.DataColumnName = "ck_barcodel";
            this.txhCK_BARCODEL.DataText = "14(ck_barcodel)";
            this.txhCK_BARCODEL.Expression = "";
            this.txhCK_BARCODEL.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhCK_BARCODEL.FormatInt")));
            this.txhCK_BARCODEL.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhCK_BARCODEL.FormatNumber")));
            this.txhCK_BARCODEL.FormatValue = null;
            this.txhCK_BARCODEL.Location = new System.Drawing.Point(12, 133);
            this.txhCK_BARCODEL.Name = "txhCK_BARCODEL";
            this.txhCK_BARCODEL.Size = new System.Drawing.Size(187, 24);
            this.txhCK_BARCODEL.TabIndex = 14;
            // 
            // txbAc_rej
            // 
            this.txbAc_rej.DataCaption = "拒收数量";
            this.txbAc_rej.DataColumnName = "ac_rej";
            this.txbAc_rej.DataText = "13(ac_rej)";
            this.txbAc_rej.DataType = Obdalin.Framework.TagDataType.Number;
            this.txbAc_rej.Expression = "";
            this.txbAc_rej.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbAc_rej.FormatInt")));
            this.txbAc_rej.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbAc_rej.FormatNumber")));
            this.txbAc_rej.FormatValue = null;
            this.txbAc_rej.Location = new System.Drawing.Point(398, 103);
            this.txbAc_rej.Name = "txbAc_rej";
            this.txbAc_rej.Size = new System.Drawing.Size(187, 24);
            this.txbAc_rej.TabIndex = 13;
            // 
            // txbAc_rec
            // 
            this.txbAc_rec.DataCaption = "允收数量";
            this.txbAc_rec.DataColumnName = "ac_rec";
            this.txbAc_rec.DataText = "12(ac_rec)";
            this.txbAc_rec.DataType = Obdalin.Framework.TagDataType.Number;
            this.txbAc_rec.Expression = "";
            this.txbAc_rec.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbAc_rec.FormatInt")));
            this.txbAc_rec.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbAc_rec.FormatNumber")));
            this.txbAc_rec.FormatValue = null;
            this.txbAc_rec.Location = new System.Drawing.Point(205, 103);
            this.txbAc_rec.Name = "txbAc_rec";
            this.txbAc_rec.Size = new System.Drawing.Size(187, 24);
            this.txbAc_rec.TabIndex = 12;
            // 
            // txbQc_qty
            // 
            this.txbQc_qty.DataCaption = "抽检数量";
            this.txbQc_qty.DataColumnName = "qc_qty";
            this.txbQc_qty.DataText = "11(qc_qty)";
            this.txbQc_qty.DataType = Obdalin.Framework.TagDataType.Number;
            this.txbQc_qty.Expression = "";
            this.txbQc_qty.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbQc_qty.FormatInt")));
            this.txbQc_qty.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbQc_qty.FormatNumber")));
            this.txbQc_qty.FormatValue = null;
            this.txbQc_qty.Location = new System.Drawing.Point(12, 103);
            this.txbQc_qty.Name = "txbQc_qty";
            this.txbQc_qty.Size = new System.Drawing.Size(187, 24);
            this.txbQc_qty.TabIndex = 11;
            // 
            // txhSC_QTY
            // 
            this.txhSC_QTY.DataCaption = "送检数量";
            this.txhSC_QTY.DataColumnName = "sc_qty";
            this.txhSC_QTY.DataText = "10(sc_qty)";
            this.txhSC_QTY.DataType = Obdalin.Framework.TagDataType.Number;
            this.txhSC_QTY.Expression = "";
            this.txhSC_QTY.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_QTY.FormatInt")));
            this.txhSC_QTY.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_QTY.FormatNumber")));
            this.txhSC_QTY.FormatValue = null;
            this.txhSC_QTY.Location = new System.Drawing.Point(593, 73);
            this.txhSC_QTY.Name = "txhSC_QTY";
            this.txhSC_QTY.Size = new System.Drawing.Size(187, 24);
            this.txhSC_QTY.TabIndex = 10;
            // 
            // txhIN_ID
            // 
            this.txhIN_ID.DataCaption = "产品型号";
            this.txhIN_ID.DataColumnName = "r_modul_no";
            this.txhIN_ID.DataKeyInType = Obdalin.Framework.TagKeyInType.ReadOnly;
            this.txhIN_ID.DataText = "9(r_modul_no)";
            this.txhIN_ID.Expression = "";
            this.txhIN_ID.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhIN_ID.FormatInt")));
            this.txhIN_ID.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhIN_ID.FormatNumber")));
            this.txhIN_ID.FormatValue = null;
            this.txhIN_ID.Location = new System.Drawing.Point(398, 73);
            this.txhIN_ID.Name = "txhIN_ID";
            this.txhIN_ID.Size = new System.Drawing.Size(187, 24);
            this.txhIN_ID.TabIndex = 9;
            // 
            // txhSC_PRNO
            // 
            this.txhSC_PRNO.DataCaption = "生 产 线";
            this.txhSC_PRNO.DataColumnName = "r_sc_prno";
            this.txhSC_PRNO.DataKeyInType = Obdalin.Framework.TagKeyInType.ReadOnly;
            this.txhSC_PRNO.DataText = "7(r_sc_prno)";
            this.txhSC_PRNO.Expression = "";
            this.txhSC_PRNO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_PRNO.FormatInt")));
            this.txhSC_PRNO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_PRNO.FormatNumber")));
            this.txhSC_PRNO.FormatValue = null;
            this.txhSC_PRNO.Location = new System.Drawing.Point(12, 73);
            this.txhSC_PRNO.Name = "txhSC_PRNO";
            this.txhSC_PRNO.Size = new System.Drawing.Size(187, 24);
            this.txhSC_PRNO.TabIndex = 7;
            // 
            // txhR_EL_NAME
            // 
            this.txhR_EL_NAME.DataCaption = "品名规格";
            this.txhR_EL_NAME.DataColumnName = "r_el_no";
            this.txhR_EL_NAME.DataText = "6(r_el_no)";
            this.txhR_EL_NAME.Expression = "";
            this.txhR_EL_NAME.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhR_EL_NAME.FormatInt")));
            this.txhR_EL_NAME.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhR_EL_NAME.FormatNumber")));
            this.txhR_EL_NAME.FormatValue = null;
            this.txhR_EL_NAME.Location = new System.Drawing.Point(398, 43);
            this.txhR_EL_NAME.Name = "txhR_EL_NAME";
            this.txhR_EL_NAME.Size = new System.Drawing.Size(380, 24);
            this.txhR_EL_NAME.TabIndex = 6;
            // 
            // txhEL_ID
            // 
            this.txhEL_ID.DataCaption = "料品编号";
            this.txhEL_ID.DataColumnName = "el_no";
            this.txhEL_ID.DataKeyInType = Obdalin.Framework.TagKeyInType.ReadOnly;
            this.txhEL_ID.DataText = "5(el_no)";
            this.txhEL_ID.Expression = "";
            this.txhEL_ID.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhEL_ID.FormatInt")));
            this.txhEL_ID.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhEL_ID.FormatNumber")));
            this.txhEL_ID.FormatValue = null;
            this.txhEL_ID.Location = new System.Drawing.Point(205, 43);
            this.txhEL_ID.Name = "txhEL_ID";
            this.txhEL_ID.Size = new System.Drawing.Size(187, 24);
            this.txhEL_ID.TabIndex = 5;
            // 
            // txbCk_meth
            // 
            this.txbCk_meth.DataCaption = "检验方式";
            this.txbCk_meth.DataColumnName = "ck_meth";
            this.txbCk_meth.DataText = "3(ck_meth)";
            this.txbCk_meth.DataType = Obdalin.Framework.TagDataType.Enum;
            this.txbCk_meth.DisplayColumnName = "r_ck_meth";
            this.txbCk_meth.Expression = "";
            this.txbCk_meth.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbCk_meth.FormatInt")));
            this.txbCk_meth.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbCk_meth.FormatNumber")));
            this.txbCk_meth.FormatValue = null;
            this.txbCk_meth.Location = new System.Drawing.Point(591, 13);
            this.txbCk_meth.Name = "txbCk_meth";
            this.txbCk_meth.SelectMode = Obdalin.Framework.TagSelectMode.Select;
            this.txbCk_meth.Size = new System.Drawing.Size(187, 24);
            this.txbCk_meth.TabIndex = 3;
            this.txbCk_meth.WinOrderKey = "enmck_meth";
            // 
            // txbQc_ltdate
            // 
            this.txbQc_ltdate.DataCaption = "检验期限";
            this.txbQc_ltdate.DataColumnName = "qc_ltdate";
            this.txbQc_ltdate.DataText = "2(qc_ltdate)";
            this.txbQc_ltdate.DataType = Obdalin.Framework.TagDataType.Date;
            this.txbQc_ltdate.Expression = "";
            this.txbQc_ltdate.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbQc_ltdate.FormatInt")));
            this.txbQc_ltdate.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbQc_ltdate.FormatNumber")));
            this.txbQc_ltdate.FormatValue = null;
            this.txbQc_ltdate.Location = new System.Drawing.Point(398, 13);
            this.txbQc_ltdate.Name = "txbQc_ltdate";
            this.txbQc_ltdate.Size = new System.Drawing.Size(187, 24);
            this.txbQc_ltdate.TabIndex = 2;
            // 
            // txbCk_date
            // 
            this.txbCk_date.DataCaption = "检验日期";
            this.txbCk_date.DataColumnName = "ck_date";
            this.txbCk_date.DataText = "1(ck_date)";
            this.txbCk_date.DataType = Obdalin.Framework.TagDataType.Date;
            this.txbCk_date.Expression = "";
            this.txbCk_date.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbCk_date.FormatInt")));
            this.txbCk_date.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbCk_date.FormatNumber")));
            this.txbCk_date.FormatValue = null;
            this.txbCk_date.Location = new System.Drawing.Point(205, 13);
            this.txbCk_date.Name = "txbCk_date";
            this.txbCk_date.Size = new System.Drawing.Size(187, 24);
            this.txbCk_date.TabIndex = 1;
            // 
            // txbCk_no
            // 
            this.txbCk_no.DataAllowBlank = true;
            this.txbCk_no.DataCaption = "检验单号";
            this.txbCk_no.DataColumnName = "ck_no";
            this.txbCk_no.DataKeyInType = Obdalin.Framework.TagKeyInType.ReadOnly;
            this.txbCk_no.DataText = "0(ck_no)";
            this.txbCk_no.Expression = "";
            this.txbCk_no.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbCk_no.FormatInt")));
            this.txbCk_no.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txbCk_no.FormatNumber")));
            this.txbCk_no.FormatValue = null;
            this.txbCk_no.Location = new System.Drawing.Point(12, 13);
            this.txbCk_no.Name = "txbCk_no";
            this.txbCk_no.Size = new System.Drawing.Size(187, 24);
            this.txbCk_no.TabIndex = 0;
            // 
            // tabTControl1
            // 
            this.tabTControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabTControl1.Controls.Add(this.tabPage1);
            this.tabTControl1.Controls.Add(this.tabPage2);
            this.tabTControl1.Controls.Add(this.tabPage3);
            this.tabTControl1.Controls.Add(this.tabPage4);
            this.tabTControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTControl1.HotTrack = true;
            this.tabTControl1.Location = new System.Drawing.Point(0, 168);
            this.tabTControl1.Name = "tabTControl1";
            this.tabTControl1.SelectedIndex = 0;
            this.tabTControl1.Size = new System.Drawing.Size(813, 351);
            this.tabTControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataPQ00D1);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(805, 326);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "不良明细";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataPQ00D1
            // 
            this.dataPQ00D1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPQ00D1.ContainerType = Obdalin.Framework.TagContainerType.Grid;
            this.dataPQ00D1.Controls.Add(this.grdPQ00D1);
            this.dataPQ00D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPQ00D1.Location = new System.Drawing.Point(3, 3);
            this.dataPQ00D1.Name = "dataPQ00D1";
            this.dataPQ00D1.Size = new System.Drawing.Size(799, 320);
            this.dataPQ00D1.TabIndex = 0;
            // 
            // grdPQ00D1
            // 
            this.grdPQ00D1.AllowUserToAddRows = false;
            this.grdPQ00D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPQ00D1.Location = new System.Drawing.Point(0, 0);
            this.grdPQ00D1.Name = "grdPQ00D1";
            this.grdPQ00D1.ReadOnly = true;
            this.grdPQ00D1.RowHeadersVisible = false;
            this.grdPQ00D1.RowTemplate.Height = 23;
            this.grdPQ00D1.Size = new System.Drawing.Size(795, 316);
            this.grdPQ00D1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataPQ00D2);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(805, 326);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "检验人员";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataPQ00D2
            // 
            this.dataPQ00D2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPQ00D2.ContainerType = Obdalin.Framework.TagContainerType.Grid;
            this.dataPQ00D2.Controls.Add(this.grdPQ00D2);
            this.dataPQ00D2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPQ00D2.Location = new System.Drawing.Point(3, 3);
            this.dataPQ00D2.Name = "dataPQ00D2";
            this.dataPQ00D2.Size = new System.Drawing.Size(799, 320);
            this.dataPQ00D2.TabIndex = 0;
            // 
            // grdPQ00D2
            // 
            this.grdPQ00D2.AllowUserToAddRows = false;
            this.grdPQ00D2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPQ00D2.Location = new System.Drawing.Point(0, 0);
            this.grdPQ00D2.Name = "grdPQ00D2";
            this.grdPQ00D2.ReadOnly = true;
            this.grdPQ00D2.RowHeadersVisible = false;
            this.grdPQ00D2.RowTemplate.Height = 23;
            this.grdPQ00D2.Size = new System.Drawing.Size(795, 316);
            this.grdPQ00D2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataPQ00D3);
            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(805, 326);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "检验标准";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dataPQ00D3
            // 
            this.dataPQ00D3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPQ00D3.ContainerType = Obdalin.Framework.TagContainerType.Grid;
            this.dataPQ00D3.Controls.Add(this.grdPQ00D3);
            this.dataPQ00D3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPQ00D3.Location = new System.Drawing.Point(3, 3);
            this.dataPQ00D3.Name = "dataPQ00D3";
            this.dataPQ00D3.Size = new System.Drawing.Size(799, 320);
            this.dataPQ00D3.TabIndex = 0;
            // 
            // grdPQ00D3
            // 
            this.grdPQ00D3.AllowUserToAddRows = false;
            this.grdPQ00D3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPQ00D3.Location = new System.Drawing.Point(0, 0);
            this.grdPQ00D3.Name = "grdPQ00D3";
            this.grdPQ00D3.ReadOnly = true;
            this.grdPQ00D3.RowHeadersVisible = false;
            this.grdPQ00D3.RowTemplate.Height = 23;
            this.grdPQ00D3.Size = new System.Drawing.Size(795, 316);
            this.grdPQ00D3.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dataPQ00D4);
            this.tabPage4.Location = new System.Drawing.Point(4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(805, 326);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "检验项目";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dataPQ00D4
            // 
            this.dataPQ00D4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPQ00D4.ContainerType = Obdalin.Framework.TagContainerType.Grid;
            this.dataPQ00D4.Controls.Add(this.grdPQ00D4);
            this.dataPQ00D4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPQ00D4.Location = new System.Drawing.Point(3, 3);
            this.dataPQ00D4.Name = "dataPQ00D4";
            this.dataPQ00D4.Size = new System.Drawing.Size(799, 320);
            this.dataPQ00D4.TabIndex = 0;
            // 
            // grdPQ00D4
            // 
            this.grdPQ00D4.AllowUserToAddRows = false;
            this.grdPQ00D4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPQ00D4.Location = new System.Drawing.Point(0, 0);
            this.grdPQ00D4.Name = "grdPQ00D4";
            this.grdPQ00D4.ReadOnly = true;
            this.grdPQ00D4.RowHeadersVisible = false;
            this.grdPQ00D4.RowTemplate.Height = 23;
            this.grdPQ00D4.Size = new System.Drawing.Size(795, 316);
            this.grdPQ00D4.TabIndex = 0;
            // 
            // PQ00A
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 519);
            this.Controls.Add(this.tabTControl1);
            this.Controls.Add(this.dataPQ00H);
            this.Controls.Add(this.funButtons1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PQ00A";
            this.Text = "成品检验单维护";
            this.dataPQ00H.ResumeLayout(false);
            this.tabTControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.dataPQ00D1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPQ00D1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.dataPQ00D2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPQ00D2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.dataPQ00D3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPQ00D3)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.dataPQ00D4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPQ00D4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obdalin.Controls.FunButtons funButtons1;
        private Obdalin.Controls.DataContainer dataPQ00H;
        private Obdalin.Controls.Labels lbsure;
        private Obdalin.Controls.InputTextBox txhDP_NO;
        private Obdalin.Controls.InputTextBox txbQc_adj;
        private Obdalin.Controls.InputTextBox txhCK_BARCODEH;
        private Obdalin.Controls.InputTextBox txhCK_BARCODEL;
        private Obdalin.Controls.InputTextBox txbAc_rej;
        private Obdalin.Controls.InputTextBox txbAc_rec;
        private Obdalin.Controls.InputTextBox txbQc_qty;
        private Obdalin.Controls.InputTextBox txhSC_QTY;
        private Obdalin.Controls.InputTextBox txhIN_ID;
        private Obdalin.Controls.InputTextBox txhSC_PRNO;
        private Obdalin.Controls.InputTextBox txhR_EL_NAME;
        private Obdalin.Controls.InputTextBox txhEL_ID;
        private Obdalin.Controls.InputTextBox txbCk_meth;
        private Obdalin.Controls.InputTextBox txbQc_ltdate;
        private Obdalin.Controls.InputTextBox txbCk_date;
        private Obdalin.Controls.InputTextBox txbCk_no;
        private Obdalin.Controls.TabTControl tabTControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private Obdalin.Controls.DataContainer dataPQ00D1;
        private Obdalin.Controls.DataGridViews grdPQ00D1;
        private System.Windows.Forms.TabPage tabPage2;
        private Obdalin.Controls.DataContainer dataPQ00D2;
        private Obdalin.Controls.DataGridViews grdPQ00D2;
        private System.Windows.Forms.TabPage tabPage3;
        private Obdalin.Controls.DataContainer dataPQ00D3;
        private Obdalin.Controls.DataGridViews grdPQ00D3;
        private System.Windows.Forms.TabPage tabPage4;
        private Obdalin.Controls.DataContainer dataPQ00D4;
        private Obdalin.Controls.DataGridViews grdPQ00D4;
        private Obdalin.Controls.InputTextBox txhSC_ODNO;
    }
}
