/*
 * Represents a configuration group choice. Items compare and hash by Id, while IsEqualTo compares
 * display names. A placeholder with Id "-1" and a localized label stands for no group, and
 * IsValidConfigurationGroup rejects it by Id.
 */
using Ac.Mui;
using WelroNor.Common.Model;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations
{
    public class ConfigurationGroupItem : DisplayModel
    {
        public ConfigurationGroupItem()
        {

        }

        public ConfigurationGroupItem(string id, string name) : base(id, name)
        {
        }

        /// <summary>
        /// Compares by Name, unlike Equals, so items with different Ids but the same label count as
        /// equal here.
        /// </summary>
        public bool IsEqualTo(ConfigurationGroupItem other)
        {
            return Name == other.Name;
        }

        public static ConfigurationGroupItem GetNotAssignedItem()
        {
            // Each call builds a new instance, so match it with Equals rather than by reference.
            return new ConfigurationGroupItem("-1", Localization.GetString("labelNotAssigned"));
        }

        public bool IsValidConfigurationGroup()
        {
            // Matches the placeholder by Id, whatever the language or a group's name.
            return !Equals(GetNotAssignedItem());
        }

        public override bool Equals(object obj)
        {
            var other = obj as ConfigurationGroupItem;
            if (other is null)
            {
                return false;
            }

            return Id == other.Id;
        }

        public override int GetHashCode()
        {
            // Hashes the same Id that Equals compares, so equal items share a hash in sets and
            // dictionaries.
            return Id.GetHashCode();
        }
    }
}
