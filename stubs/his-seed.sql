-- 替代实现（replacement）：HIS 数据库的种子脚本（SQLite）。ECard 读取的表与行。
create table com_dictionary (code text, name text, type text, valid_state integer);
insert into com_dictionary values ('url', 'http://127.0.0.1:18650', 'healthParam', 1);
insert into com_dictionary values ('institutionID', 'H440100001', 'healthParam', 1);
insert into com_dictionary values ('appid', '11', 'healthParam', 1);
insert into com_dictionary values ('secretkey', 'kiosk-secret-key', 'healthParam', 1);
insert into com_dictionary values ('default', 'M0001', 'machineCode', 1);
insert into com_dictionary values ('default', 'T0001', 'terminalID', 1);
insert into com_dictionary values ('default', 'RT0001', 'readTerminalID', 1);

create table com_controlargument (control_code text, control_value text);
insert into com_controlargument values ('healthcardflag', '1');

create table kzl_match (yytype text, yycode text, kzlcode text);
insert into kzl_match values ('dept', 'D01', '12');
insert into kzl_match values ('dept', 'D03', '69');

create table fin_opb_accountcard (markno text, card_no text, type integer, state integer);
insert into fin_opb_accountcard values ('HC0001', '1001', 3, 1);
insert into fin_opb_accountcard values ('HC0002', '1002', 3, 1);
insert into fin_opb_accountcard values ('HC0009', '1009', 3, 0);
