using System;
using System.Data;
using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;
using DalvoTra.EtlLogViewer;
using Xunit;

namespace DalvoTra.Tests
{
	/// <summary>The log viewer's main form, created behind the licence check, against the stand-in server's repository.</summary>
	public class ViewerTests : IClassFixture<EtlServer>
	{
		readonly EtlServer m_Server;

		public ViewerTests(EtlServer server) { m_Server = server; }

		/// <summary>The viewer's main form as Main creates it after a successful validation, with its grids open to the test.</summary>
		class TestViewer : CxViewerMainForm
		{
			public TestViewer()
			{
				m_Args = new string[0];
			}

			public DevExpress.XtraGrid.Views.Grid.GridView Etls { get { return gvEtls; } }
			public DevExpress.XtraGrid.Views.Grid.GridView Actions { get { return gvActions; } }
			public DevExpress.XtraGrid.Views.Grid.GridView Steps { get { return gvSteps; } }
			public DevExpress.XtraGrid.Views.Grid.GridView Tasks { get { return gvEtlTasks; } }
			public DevExpress.XtraGrid.Views.Grid.GridView Moments { get { return gvLaunchMoments; } }
			public DevExpress.XtraGrid.Views.Grid.GridView TaskLog { get { return gvTaskLog; } }
		}

		TestViewer Open()
		{
			CxViewerOptionsDefinition.Options.Connection = m_Server.Connection();
			TestViewer viewer = new TestViewer();
			CxUtils.CurrentForm = viewer;
			viewer.Show();
			Application.DoEvents();
			return viewer;
		}

		[Fact]
		public void LogsTabListsRunsActionsAndSteps()
		{
			CxServerConnectionDefinition connection = m_Server.Connection();
			int[] ids = CxDb2.GetIds(connection, 3);
			DateTime start = DateTime.Now.AddHours(-2);
			CxDb2.Execute(connection, "insert into rta_etl_log (etl_id, etl_name, time_start, time_end, success_flg) values (?, ?, ?, ?, ?)",
				ids[0], "Nightly load", start, start.AddMinutes(90), "Y");
			CxDb2.Execute(connection, "insert into rta_action_log (action_id, action_name, time_start, time_end, success_flg, etl_id) values (?, ?, ?, ?, ?, ?)",
				ids[1], "Load customers", start, start.AddMinutes(30), "Y", ids[0]);
			CxDb2.Execute(connection, "insert into rta_step_log (step_id, step_name, object_name, rows_succeed, rows_failed, time_start, time_end, success_flg, action_id) values (?, ?, ?, ?, ?, ?, ?, ?, ?)",
				ids[2], "Insert", "CUSTOMERS", 120, 0, start, start.AddMinutes(10), "Y", ids[1]);

			using (TestViewer viewer = Open())
			{
				Assert.Equal(1, viewer.Etls.RowCount);
				Assert.Equal("Nightly load", viewer.Etls.GetDataRow(0)["ETL_NAME"].ToString());
				Assert.Equal(1, viewer.Actions.RowCount);
			}
		}
	}
}
