-- 成品检验单 (PQ00): drops and creates every table; running it again resets the database.
set client_min_messages = warning;

drop table if exists mespq00h, mespq00d1, mespq00d2, mespq00d3, mespq00d4,
    messc01h, mespb04h, mesel00h, mespb03h, mesqc03d1, mesqc11d1, mesch00h,
    sysenum, sysgridcol, sysremark, sysfile cascade;

-- 检验主档
create table mespq00h (
    ck_no varchar(20) primary key,
    guid varchar(36) not null unique default gen_random_uuid()::text,
    ck_date date,
    qc_ltdate date,
    ck_meth varchar(10),
    sc_odno varchar(20),
    el_no varchar(30),
    dp_no varchar(20),
    sc_qty integer,
    qc_qty integer,
    ac_rec integer,
    ac_rej integer,
    qc_adj varchar(10),
    ck_barcodel varchar(50),
    ck_barcodeh varchar(50),
    rc_qty integer
);

-- 不良明细
create table mespq00d1 (
    guid varchar(36) primary key default gen_random_uuid()::text,
    ck_no varchar(20) not null,
    seq_no integer,
    ch_no varchar(20),
    ch_sort varchar(20),
    ch_seq varchar(10),
    ch_qty integer,
    el_id varchar(30),
    su_idno varchar(20)
);

-- 检验人员
create table mespq00d2 (
    guid varchar(36) primary key default gen_random_uuid()::text,
    ck_no varchar(20) not null,
    ck_date date,
    qc_man varchar(30),
    qc_idno varchar(20),
    qc_itno varchar(20),
    qc_item varchar(30)
);

-- 检验标准
create table mespq00d3 (
    guid varchar(36) primary key default gen_random_uuid()::text,
    ck_no varchar(20) not null,
    ck_seq integer,
    qc_idno varchar(20),
    qc_qty integer
);

-- 检验项目
create table mespq00d4 (
    guid varchar(36) primary key default gen_random_uuid()::text,
    ck_no varchar(20) not null,
    qc_idno varchar(20),
    qc_itno varchar(20),
    qc_item varchar(30),
    aql_no varchar(20),
    aql_qty integer,
    aql_ac integer,
    aql_re integer
);

create index on mespq00d1 (ck_no);
create index on mespq00d2 (ck_no);
create index on mespq00d3 (ck_no);
create index on mespq00d4 (ck_no);

-- 工令单
create table messc01h (
    sc_odno varchar(20) primary key,
    el_no varchar(30),
    sc_prno varchar(20),
    sc_dlqty integer
);

-- 生产线
create table mespb04h (
    sc_prno varchar(20) primary key,
    sc_prna varchar(50)
);

-- 物料
create table mesel00h (
    el_no varchar(30) primary key,
    el_name varchar(100),
    modul_no varchar(30)
);

-- 部门
create table mespb03h (
    dp_no varchar(20) primary key,
    dp_na varchar(50)
);

-- 检验标准明细: 检验标准 + 检验项目 + 检验属性 → AQL 抽样标准
create table mesqc03d1 (
    qc_idno varchar(20),
    qc_itno varchar(20),
    qc_item varchar(30),
    aql_no varchar(20),
    primary key (qc_idno, qc_itno, qc_item)
);

-- AQL 抽样标准: qc_qty is a percentage of the lot
create table mesqc11d1 (
    aql_no varchar(20),
    qc_qty integer,
    ac_qty integer,
    re_qty integer,
    primary key (aql_no, qc_qty)
);

-- 不良代号
create table mesch00h (
    ch_no varchar(20) primary key,
    ch_name varchar(50),
    ch_sort varchar(20),
    ch_seq varchar(10)
);

create table sysenum (
    enum_key varchar(30),
    enum_value varchar(10),
    enum_text varchar(50),
    primary key (enum_key, enum_value)
);

create table sysgridcol (
    table_name varchar(30),
    column_name varchar(30),
    caption varchar(50),
    select_source varchar(500),
    select_val varchar(200),
    win_title varchar(200),
    win_width varchar(100),
    order_key varchar(100),
    primary key (table_name, column_name)
);

create table sysremark (
    form_name varchar(50),
    key_value varchar(200),
    remark text,
    primary key (form_name, key_value)
);

create table sysfile (
    guid varchar(36) primary key default gen_random_uuid()::text,
    form_name varchar(50),
    key_value varchar(200),
    file_name varchar(260),
    file_data bytea
);

insert into sysenum (enum_key, enum_value, enum_text) values
    ('enmck_meth', '1', '全检'),
    ('enmck_meth', '2', '抽检'),
    ('enmqc_adj', '1', '合格'),
    ('enmqc_adj', '2', '不合格');

insert into sysgridcol (table_name, column_name, caption, select_source, select_val, win_title, win_width, order_key) values
    ('mespq00d1', 'ck_no', '检验单号', null, null, null, null, null),
    ('mespq00d1', 'seq_no', '序号', null, null, null, null, null),
    ('mespq00d1', 'ch_no', '不良代号', 'select ch_no,ch_name,ch_sort,ch_seq from mesch00h', 'ch_no',
        '不良代号,不良名称,类别,序号', '80,120,80,60', 'ch_no'),
    ('mespq00d1', 'ch_sort', '不良类别', null, null, null, null, null),
    ('mespq00d1', 'ch_seq', '类别序号', null, null, null, null, null),
    ('mespq00d1', 'ch_qty', '不良数量', null, null, null, null, null),
    ('mespq00d1', 'el_id', '物料编号', null, null, null, null, null),
    ('mespq00d1', 'su_idno', '供应商代号', null, null, null, null, null),

    ('mespq00d2', 'ck_no', '检验单号', null, null, null, null, null),
    ('mespq00d2', 'ck_date', '检验日期', null, null, null, null, null),
    ('mespq00d2', 'qc_man', '检验人员', null, null, null, null, null),
    ('mespq00d2', 'qc_idno', '检验标准', null, null, null, null, null),
    ('mespq00d2', 'qc_itno', '检验项目', null, null, null, null, null),
    ('mespq00d2', 'qc_item', '检验属性', null, null, null, null, null),

    ('mespq00d3', 'ck_no', '检验单号', null, null, null, null, null),
    ('mespq00d3', 'ck_seq', '序号', null, null, null, null, null),
    ('mespq00d3', 'qc_idno', '检验标准', null, null, null, null, null),
    ('mespq00d3', 'qc_qty', '检验数量', null, null, null, null, null),

    ('mespq00d4', 'ck_no', '检验单号', null, null, null, null, null),
    ('mespq00d4', 'qc_idno', '检验标准', null, null, null, null, null),
    ('mespq00d4', 'qc_itno', '检验项目', null, null, null, null, null),
    ('mespq00d4', 'qc_item', '检验属性', null, null, null, null, null),
    ('mespq00d4', 'aql_no', 'AQL标准', 'select aql_no,qc_qty from mesqc11d1', 'aql_no',
        'AQL标准,抽样比例(%)', '100,100', 'aql_no'),
    ('mespq00d4', 'aql_qty', '抽检数量', 'select aql_no,qc_qty aql_qty,ac_qty aql_ac,re_qty aql_re from mesqc11d1',
        'aql_qty,aql_ac,aql_re', 'AQL标准,抽检数量,允收数,拒收数', '100,80,80,80', 'aql_no'),
    ('mespq00d4', 'aql_ac', '允收数', null, null, null, null, null),
    ('mespq00d4', 'aql_re', '拒收数', null, null, null, null, null);
