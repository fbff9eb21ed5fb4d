-- The sample database of the ReportHost example: sqlite3 sample.db < sample.sql
create table region (id integer primary key, name text not null);
insert into region values (1, '华北'), (2, '华东'), (3, '华南');

create table sale (day text not null, customer text not null, region_id integer not null references region (id), amount real not null);
insert into sale values
  ('2024-01-03', 'Ann', 1, 120.50), ('2024-01-05', 'Bob', 2, 80.00), ('2024-01-09', 'Cho', 3, 42.75),
  ('2024-01-12', 'Dee', 1, 310.00), ('2024-01-15', 'Ann', 2, 99.90), ('2024-01-20', 'Eli', 3, 15.00),
  ('2024-01-24', 'Bob', 1, 64.20), ('2024-02-01', 'Fay', 2, 250.00), ('2024-02-04', 'Cho', 1, 33.30),
  ('2024-02-08', 'Gus', 3, 175.00), ('2024-02-11', 'Ann', 3, 58.00), ('2024-02-15', 'Dee', 2, 420.10),
  ('2024-02-19', 'Hal', 1, 12.40), ('2024-02-23', 'Bob', 3, 88.80), ('2024-03-01', 'Eli', 2, 147.00),
  ('2024-03-04', 'Fay', 1, 66.60), ('2024-03-08', 'Ann', 1, 205.00), ('2024-03-12', 'Gus', 2, 39.95),
  ('2024-03-16', 'Cho', 3, 121.00), ('2024-03-20', 'Hal', 2, 77.70), ('2024-03-25', 'Dee', 3, 93.10),
  ('2024-03-29', 'Bob', 2, 18.00), ('2024-04-02', 'Ann', 3, 260.40), ('2024-04-06', 'Eli', 1, 54.00);
