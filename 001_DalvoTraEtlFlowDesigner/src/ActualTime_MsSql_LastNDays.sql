select a.action_name,
       min(cast(a.time_end - a.time_start as float) * 86400) as min_duration,
       avg(cast(a.time_end - a.time_start as float) * 86400) as avg_duration,
       max(cast(a.time_end - a.time_start as float) * 86400) as max_duration
  from rta_action_log a,
       rta_etl_log e
 where a.etl_id = e.etl_id
   and e.etl_name = ?
   and e.time_start >= getdate() - ?
 group by a.action_name
