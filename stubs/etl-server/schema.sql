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
