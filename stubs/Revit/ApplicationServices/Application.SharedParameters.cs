// Stand-in for the host's API (Autodesk.Revit.ApplicationServices.Application): the current shared-parameter file,
// read from the host's shared-parameter text format (tab-separated "*META"/"*GROUP"/"*PARAM" header lines naming the
// columns of the "META"/"GROUP"/"PARAM" lines that follow; "#" starts a comment).
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        public string SharedParametersFilename { get; set; } = "";

        /// <summary>Reads the current shared-parameter file; null when none is set or it does not exist.</summary>
        public DefinitionFile OpenSharedParameterFile()
        {
            if (string.IsNullOrEmpty(SharedParametersFilename) || !File.Exists(SharedParametersFilename))
                return null;
            var headers = new Dictionary<string, string[]>();
            var file = new DefinitionFile();
            var groupsById = new Dictionary<string, DefinitionGroup>();
            foreach (string line in File.ReadAllLines(SharedParametersFilename))
            {
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] fields = line.Split('\t');
                if (fields[0].StartsWith("*")) { headers[fields[0].Substring(1)] = fields; continue; }
                if (!headers.TryGetValue(fields[0], out var header)) continue;
                string Field(string column)
                {
                    int i = Array.IndexOf(header, column);
                    return i > 0 && i < fields.Length ? fields[i] : "";
                }
                if (fields[0] == "GROUP")
                    file.Groups.Add(groupsById[Field("ID")] = new DefinitionGroup());
                else if (fields[0] == "PARAM" && groupsById.TryGetValue(Field("GROUP"), out var group))
                    group.Definitions.Add(new ExternalDefinition(Field("NAME")));
            }
            return file;
        }
    }
}
