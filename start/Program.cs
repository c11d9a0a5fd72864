// The start program: does the host's part and no more. It opens a stand-in (metric) document, creates and activates
// the tool through IFramingTool, runs a command's start-up, prints what was set up and ends the command.
using System;
using System.IO;
using System.Linq;
using Ac.Revit.FramingIntegration;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using WelroNor.ElementUtils;
using WelroNor.Revit.FramingExtensions4D.Classes.StartUp;
using WelroNor.Utilities.AppDomainUtils;

// The host's platform always has a user application-data folder; on a fresh Linux account it may not exist yet.
Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create);
var doc = new Document { DisplayUnitSystem = DisplayUnit.METRIC };
var uiDoc = new UIDocument(doc);

// The component library ships with part 008 and is copied beside this program.
var definition = new FramingToolDefinition
{
    DisplayName = "Wall Framing", ParentFolderName = "WelroNor", ToolFolderName = "Wall Framing", HelpUrl = "",
    LibraryLocation = Path.Combine(AppContext.BaseDirectory, "Library"), VersionMajor = 24
};
IFramingTool tool = new FramingTool { Definition = definition };
if (!tool.Activate())
{
    Console.WriteLine("The tool did not activate.");
    return 1;
}

string libraryPath = FramingStartupUtils.InitalizeAppDomain(doc, tool.Definition, definition);
FramingStartupUtils.SetOptimizationFlags();
TransactionGroup transactionGroup = null;
Transaction transaction = null;
FramingStartupUtils.InitAndStartTransaction(uiDoc, ref transactionGroup, ref transaction, "Shared parameters", "StartUp", definition.DisplayName);
FramingSharedParameterStartupCreator.CreateSharedParameters(doc, libraryPath);
transaction.Commit();
transactionGroup.Assimilate();

Console.WriteLine("Library: " + libraryPath);
Console.WriteLine("User-settings folders:");
foreach (string key in new[] { "SpecialFolderForUserSpecificFiles", "SpecialFolderForUserSpecificFiles.Window", "MainTool.SpecialFolderForUserSpecificFiles" })
{
    string folder = ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsD6." + key, "");
    Console.WriteLine("  " + folder + (Directory.Exists(folder) ? "" : " (missing)"));
}

var bound = SharedParameterUtils.CollectExistingSharedParameterBindigs(doc).SelectMany(b => b.BindingType.Categories
    .Select(c => (Category: c.Name, Parameter: b.Definition.Name + (b.BindingType is TypeBinding ? " (type)" : " (instance)"))));
Console.WriteLine("Shared parameters bound per category:");
foreach (var category in bound.GroupBy(b => b.Category).OrderBy(g => g.Key))
    Console.WriteLine("  " + category.Key + ": " + string.Join(", ", category.Select(b => b.Parameter)));

FramingStartupUtils.CommandEndedActions();
return 0;
