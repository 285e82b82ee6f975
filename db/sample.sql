-- A few master rows and three inspections to try the screen with (load after schema.sql).

insert into mesel00h (el_no, el_name, modul_no) values
    ('EL-1001', '电源适配器 12V', 'M-A01'),
    ('EL-1002', '控制主板 V2', 'M-B02'),
    ('EL-1003', '外壳组件', 'M-C03');

insert into mespb04h (sc_prno, sc_prna) values
    ('L1', '一号装配线'),
    ('L2', '二号装配线');

insert into messc01h (sc_odno, el_no, sc_prno, sc_dlqty) values
    ('SC2026110001', 'EL-1001', 'L1', 100),
    ('SC2026110002', 'EL-1002', 'L2', 250),
    ('SC2026110003', 'EL-1003', 'L1', 120);

insert into mespb03h (dp_no, dp_na) values
    ('QC1', '品质一课'),
    ('QC2', '品质二课');

insert into mesch00h (ch_no, ch_name, ch_sort, ch_seq) values
    ('D01', '划伤', '外观', '1'),
    ('D02', '污渍', '外观', '2'),
    ('D03', '尺寸超差', '尺寸', '1'),
    ('D04', '功能不良', '功能', '1');

insert into mesqc11d1 (aql_no, qc_qty, ac_qty, re_qty) values
    ('AQL065', 3, 0, 1),
    ('AQL065', 8, 1, 2),
    ('AQL100', 3, 1, 2),
    ('AQL100', 5, 1, 2),
    ('AQL100', 10, 2, 3);

insert into mesqc03d1 (qc_idno, qc_itno, qc_item, aql_no) values
    ('QS01', '01', '外观', 'AQL065'),
    ('QS01', '02', '尺寸', 'AQL100'),
    ('QS02', '01', '功能', 'AQL065');

insert into mespq00h (ck_no, ck_date, qc_ltdate, ck_meth, sc_odno, el_no, dp_no, sc_qty, qc_qty,
        ac_rec, ac_rej, qc_adj, ck_barcodel, ck_barcodeh, rc_qty) values
    ('PQ20261201001', '2026-12-01', '2026-12-03', '1', 'SC2026110001', 'EL-1001', 'QC1', 100, 5,
        95, 5, '1', 'B1001-0001', 'B1001-0100', 100),
    ('PQ20261205001', '2026-12-05', '2026-12-08', '2', 'SC2026110002', 'EL-1002', 'QC2', 250, 20,
        245, 5, '1', 'B1002-0001', 'B1002-0250', 250),
    ('PQ20261210001', '2026-12-10', '2026-12-12', '1', 'SC2026110003', 'EL-1003', 'QC1', 120, 3,
        110, 10, '2', 'B1003-0001', 'B1003-0120', 120);

insert into mespq00d1 (ck_no, seq_no, ch_no, ch_sort, ch_seq, ch_qty, el_id, su_idno) values
    ('PQ20261201001', 1, 'D01', '外观', '1', 25, 'EL-1001', 'SU01'),
    ('PQ20261201001', 2, 'D03', '尺寸', '1', 35, 'EL-1001', 'SU01'),
    ('PQ20261205001', 1, 'D02', '外观', '2', 3, 'EL-1002', 'SU02'),
    ('PQ20261205001', 2, 'D04', '功能', '1', 2, 'EL-1002', 'SU02'),
    ('PQ20261210001', 1, 'D04', '功能', '1', 10, 'EL-1003', 'SU01');

insert into mespq00d2 (ck_no, ck_date, qc_man, qc_idno, qc_itno, qc_item) values
    ('PQ20261201001', '2026-12-01', '张三', 'QS01', '01', '外观'),
    ('PQ20261201001', '2026-12-01', '李四', 'QS01', '02', '尺寸'),
    ('PQ20261205001', '2026-12-05', '李四', 'QS01', '01', '外观'),
    ('PQ20261205001', '2026-12-05', '王五', 'QS01', '02', '尺寸'),
    ('PQ20261210001', '2026-12-10', '张三', 'QS02', '01', '功能');

insert into mespq00d3 (ck_no, ck_seq, qc_idno, qc_qty) values
    ('PQ20261201001', 1, 'QS01', 100),
    ('PQ20261205001', 1, 'QS01', 20),
    ('PQ20261210001', 1, 'QS02', 120);

insert into mespq00d4 (ck_no, qc_idno, qc_itno, qc_item, aql_no, aql_qty, aql_ac, aql_re) values
    ('PQ20261201001', 'QS01', '01', '外观', 'AQL065', 3, 0, 1),
    ('PQ20261201001', 'QS01', '02', '尺寸', 'AQL100', 5, 1, 2),
    ('PQ20261205001', 'QS01', '01', '外观', 'AQL065', 20, 1, 2),
    ('PQ20261205001', 'QS01', '02', '尺寸', 'AQL100', 7, 1, 2),
    ('PQ20261210001', 'QS02', '01', '功能', 'AQL065', 3, 0, 1);
