using System.Windows.Forms;
using iLogic.UiBuilderConnect;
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

		[Fact]
		public void NotRequiredTransactionStartsNothing()
		{
			using (var host = new TestHost())
			{
				var trans = new ConditionalTransactionWithIdInform(host.App, host.Part, "Edit Rule", false);
				Assert.False(trans.EnsureStarted());
				Assert.Empty(host.AddIn.TransactionIds);
			}
		}

		[Fact]
		public void UiSpecTransactionRecordsOnlyDocumentTransactions()
		{
			using (var host = new TestHost())
			{
				var global = new UiSpecTransaction(true, DialogResult.OK);
				global.CreateTransaction(host.App, host.Part, "Paste Form");
				global.End();
				Assert.Empty(host.AddIn.TransactionIds);

				var document = new UiSpecTransaction(false, DialogResult.OK);
				document.CreateTransaction(host.App, host.Part, "Paste Form");
				document.Abort();
				document.End();
				Assert.Single(host.AddIn.TransactionIds);
			}
		}
	}
}
