select a.action_name,
       min((a.time_end - a.time_start) * 86400) as min_duration,
       avg((a.time_end - a.time_start) * 86400) as avg_duration,
       max((a.time_end - a.time_start) * 86400) as max_duration
  from rta_action_log a,
       rta_etl_log e
 where a.etl_id = e.etl_id
   and e.etl_name = ?
   and e.time_start >= sysdate - ?
 group by a.action_name
