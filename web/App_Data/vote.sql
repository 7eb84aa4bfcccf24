create table vote (voteid integer primary key, votetitle text, votecontent text, votenumber text, votetype integer, startime text, endtime text);
create table IP (voteID integer, IPAddress text, votename text);
create table admin (admin_name text, admin_password text);
insert into admin values ('admin', 'admin888');
