/*
 * Pairs an existing configuration name with an optional new name and an overwrite flag, calling
 * OnPropertyChanged whenever either of the latter two is set.
 */
namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses
{
	public class ConfigurationNaming : Forms.SmartAssemblies.BaseUI.ObservableObject
	{
		/// <summary>
		/// Chains to the two-argument constructor, leaving NewName null.
		/// </summary>
		public ConfigurationNaming(string oldName) : this(oldName, null) { }

		public ConfigurationNaming(string oldName, string newName)
		{
			OldName = oldName;
			NewName = newName;
		}

		/// <summary>
		/// Set only by the constructors, so unlike NewName it raises no change notification.
		/// </summary>
		public string OldName { get; private set; }

		private bool? _oldConfigExist;

		private bool _overwriteExisting;

		private string _newName;

		public string NewName
		{
			get
			{
				return _newName;
			}
			set
			{
				_newName = value;
				OnPropertyChanged(nameof(NewName));
			}
		}

		public bool OverwriteExisting
		{
			get
			{
				return _overwriteExisting;
			}
			set
			{
				_overwriteExisting = value;
				OnPropertyChanged(nameof(OverwriteExisting));
			}
		}
	}
}
