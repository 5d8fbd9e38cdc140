// Stand-in for the CAD host's library of standard parts (namespace Inventor): families whose table
// rows each stand for a member part file. A plain list, nothing is fetched or made.
namespace Inventor
{
	public partial class Application
	{
		public ContentCenter ContentCenter { get; } = new ContentCenter();
	}

	public class ContentCenter
	{
		public HostCollection<ContentFamily> Families { get; } = new HostCollection<ContentFamily>();

		/// <summary>
		/// The host gives no way to add families or rows. AddFamily and AddRow only fill this
		/// in-memory list.
		/// </summary>
		public ContentFamily AddFamily(string displayName, bool isCustom, params string[] keyColumns)
		{
			var family = new ContentFamily(displayName, isCustom, keyColumns);
			Families.Items.Add(family);
			return family;
		}
	}

	public class ContentFamily
	{
		internal ContentFamily(string displayName, bool isCustom, string[] keyColumns)
		{
			DisplayName = displayName;
			IsCustom = isCustom;
			KeyColumns = keyColumns;
		}

		public string DisplayName { get; }

		public bool IsCustom { get; }

		public string[] KeyColumns { get; }

		public HostCollection<ContentTableRow> TableRows { get; } = new HostCollection<ContentTableRow>();

		public ContentTableRow AddRow(string memberFileName, string designation, params string[] keyValues)
		{
			var row = new ContentTableRow(this, memberFileName, designation, keyValues);
			TableRows.Items.Add(row);
			return row;
		}
	}

	public class ContentTableRow
	{
		internal ContentTableRow(ContentFamily parent, string memberFileName, string designation, string[] keyValues)
		{
			Parent = parent;
			MemberFileName = memberFileName;
			Designation = designation;
			KeyValues = keyValues;
		}

		public ContentFamily Parent { get; }

		public string MemberFileName { get; }

		public string Designation { get; }

		public string[] KeyValues { get; }
	}
}
