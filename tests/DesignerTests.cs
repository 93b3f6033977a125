using System;
using System.Windows.Forms;
using DalvoTra.EtlFlowDesigner;
using Xunit;

namespace DalvoTra.Tests
{
	public class DesignerTests
	{
		[Fact]
		public void MainWindowOpensWithThePaletteOfTheShippedDescriptor()
		{
			using (TestMainForm form = new TestMainForm())
			{
				form.Show();
				Application.DoEvents();
				Assert.Equal(11, CxActionConfig.ActionConfig.ActionTypeList.Count);
				form.Close();
			}
		}
	}
}
