/*
 * Checks that CxUtils.ValidateInteger accepts 42 and refuses 70000 for the range 0 to 65535, and
 * that a semicolon list splits into three items and joins back unchanged.
 */
using System;
using System.Collections;
using DalvoTra.EtlFlowDesigner;
using Xunit;

namespace DalvoTra.Tests
{
	public class UtilsTests
	{
		[Fact]
		public void ValidateIntegerRefusesValuesOutsideTheRange()
		{
			Assert.Equal(42, CxUtils.ValidateInteger("42", "edTimeout", 0, 65535));
			Assert.ThrowsAny<Exception>(() => CxUtils.ValidateInteger("70000", "edTimeout", 0, 65535));
		}

		[Fact]
		public void SeparatedListsDecomposeAndComposeBack()
		{
			IList list = CxUtils.DecomposeWithSeparator("1;2;3", ";");
			Assert.Equal(3, list.Count);
			Assert.Equal("1;2;3", CxUtils.ComposeWithSeparator(list, ";"));
		}
	}
}
