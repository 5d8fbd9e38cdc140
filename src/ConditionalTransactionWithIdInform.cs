/*
 * Extends the conditional transaction so that each transaction it actually opens has its Id added
 * to the add-in's shared TransactionIds collection.
 */
using Inventor;
using System.Windows.Forms;

namespace iLogic
{
	internal class ConditionalTransactionWithIdInform : ConditionalTransaction
	{
		internal ConditionalTransactionWithIdInform(Inventor.Application app, Inventor.Document doc, string name, bool transactionRequired) : base(app, doc, name, transactionRequired)
		{
		}

		internal override bool EnsureStarted()
		{
			bool started = base.EnsureStarted();
			// Ids are added only when this call opened the transaction, so each transaction is
			// added once.
			if (started)
			{
				StandardAddInServer.Instance.TransactionIds.Add(this.transaction.Id);
			}
			return started;
		}
	}
}
