/*
 * Adds shared parameters from text files to the document and binds each file's parameters to a
 * fixed set of categories at startup. CreateSharedParameters resolves the categories and hands
 * each file name and the library path to
 * SharedParametersUtilities.CreateSharedParametersDoNotMakeCurrent. Partway through that sequence
 * it calls CreateSharedParametersFromOstFiles for the T4R files. Those go through a private helper
 * that looks for each file in the main tool's "Shared Parameters" folder and in the library path,
 * and processes every copy it finds. Each public method wraps its whole sequence in one try block,
 * so the first exception silently skips every file after it.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelroNor.ElementUtils;
using WelroNor.Revit.FramingExtensions4D.Classes.Settings;
using WelroNor.Revit.FramingExtensions4D.Classes.Utils;

namespace  WelroNor.Revit.FramingExtensions4D.Classes.StartUp
{
    public static class FramingSharedParameterStartupCreator
    {
        public static void CreateSharedParameters(Document doc, string libraryPath)
        {
            try
            {
                // The opening categories come from GlobalOpeningSettings.FramingOpeningCategories,
                // and the same list is passed for both opening files.
                List<Category> categories = GlobalOpeningSettings.FramingOpeningCategories
                    .Select(bic => CategoryUtils.GetCategory(doc, bic)).ToList();
    
                SharedParametersUtilities.CreateSharedParametersDoNotMakeCurrent(doc, libraryPath,
                    "OpeningsSharedParameters.txt", categories);
                // Files with Type in their name pass a trailing true, and some calls pass a
                // parameter group such as GroupTypeId.Construction; the other calls leave those
                // optional arguments at the callee's defaults.
                SharedParametersUtilities.CreateSharedParametersDoNotMakeCurrent(doc, libraryPath,
                    "OpeningsTypeSharedParameters.txt", categories, null, true);
                SharedParametersUtilities.CreateSharedParametersDoNotMakeCurrent(doc, libraryPath,
                    "PartSharedParameters.txt",
                    new List<Category> { CategoryUtils.GetCategory(doc, BuiltInCategory.OST_Parts) },
                    GroupTypeId.Construction);
                // The WallFrame and Assemblies files both bind to the assemblies category.
                SharedParametersUtilities.CreateSharedParametersDoNotMakeCurrent(doc, libraryPath,
                    "WallFrameSharedParameters.txt",
                    new List<Category> { CategoryUtils.GetCategory(doc, BuiltInCategory.OST_Assemblies) });
                SharedParametersUtilities.CreateSharedParametersDoNotMakeCurrent(doc, libraryPath,
                    "AssembliesSharedParameters.txt",
                    new List<Category> { CategoryUtils.GetCategory(doc, BuiltInCategory.OST_Assemblies) });
                SharedParametersUtilities.CreateSharedParametersDoNotMakeCurrent(doc, libraryPath,
                    "StructuralConnectionsSharedParameters.txt",
                    new List<Category>
                        { CategoryUtils.GetCategory(doc, BuiltInCategory.OST_StructConnections) });

                SharedParametersUtilities.CreateSharedParametersDoNotMakeCurrent(doc, libraryPath,
                    "StructuralFramingSharedParameters.txt",
                    new List<Category> { CategoryUtils.GetCategory(doc, BuiltInCategory.OST_StructuralFraming) });
                // Runs between the structural framing file and the structural connection type
                // file, so the T4R files are added at that point in the sequence.
                CreateSharedParametersFromOstFiles(doc, libraryPath);

                SharedParametersUtilities.CreateSharedParametersDoNotMakeCurrent(doc, libraryPath,
                    "StructuralConnectionsTypeSharedParameters.txt",
                    new List<Category>
                        { CategoryUtils.GetCategory(doc, BuiltInCategory.OST_StructConnections) },
                    GroupTypeId.Construction, true);
                // The wall files bind to whatever category GLOBAL_STATE.GetBuiltinCategoryOfTool
                // returns for the current tool, not to a fixed category.
                SharedParametersUtilities.CreateSharedParametersDoNotMakeCurrent(doc, libraryPath,
                    "WallSharedTypeParameters.txt",
                    new List<Category> { CategoryUtils.GetCategory(doc,GLOBAL_STATE.GetBuiltinCategoryOfTool()) }, null, true);
                SharedParametersUtilities.CreateSharedParametersDoNotMakeCurrent(doc, libraryPath,
                    "WallSharedParameters.txt",
                    new List<Category> { CategoryUtils.GetCategory(doc, GLOBAL_STATE.GetBuiltinCategoryOfTool()) });

                SharedParametersUtilities.CreateSharedParametersDoNotMakeCurrent(doc, libraryPath,
                    "WallMaterialSharedParameters.txt",
                    new List<Category> { CategoryUtils.GetCategory(doc, BuiltInCategory.OST_Materials) });
            }
            catch
            {
            }
        }

        public static void CreateSharedParametersFromOstFiles(Document doc, string libraryPath)
        {
            try
            {
                CreateSharedParametersFormTemplateFileDoNotMakeCurrent(libraryPath, doc,
                    "T4R-OST_StructuralFraming-SharedParameters.txt",
                    new List<Category> { CategoryUtils.GetCategory(doc, BuiltInCategory.OST_StructuralFraming) });
                CreateSharedParametersFormTemplateFileDoNotMakeCurrent(libraryPath, doc,
                    "T4R-OST_StructuralConnections-SharedParameters.txt",
                    new List<Category> { CategoryUtils.GetCategory(doc, BuiltInCategory.OST_StructConnections) });
                CreateSharedParametersFormTemplateFileDoNotMakeCurrent(libraryPath, doc,
                    "T4R-OST_Walls-SharedParameters.txt",
                    new List<Category> { CategoryUtils.GetCategory(doc, BuiltInCategory.OST_Walls) });
                CreateSharedParametersFormTemplateFileDoNotMakeCurrent(libraryPath, doc,
                    "T4R-OST_Parts-SharedParameters.txt",
                    new List<Category> { CategoryUtils.GetCategory(doc, BuiltInCategory.OST_Parts) });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies one T4R file to the given categories, using GroupTypeId.IdentityData when no
        /// group is passed.
        /// </summary>
        private static void CreateSharedParametersFormTemplateFileDoNotMakeCurrent(string libraryPath, Document doc,
            string fileName, List<Category> forCategories, ForgeTypeId parameterGroup = null,
            bool createAllAsTypeParameters = false)
        {
            if (parameterGroup == null)
            {
                parameterGroup = GroupTypeId.IdentityData;
            }

            // Drops categories that CategoryUtils.GetCategory could not resolve. This mutates the
            // caller's list, and every caller here builds a fresh one.
            forCategories.RemoveAll(cat => cat == null);

            // The main tool folder copy is processed first and the library copy second. If both
            // exist the file is applied twice; if neither exists nothing happens.
            var firstLocation = Path.Combine(
                ConfigurationRepositoryPathUtils.GetFramingToolsMainToolFolder(),
                "Shared Parameters", fileName);
            if (File.Exists(firstLocation))
            {
                SharedParametersUtilities.CreateSharedParametersFromTemplateFile(doc,
                    forCategories, firstLocation, parameterGroup, createAllAsTypeParameters);
            }
            
            var secondLocation = Path.Combine(libraryPath, fileName);
            if (File.Exists(secondLocation))
            {
                SharedParametersUtilities.CreateSharedParametersFromTemplateFile(doc,
                    forCategories, secondLocation, parameterGroup, createAllAsTypeParameters);
            }
        }
    }
}
