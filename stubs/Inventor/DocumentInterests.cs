// Stand-in for the CAD host's document interests (namespace Inventor): the add-ins a document says
// it needs, which the host would load when it opens the document.
using System.Collections.Generic;

namespace Inventor
{
	public partial class Document
	{
		private DocumentInterests m_documentInterests;

		public DocumentInterests DocumentInterests => m_documentInterests ?? (m_documentInterests = new DocumentInterests());
	}

	public class DocumentInterests
	{
		private readonly List<string> m_clientIds = new List<string>();

		public bool HasInterest(string clientId) => m_clientIds.Contains(clientId);

		public void Add(string clientId)
		{
			if (!HasInterest(clientId))
				m_clientIds.Add(clientId);
		}

		public void Remove(string clientId)
		{
			m_clientIds.Remove(clientId);
		}
	}
}
