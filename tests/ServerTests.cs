/*
 * Exercises server access against an EtlServer shared by the class through IClassFixture. The
 * tests cover a parameterised insert and select through CxDb2, an upload, listing and download of
 * one file through CxFileTransfer, and a connection check that fails. Each test asks the fixture
 * for its own connection.
 */
using System;
using System.Data;
using System.IO;
using DalvoTra.EtlFlowDesigner;
using Xunit;

namespace DalvoTra.Tests
{
	/// <summary>Server access through CxServer, CxDb2 and CxFileTransfer, against the stand-in server.</summary>
	public class ServerTests : IClassFixture<EtlServer>
	{
		readonly EtlServer m_Server;

		public ServerTests(EtlServer server) { m_Server = server; }

		[Fact]
		public void ParameterisedQueryReadsBackTheRowsInsertedThroughCxDb2()
		{
			CxServerConnectionDefinition connection = m_Server.Connection();
			// A null callback is passed when no settings dialog is wanted.
			Assert.True(CxServer.CheckConnection(connection, null));
			int[] ids = CxDb2.GetIds(connection, 2);
			// Both ids come from one call and have to differ, so the two rows below do not collide
			// on etl_id.
			Assert.NotEqual(ids[0], ids[1]);
			DateTime start = new DateTime(2026, 12, 1, 10, 0, 0);
			// The angle brackets in the name check that the text passes through the parameter
			// unchanged; the second row, with the other id, checks that the where clause filters.
			CxDb2.Execute(connection, "insert into rta_etl_log (etl_id, etl_name, time_start, time_end, success_flg) values (?, ?, ?, ?, ?)",
				ids[0], "Nightly <load>", start, start.AddSeconds(75), "Y");
			CxDb2.Execute(connection, "insert into rta_etl_log (etl_id, etl_name, time_start, time_end, success_flg) values (?, ?, ?, ?, ?)",
				ids[1], "Other", start, start.AddSeconds(5), "N");

			DataTable table = new DataTable();
			CxDb2.FillTable(connection, table, "select etl_name from rta_etl_log where etl_id = ?", ids[0]);
			Assert.Single(table.Rows);
			Assert.Equal("Nightly <load>", table.Rows[0][0].ToString());
		}

		[Fact]
		public void FileLargerThanOnePartUploadsAndDownloadsUnchanged()
		{
			CxServerConnectionDefinition connection = m_Server.Connection();
			byte[] content = new byte[2621563];
			// The fixed seed gives the same bytes on every run.
			new Random(7).NextBytes(content);
			string local = Harness.TempFile("big.bin");
			File.WriteAllBytes(local, content);
			CxFileTransfer.UploadFile(connection, local, "./in", "big.bin");

			CxFileDefinition2 remote = null;
			// remote stays null if the listing lacks the file, and reading its Size then fails the
			// test.
			foreach (object item in CxFileSystemDefinition2.GetRemoteFileSystem(connection).Objects)
				if (item is CxFileDefinition2 file && file.Name == "big.bin")
					remote = file;
			Assert.Equal(content.Length.ToString(), remote.Size);
			string back = Harness.TempFile("back.bin");
			// The date and length from the listing are passed to the download, and the bytes read
			// back have to match the original exactly.
			CxFileTransfer.DownloadFile(connection, back, "./in", "big.bin", remote.Date, content.Length);
			Assert.Equal(content, File.ReadAllBytes(back));
		}

		[Fact]
		public void UnreachableServerFailsTheConnectionCheckAndOffersTheSettings()
		{
			CxServerConnectionDefinition connection = m_Server.Connection();
			// Port 1 makes the connection fail.
			connection.Port = "1";
			bool edited = false;
			string message = null;
			// The message form's title is recorded and the form closed with OK; the callback
			// records that the settings were offered, and by returning false it ends the check as
			// failed.
			using (Harness.OnModal(form => { message = form.Text; Harness.Close(form, System.Windows.Forms.DialogResult.OK); }))
				Assert.False(CxServer.CheckConnection(connection, delegate { edited = true; return false; }));
			Assert.True(edited);
			Assert.NotNull(message);
		}
	}
}
