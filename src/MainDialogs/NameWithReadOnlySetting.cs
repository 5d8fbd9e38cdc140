namespace iLogic.MainDialogs
{
	/// <summary>A name a rule can use, and whether the rule may assign it.</summary>
	internal class NameWithReadOnlySetting
	{
		internal NameWithReadOnlySetting(string name, bool isReadOnly)
		{
			Name = name;
			IsReadOnly = isReadOnly;
		}

		internal string Name { get; }

		internal bool IsReadOnly { get; }
	}
}
