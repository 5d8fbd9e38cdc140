using System;
using Inventor;

namespace iLogic.Utility
{
	/// <summary>Finds the library family and table row that a standard part was made from.</summary>
	internal class ContentCenterProvider
	{
		private readonly InventorServerObject m_server;

		internal ContentCenterProvider(InventorServerObject server)
		{
			m_server = server;
		}

		/// <summary>
		/// Sets the family name and the row whose member file is the document's file; leaves both
		/// as they are when the document is no library member.
		/// </summary>
		internal void GetDocumentCCFamilyRow(Document doc, ref string familyName, ref ContentTableRow row)
		{
			foreach (ContentFamily family in m_server.ContentCenter.Families)
			{
				foreach (ContentTableRow familyRow in family.TableRows)
				{
					if (string.Equals(familyRow.MemberFileName, doc.FullFileName, StringComparison.OrdinalIgnoreCase))
					{
						familyName = family.DisplayName;
						row = familyRow;
						return;
					}
				}
			}
		}
	}
}
