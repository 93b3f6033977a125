-- Repository of the stand-in ETL runner server (stubs/etl-server/server.py): the rta_* tables that
-- the designer (001 cxMetadata.cs) and the log viewer (005) read and write, with an empty table prefix.
-- TIMESTAMP columns hold julian day numbers, so TIME_END - TIME_START is a duration in days.

create table rta_etl_log (
  etl_id             integer primary key,
  etl_name           varchar(255),
  time_start         timestamp,
  time_end           timestamp,
  success_flg        varchar(1),
  prevent_run_flg    varchar(1),
  unexpected_end_flg varchar(1),
  error_desc         varchar(4000),
  warning            varchar(4000),
  task_log_id        integer
);

create table rta_action_log (
  action_id   integer primary key,
  action_name varchar(255),
  time_start  timestamp,
  time_end    timestamp,
  action_desc varchar(4000),
  action_type varchar(255),
  oem_cd      varchar(255),
  success_flg varchar(1),
  error_desc  varchar(4000),
  warning     varchar(4000),
  etl_id      integer
);

create table rta_step_log (
  step_id          integer primary key,
  step_name        varchar(255),
  object_name      varchar(255),
  rows_succeed     integer,
  rows_failed      integer,
  time_start       timestamp,
  time_end         timestamp,
  time_last_update timestamp,
  success_flg      varchar(1),
  error_desc       varchar(4000),
  warning          varchar(4000),
  action_id        integer
);

create table rta_task (
  task_name      varchar(255) primary key,
  task_desc      varchar(4000),
  ignore         varchar(1),
  etl_file       varchar(1000),
  sched_desc     varchar(4000),
  sched_def_text varchar(4000),
  last_updated   timestamp
);

-- The designer reports a duplicate task name when the error names PK_RTA_TASK.
create trigger pk_rta_task before insert on rta_task
  when exists (select 1 from rta_task where task_name = new.task_name)
begin
  select raise(abort, 'PK_RTA_TASK: a task with this name already exists');
end;

create table rta_task_log (
  task_log_id   integer primary key,
  task_name     varchar(255),
  time_start    timestamp,
  time_end      timestamp,
  exit_code     integer,
  error_message varchar(4000)
);

create table rta_task_schedule (
  task_sched_id integer primary key,
  task_name     varchar(255),
  ignore        varchar(1),
  description   varchar(4000)
);

create table rta_task_schedule_def (
  task_schedule_def_id integer primary key,
  task_sched_id        integer,
  definition_text      varchar(4000)
);

-- getNewIds hands out ids from here.
create table rta_sequence (next_id integer not null);
insert into rta_sequence values (1);

-- What the Standard plug-in's dialogs list through executeQueryOn (every connection reaches this one database).
-- Informatica repository: folders and the sessions of a folder that no batch holds (CxInfaActionDefinition).
create table opb_subject (
  subj_id   integer primary key,
  subj_name varchar(255)
);

create table opb_load_session (
  session_id integer primary key,
  sessname   varchar(255),
  subj_id    integer
);

create table opb_batch_object (
  object_id integer,
  parent_id integer
);

-- Repository users, which the Informatica connection's Validate looks its user name up in.
create table opb_users (
  user_name varchar(255)
);

-- Cognos DecisionStream catalog: component_type B fact build, S dimension build, J job stream.
create table ds_component (
  component_name varchar(255),
  component_type varchar(1)
);

-- Tables to monitor (CxSelectTableDialog): Oracle's all_tables and SQL Server's sysobjects/sysusers.
-- USER in their queries (the connected user) reads the user column.
create table all_tables (
  owner      varchar(30),
  table_name varchar(30),
  user       varchar(30)
);

create table sysusers (
  uid  integer primary key,
  name varchar(128),
  user varchar(128)
);

create table sysobjects (
  name varchar(128),
  uid  integer,
  type varchar(2)
);

-- MS OLAP databases listed by getMsOlapDatabaseList and described by describeMsOlapDatabase: object_type Cube,
-- Dimension, MiningModel, or Partition of the cube named in cube_name; sub_class_type e.g. Virtual or Linked for a cube.
create table msolap_object (
  server_name    varchar(255),
  database_name  varchar(255),
  object_type    varchar(30),
  name           varchar(255),
  sub_class_type varchar(30),
  cube_name      varchar(255)
);
