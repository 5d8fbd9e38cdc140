/*
 * Opens an Inventor transaction on the document lazily, only if the caller said one is required,
 * and later commits it with End or aborts it with Abort.
 */
using Inventor;
using System.Windows.Forms;

namespace iLogic
{
	internal class ConditionalTransaction
	{
		private Inventor.Application application;

		private _Document _document;

		private readonly string name;

		private readonly bool transactionRequired;

		protected Inventor.Transaction transaction;

		internal ConditionalTransaction(Inventor.Application app, Inventor.Document doc, string name, bool transactionRequired)
		{
			this.application = app;
			this._document = doc as Inventor._Document;
			this.name = name;
			this.transactionRequired = transactionRequired;
		}

		internal virtual bool EnsureStarted()
		{
			// Returns true only on the call that actually opens the transaction; repeat calls and
			// unrequired cases return false.
			if (!this.transactionRequired || this.transaction != null)
			{
				return false;
			}
			this.transaction = this.application.TransactionManager.StartTransaction(this._document, this.name);
			return true;
		}

		internal void End()
		{
			if (this.transaction != null)
			{
				this.transaction.End();
				// Clearing the field makes a second End or Abort do nothing and lets EnsureStarted
				// open a new transaction.
				this.transaction = null;
			}
		}

		internal void Abort()
		{
			if (this.transaction != null)
			{
				this.transaction.Abort();
				this.transaction = null;
			}
		}
	}
}
