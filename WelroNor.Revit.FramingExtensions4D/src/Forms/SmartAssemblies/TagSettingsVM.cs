/*
 * Holds the tag settings as a list of pairs, each joining a category choice with a tag template
 * choice. The Document constructor fills two pairs. Each pair gets its own freshly built category
 * list and tag template list from that document. The category list is a None entry plus three
 * fixed structural categories, sorted by display name.
 */
using WelroNor.Revit.FramingExtensions4D.Classes.WorkShop;
using WelroNor.Revit.FramingExtensions4D.Classes.WorkShop.VM;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public class TagSettingsVM : SettingsVMBase
    {
        /// <summary>
        /// Starts as an empty list, so the parameterless constructor leaves TagCategoryItems
        /// non-null.
        /// </summary>
        private List<TagSettingsPair> _tagCategoryItems = new List<TagSettingsPair>();

        public List<TagSettingsPair> TagCategoryItems
        {
            get
            {
                return _tagCategoryItems;
            }

            set
            {
                _tagCategoryItems = value;
            }
        }

        public TagSettingsVM() : base()
        {
        }

        public TagSettingsVM(Document doc) : base()
        {
            TestInit(doc);
        }

        /// <summary>
        /// Replaces any existing list with exactly two pairs whose options start out the same. Each
        /// lookup is called again per pair, so the pairs do not share list instances returned from
        /// these calls.
        /// </summary>
        private void TestInit(Document doc)
        {
            TagCategoryItems = new List<TagSettingsPair>();

            TagSettingsPair settingsPair1 = new TagSettingsPair();
            TagSettingsPair settingsPair2 = new TagSettingsPair();

            settingsPair1.Cat = new CategoryConfigItem();
            settingsPair1.Cat.SetAllTemplates(GetAllTagCategoriesInDocument(doc), doc);

            settingsPair1.ConfigItem = new TagTemplateConfigItem();
            settingsPair1.ConfigItem.SetAllTemplates(TagTemplateConfigItem.GetAllTagTemplatesInDocument(doc), doc);


            settingsPair2.Cat = new CategoryConfigItem();
            settingsPair2.Cat.SetAllTemplates(GetAllTagCategoriesInDocument(doc), doc);

            settingsPair2.ConfigItem = new TagTemplateConfigItem();
            settingsPair2.ConfigItem.SetAllTemplates(TagTemplateConfigItem.GetAllTagTemplatesInDocument(doc), doc);

            TagCategoryItems.Add(settingsPair1);
            TagCategoryItems.Add(settingsPair2);
        }

        public static List<ElementIdAndName> GetAllTagCategoriesInDocument(Document doc)
        {
            List<BuiltInCategory> categories = new List<BuiltInCategory>();

            categories.Add(BuiltInCategory.OST_Rebar); //-2009000
            categories.Add(BuiltInCategory.OST_StructConnections); //-2009030
            categories.Add(BuiltInCategory.OST_StructuralFraming); //-2001320

            List<ElementIdAndName> list = new List<ElementIdAndName>();

            try
            {
                // None item
                list.Add(new ElementIdAndName(ElementId.InvalidElementId, Ac.Mui.Localization.GetString("globalListItemNone", "-- None --")));

                foreach (BuiltInCategory cat in categories)
                {
                    // If a category lookup throws, the catch returns the None entry plus the
                    // categories added so far, unsorted, because the OrderBy line is skipped.
                    list.Add(
                        new ElementIdAndName(new ElementId(cat), doc.Settings.Categories[cat].Name)
                    );
                }

                // Sorting is by Name only, so entries with equal names keep their insertion order.
                list = list.OrderBy(x => x.Name).ToList();
            }
            catch
            {
            }

            return list;
        }
    }

    /// <summary>
    /// Couples one category choice with one tag template choice; both stay null until assigned.
    /// </summary>
    public class TagSettingsPair
    {
        private CategoryConfigItem _cat;

        private TagTemplateConfigItem _configItem;

        public CategoryConfigItem Cat
        {
            get
            {
                return _cat;
            }

            set
            {
                _cat = value;
            }
        }

        public TagTemplateConfigItem ConfigItem
        {
            get
            {
                return _configItem;
            }

            set
            {
                _configItem = value;
            }
        }

        public TagSettingsPair()
        {
        }
    }
}
