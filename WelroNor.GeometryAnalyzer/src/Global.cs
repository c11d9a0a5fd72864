global using Autodesk.Revit.DB;
global using WelroNor.GeometryAnalyzer.GeometryParsers;
