/*
 * Checks that a conditional transaction does not start when its flag is false, and starts once
 * when true, recording one id per start. After End and Abort it can start again with a higher id.
 */
using Xunit;

namespace iLogic.Tests
{
	public class TransactionTests
	{
		[Fact]
		public void ConditionalTransactionRecordsOneIdAndEndsOnce()
		{
			using (var host = new TestHost())
			{
				Assert.False(new ConditionalTransactionWithIdInform(host.App, host.Part, "Edit Rule", false).EnsureStarted());
				var trans = new ConditionalTransactionWithIdInform(host.App, host.Part, "Edit Rule", true);
				Assert.True(trans.EnsureStarted());
				Assert.False(trans.EnsureStarted());
				Assert.Single(host.AddIn.TransactionIds);
				trans.End();
				trans.Abort();
				Assert.True(trans.EnsureStarted());
				Assert.Equal(2, host.AddIn.TransactionIds.Count);
				Assert.True(host.AddIn.TransactionIds[1] > host.AddIn.TransactionIds[0]);
			}
		}
	}
}
