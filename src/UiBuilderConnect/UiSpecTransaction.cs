/*
 * Wraps an Inventor transaction for UI-spec edits, but only for document storage; with isGlobal
 * set, every call does nothing. CreateTransaction starts the transaction and records its Id with
 * the add-in. End or Abort finishes it once and then nulls it, so later calls do nothing.
 * DialogResult carries the edit outcome to callers.
 */
using System.Windows.Forms;

using Inventor;

using Doc = Inventor._Document;

namespace iLogic.UiBuilderConnect
{
    class UiSpecTransaction
    {
        internal DialogResult DialogResult { get; set; }

        private bool isGlobal;
        private Transaction transaction;

        internal UiSpecTransaction(bool isGlobal, DialogResult result)
        {
            this.isGlobal = isGlobal;
            DialogResult = result;
        }

        internal void CreateTransaction(Inventor.Application app, Document doc, string transactionName)
        {
            if (isGlobal)
                return;
            transaction = app.TransactionManager.StartTransaction(doc as Doc, transactionName);
            StandardAddInServer.Instance.TransactionIds.Add(transaction.Id);
        }

        internal void End()
        {
            if (isGlobal || transaction == null)
                return;
            transaction.End();
            transaction = null;
        }

        internal void Abort()
        {
            if (isGlobal || transaction == null)
                return;
            transaction.Abort();
            transaction = null;
        }
    }
}
