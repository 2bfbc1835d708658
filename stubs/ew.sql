-- SQLite stand-in for the NAV company database "EW" on SQL Server: the tables and columns that src/ reads, with a few rows.
create table ew$debitor (Nummer text, Navn text, Debitorprisgruppe text, VoresKontonr text);
create table ew$vare (Nummer text, Statistikgruppe int, Varetype text);
create table ew$salgsfakturahoved (Nummer text, Kundenr text, Kundenavn text, BogføringsDato text);
create table ew$salgsfakturalinie (Bilagsnr text, Nummer text, Antal real, Nettobeløb real, TransaktionsArt text, [type] int);
create table ew$salgskreditnotahoved (Nummer text, Kundenr text, Kundenavn text, BogføringsDato text);
create table ew$salgskreditnotalinje (Bilagsnr text, Nummer text, Antal real, Nettobeløb real, TransaktionsArt text, [type] int);

insert into ew$debitor values ('10000', 'Hansen A/S', 'DETAIL', 'K-1'), ('20000', 'Jensen ApS', 'DETAIL', 'K-2'), ('30000', 'Grossisten', 'ENGROS', 'K-3');
insert into ew$vare values ('1000', 10, 'Lager'), ('2000', 20, 'Service');

insert into ew$salgsfakturahoved values
('F1', '10000', 'Hansen A/S', '2026-01-01 00:00:00'), ('F2', '20000', 'Jensen ApS', '2026-01-31 00:00:00'),
('F3', '10000', 'Hansen A/S', '2026-02-01 00:00:00'), ('F4', '30000', 'Grossisten', '2026-01-15 00:00:00');
insert into ew$salgsfakturalinie values
('F1', '1000', 2, 150.5, '11', 2), ('F1', '9999', 1, 20, '11', 2), ('F1', '1310', 1, 35, '', 1),
('F2', '2000', 3, 300, '11', 2), ('F3', '1000', 1, 75.25, '11', 2), ('F4', '1000', 10, 700, '11', 2);

insert into ew$salgskreditnotahoved values
('K1', '10000', 'Hansen A/S', '2026-01-01 00:00:00'), ('K2', '20000', 'Jensen ApS', '2026-01-31 00:00:00'),
('K3', '20000', 'Jensen ApS', '2025-12-31 00:00:00'), ('K4', '30000', 'Grossisten', '2026-01-20 00:00:00');
insert into ew$salgskreditnotalinje values
('K1', '1000', 1, 75.25, '11', 2), ('K1', '1310', 1, 10, '', 1), ('K2', '2000', 1.5, 150, '11', 2),
('K3', '1000', 1, 75.25, '11', 2), ('K4', '2000', 2, 200, '11', 2);
