/*
 * Binds every definition in a shared-parameter file into a Revit document for a set of categories.
 * CreateSharedParametersDoNotMakeCurrent joins folder and file name and passes the rest to
 * CreateSharedParametersFromTemplateFile. That method makes the file the application's current
 * one, reads its groups, and calls BindParameter once for each definition. The previous
 * shared-parameter file name is put back in a finally block, so the user's setting is restored
 * even when a binding throws.
 */
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Utils
{
    public static class SharedParametersUtilities
    {
        /// <summary>
        /// Example: folder A and file b.txt give the path A\b.txt, so the user's current
        /// shared-parameter file is left as it was.
        /// </summary>
        public static void CreateSharedParametersDoNotMakeCurrent(Document doc, string folder, string fileName,
            List<Category> forCategories, ForgeTypeId parameterGroup = null, bool createAllAsTypeParameters = false)
        {
            CreateSharedParametersFromTemplateFile(doc, forCategories, Path.Combine(folder, fileName), parameterGroup,
                createAllAsTypeParameters);
        }

        /// <summary>
        /// Binds every parameter of the shared-parameter file to the categories (null ones are left out), as
        /// type or instance parameters, under the group. The application's current shared-parameter file is
        /// restored afterwards. A missing file is skipped.
        /// </summary>
        public static void CreateSharedParametersFromTemplateFile(Document doc, List<Category> forCategories,
            string fullPath, ForgeTypeId parameterGroup, bool createAllAsTypeParameters)
        {
            if (!File.Exists(fullPath))
            {
                return;
            }

            Application app = doc.Application;
            string currentFile = app.SharedParametersFilename;
            try
            {
                // OpenSharedParameterFile reads whichever file is current, so the name has to be
                // switched before that call.
                app.SharedParametersFilename = fullPath;
                foreach (DefinitionGroup group in app.OpenSharedParameterFile().Groups)
                {
                    foreach (Definition definition in group.Definitions)
                    {
                        BindParameter(doc, definition, forCategories, parameterGroup, createAllAsTypeParameters);
                    }
                }
            }
            finally
            {
                app.SharedParametersFilename = currentFile;
            }
        }

        private static void BindParameter(Document doc, Definition definition, List<Category> forCategories,
            ForgeTypeId parameterGroup, bool asType)
        {
            // The set is rebuilt for each definition, so every definition gets the same
            // categories.
            var categories = new CategorySet();
            foreach (Category category in forCategories)
            {
                if (category != null)
                {
                    categories.Insert(category);
                }
            }

            // If the list is empty or holds only nulls, nothing is bound and the whole call does
            // nothing.
            if (categories.IsEmpty)
            {
                return;
            }

            ElementBinding binding = asType ? new TypeBinding(categories) : new InstanceBinding(categories);
            // ReInsert adds the binding or replaces an existing one. Running this again with other
            // categories replaces the earlier categories instead of adding to them.
            doc.ParameterBindings.ReInsert(definition, binding, parameterGroup);
        }
    }
}
