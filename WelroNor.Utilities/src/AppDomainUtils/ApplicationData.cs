/*
 * Builds file and folder paths for the add-in under the user's roaming and local application-data
 * folders, creating missing folders along the way. It also offers XML save and load helpers and
 * Revit library-path helpers built on those paths. The product and sub-product folder names come
 * from ConfigAppDomain, which reads AppDomain data slots and falls back to the resource defaults.
 * Setting those slots before paths are built therefore changes where the methods that read them
 * point; overloads taking explicit folder names ignore the slots. GetFileName,
 * GetFileNameInFolder, GetFileNameInToolsFolder and GetFullPath apply a FileExistsAction to any
 * file already at the target: leave it, delete it, or pick the first free indexed name. The
 * serialization and copy helpers resolve their target this way before passing the full path to the
 * Serializer or the File API.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Permissions;
using Autodesk.Revit.UI;
using WelroNor.Utilities.Properties;

namespace WelroNor.Utilities.AppDomainUtils
{
    /// <summary>
    /// All members are static and hold no state of their own. The only shared state is the
    /// AppDomain data read through ConfigAppDomain and the file system itself.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// Chooses what the path helpers do when a file already exists at the resolved path. None,
        /// and any value not listed in a switch, returns that path unchanged and leaves the file in
        /// place.
        /// </summary>
        public enum FileExistsAction
        {
            None = 0,
            Delete = 1,
            /// <summary>
            /// Tries File.Delete first. Only if that throws does it fall back to the same
            /// indexed-name search that AddIndex uses.
            /// </summary>
            DeleteOrAddIndex = 2,
            /// <summary>
            /// Keeps the existing file and returns the first name, with a counter starting at 1
            /// before the extension, that does not exist yet. AddIndex takes the next implicit
            /// value, 3.
            /// </summary>
            AddIndex
        }

        /// <summary>
        /// Boolean shortcut: true maps to Delete and false to None. True removes an existing file;
        /// false returns its path untouched.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return GetFileName(FileName, (DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None));
        }

        /// <summary>
        /// Uses the same true/false mapping to Delete/None, but targets the product-level folder
        /// without the sub-product level.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName, (DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None));
        }

        /// <summary>
        /// Returns ApplicationData\product\subProduct and creates nothing. The sub-product name has
        /// three sources: the resource default, replaced by the regular slot when that is set,
        /// which is in turn replaced by the _HACK slot when that is set.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productFolderStd = Resources.ApplicationData_ProductD6;
            string subProductFolderStd = Resources.ApplicationData_SubProductD6;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductD6", productFolderStd);
            string subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductD6", subProductFolderStd);
            // Read after the regular key, so this slot wins when it is set. Otherwise the value
            // from the previous line passes through as its default.
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductD6_HACK", subProductFolder);
            
            string toolWithVersion = System.IO.Path.Combine(productFolder, subProductFolder);
            return System.IO.Path.Combine(folder, toolWithVersion);
        }

        /// <summary>
        /// For data that must be persit and/or transfer between different versions of tools4xxx 
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            string result = ApplicationData.GetApplicationDataAndToolFolder();
            result = System.IO.Path.Combine(result, folderName);
            // With createIfNotExist false, the returned folder may not exist.
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(result))
            {
                InputOutputUtilities.CreateDirectory(result);
            }
            return result;
        }

        /// <summary>
        /// Builds ApplicationData\product\toolName, skipping the sub-product level used by the
        /// parameterless overload. Unlike GetFolderInApplicationDataAndToolFolder, it creates the
        /// folder only when asked.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productFolderStd = Resources.ApplicationData_ProductD6;
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductD6", productFolderStd);
            string productAndToolFolder = System.IO.Path.Combine(productFolder, toolName);
            string result = System.IO.Path.Combine(folder, productAndToolFolder);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(result))
            {
                InputOutputUtilities.CreateDirectory(result);
            }

            return result;
        }

        /// <summary>
        /// Combines the two names directly under ApplicationData. The configured product folder is
        /// not consulted and nothing is created.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Returns only the product-level folder under ApplicationData, without creating it.
        /// </summary>
        public static string GetApplicationData()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productFolderStd = Resources.ApplicationData_ProductD6;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductD6", productFolderStd);

            return System.IO.Path.Combine(folder, productFolder);
        }

        /// <summary>
        /// Resolves FileName under ApplicationData\product\subProduct, creates the folders on the
        /// way, then applies fileExistsAction. FileName may contain subfolders: if PrepareFileName
        /// leaves it as logs\run.xml, the directory becomes product\sub\logs and the short name
        /// run.xml.
        /// </summary>
        public static string GetFileName(string FileName, ApplicationData.FileExistsAction fileExistsAction)
        {
            FileName = StringUtils.PrepareFileName(FileName);

            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productFolderStd = Resources.ApplicationData_ProductD6;
            string subProductFolderStd = Resources.ApplicationData_SubProductD6;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductD6", productFolderStd);
            string subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductD6", subProductFolderStd);
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductD6_HACK", subProductFolder);

            string toolWithVersion = System.IO.Path.Combine(productFolder, subProductFolder);
            // The name is appended and then split again. Any folder part of FileName moves into
            // the directory to be created, and only the last segment stays as short_name.
            string fileFolder = System.IO.Path.Combine(toolWithVersion, FileName);
            string short_name = System.IO.Path.GetFileName(fileFolder);
            toolWithVersion = System.IO.Path.GetDirectoryName(fileFolder);
            string fullPath = System.IO.Path.Combine(folder, toolWithVersion);

            // Missing folders are created one segment at a time from ApplicationData down,
            // splitting on backslashes only. Segments that already exist are left alone.
            if (!System.IO.Directory.Exists(fullPath))
            {
                string[] pathParts = toolWithVersion.Split(new char[] { '\\' });

                string currentPath = folder;

                foreach (string c in pathParts)
                {
                    currentPath = System.IO.Path.Combine(currentPath, c);
                    if (!System.IO.Directory.Exists(currentPath))
                    {
                        System.IO.Directory.CreateDirectory(currentPath);
                    }
                }
            }

            // With None or Delete, or when no file exists, this string is the value returned.
            string result = fullPath + "\\" + short_name;

            // Nothing below runs when the file is absent, so every action returns the plain name
            // in that case.
            if (System.IO.File.Exists(result))
            {
                switch (fileExistsAction)
                {
                    // Removes the existing file and returns the same path, so the caller writes to
                    // the original name.
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(result);
                            break;
                        }
                    case FileExistsAction.DeleteOrAddIndex:
                        {                            
                            // A successful delete keeps the original name. Only a failure, for
                            // example because the file is in use, leads to an indexed name.
                            try
                            {
                                System.IO.File.Delete(result);    
                            }
                            catch(Exception ex)
                            {
 
                                int idx = 1;
                                do
                                {
                                    // Example: data.xml exists, and data1.xml exists too. Idx 1
                                    // gives data1.xml, which is taken; idx 2 gives data2.xml,
                                    // which is free and is returned. The do-while always builds at
                                    // least one indexed name, and the extension is kept.
                                    string short_idx_file_name = System.IO.Path.GetFileNameWithoutExtension(FileName) + idx.ToString() + System.IO.Path.GetExtension(FileName);
                                    result = System.IO.Path.Combine(fullPath, short_idx_file_name);
                                    idx++;
                                }
                                while (System.IO.File.Exists(result));
                            }
                            break;
                        }

                    // Leaves the existing file untouched and always returns an indexed name, found
                    // by the same search as the fallback above.
                    case FileExistsAction.AddIndex:
                        {
                            int idx = 1;
                            do
                            {
                                string short_idx_file_name = System.IO.Path.GetFileNameWithoutExtension(FileName) + idx.ToString() + System.IO.Path.GetExtension(FileName);
                                result = System.IO.Path.Combine(fullPath, short_idx_file_name);
                                idx++;
                            }
                            while (System.IO.File.Exists(result));
                            break;
                        }

                    // None and any other value keep result as the existing file's path.
                    default:
                        {
                            break;
                        }
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the local (non-roaming) ApplicationData folder and the caller's Folder, not the
        /// configured product names. Only Delete is acted on; the other actions return the existing
        /// file's path as is.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string finalFolder = System.IO.Path.Combine(folder, Folder);

            // Folder may be nested: A\B creates A and then A\B under the local folder, each level
            // joined with a literal backslash.
            if (!System.IO.Directory.Exists(finalFolder))
            {
                string[] pathParts = Folder.Split(new char[] { '\\' });

                string currentPath = folder;

                for (int i = 0; i <= pathParts.Count() - 1; i++)
                {
                    currentPath = currentPath + "\\" + pathParts[i];
                    if (!Directory.Exists(currentPath))
                    {
                        Directory.CreateDirectory(currentPath);
                    }
                }
            }

            string result = System.IO.Path.Combine(finalFolder, FileName);
            if (System.IO.File.Exists(result))
            {
                if (fileExistsAction == FileExistsAction.Delete)
                {
                    InputOutputUtilities.DeleteFile(result);
                }
            }

            return result;
        }

        /// <summary>
        /// Folder is taken as a full path and created in one call if missing. The existing-file
        /// handling matches GetFileName.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string finalFolder = Folder;

            if (!System.IO.Directory.Exists(finalFolder))
            {
                System.IO.Directory.CreateDirectory(finalFolder);
            }

            // With None or Delete, the result is Folder, a backslash and FileName. The indexed
            // branches below join Folder and the new name with Path.Combine instead.
            string result = finalFolder + "\\" + FileName;

            if (System.IO.File.Exists(result))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(result);
                            break;
                        }
                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                System.IO.File.Delete(result);
                            }
                            catch (Exception ex)
                            {

                                int idx = 1;
                                do
                                {
                                    string short_idx_file_name = System.IO.Path.GetFileNameWithoutExtension(FileName) + idx.ToString() + System.IO.Path.GetExtension(FileName);
                                    result = System.IO.Path.Combine(Folder, short_idx_file_name);
                                    idx++;
                                }
                                while (System.IO.File.Exists(result));
                            }
                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            int idx = 1;
                            do
                            {
                                string short_idx_file_name = System.IO.Path.GetFileNameWithoutExtension(FileName) + idx.ToString() + System.IO.Path.GetExtension(FileName);
                                result = System.IO.Path.Combine(Folder, short_idx_file_name);
                                idx++;
                            }
                            while (System.IO.File.Exists(result));
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }

            return result;
        }

        

        /// <summary>
        /// Returns the configured product folder name itself, not a path.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string productFolderStd = Resources.ApplicationData_ProductD6;

            return ConfigAppDomain.GetValue("ApplicationData_ProductD6", productFolderStd);
        }

        /// <summary>
        /// Creates FolderName one backslash-separated segment at a time under Folder. Returns the
        /// combined path whether or not it already existed.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string fullPath = System.IO.Path.Combine(Folder, FolderName);

            if (!System.IO.Directory.Exists(fullPath))
            {
                string[] pathParts = FolderName.Split(new char[] { '\\' });

                string currentPath = Folder;

                for (int i = 0; i <= pathParts.Count() - 1; i++)
                {
                    currentPath = currentPath + "\\" + pathParts[i];
                    if (!Directory.Exists(currentPath))
                    {
                        Directory.CreateDirectory(currentPath);
                    }
                }
            }

            return fullPath;
        }

        /// <summary>
        /// Places FileName directly in ApplicationData\product, with no sub-product level. FileName
        /// is appended as given, and any subfolders it names are not created here.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productFolderStd = Resources.ApplicationData_ProductD6;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductD6", productFolderStd);
            string fullPath = System.IO.Path.Combine(folder, productFolder);

            if (!System.IO.Directory.Exists(fullPath))
            {
                // The product name may itself hold several backslash-separated levels; each is
                // created in turn.
                string[] pathParts = productFolder.Split(new char[] { '\\' });

                string currentPath = folder;

                for (int i = 0; i <= pathParts.Count() - 1; i++)
                {
                    currentPath = currentPath + "\\" + pathParts[i];
                    if (!Directory.Exists(currentPath))
                    {
                        Directory.CreateDirectory(currentPath);
                    }
                }
            }

            string result = fullPath + "\\" + FileName;

            if (System.IO.File.Exists(result))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(result);
                            break;
                        }

                    // Same delete-then-index fallback as GetFileName, but the indexed name is
                    // placed in the product folder.
                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                System.IO.File.Delete(result);                                
                            }
                            catch(Exception ex)
                            {
                                int idx = 1;
                                do
                                {
                                    string short_idx_file_name = System.IO.Path.GetFileNameWithoutExtension(FileName) + idx.ToString() + System.IO.Path.GetExtension(FileName);
                                    result = System.IO.Path.Combine(fullPath, short_idx_file_name);
                                    idx++;
                                }
                                while (System.IO.File.Exists(result));
                            }
                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            int idx = 1;
                            do
                            {
                                string short_idx_file_name = System.IO.Path.GetFileNameWithoutExtension(FileName) + idx.ToString() + System.IO.Path.GetExtension(FileName);
                                result = System.IO.Path.Combine(fullPath, short_idx_file_name);
                                idx++;
                            }
                            while (System.IO.File.Exists(result));
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }

            return result;
        }

        /// <summary>
        /// Serierer et objekt til XML
        /// </summary>
        /// <param name="oSerializationObject">Objektet som skal serieres</param>
        /// <param name="sFileName">Filnavnet. Filstien vil være i AppData</param>
        /// <remarks>Hvis filen eksisterer allerede, slettes og genskapes den nye serierte filen</remarks>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // Passing true selects Delete, so an existing file is removed before the serializer
            // writes to the same name. The folder chain is created as a side effect.
            string sFileNameAppData = GetFileName(sFileName, true);

            WelroNor.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, sFileNameAppData);
        }

        /// <summary>
        /// Uses the given product and sub-product names instead of the configured ones and creates
        /// that folder chain. Any existing file is replaced through GetFullPath with Delete.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string fld = System.IO.Path.Combine(productFolder, subProductFolder);
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sFileNameAppData = System.IO.Path.Combine(folder, fld);

            if (!System.IO.Directory.Exists(sFileNameAppData))
            {
                string[] pathParts = fld.Split(new char[] { '\\' });

                string currentPath = folder;

                for (int i = 0; i <= pathParts.Count() - 1; i++)
                {
                    currentPath = currentPath + "\\" + pathParts[i];
                    if (!Directory.Exists(currentPath))
                    {
                        Directory.CreateDirectory(currentPath);
                    }
                }
            }

            sFileNameAppData = GetFullPath(sFileNameAppData, sFileName, ApplicationData.FileExistsAction.Delete);

            WelroNor.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, sFileNameAppData);
        }

        /// <summary>
        /// Slette en fil
        /// </summary>
        /// <param name="sFileName">Filnavn som skal slettes. Filstien vil være i AppData</param>
        public static void DeleteFile(string sFileName)
        {
            // The path is resolved with Delete, which already removes an existing file and creates
            // any missing folders. The outer call then deletes at that same path.
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        /// <summary>
        /// DeSerierer et objekt fra XML
        /// </summary>
        /// <param name="oSerializationClass">Objektets Class (.GetType())</param>
        /// <param name="sFileName">Filnavnet. Filstien vil være i AppData</param>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // Resolving with false (None) leaves an existing file alone but still creates missing
            // folders. A missing file returns null instead of throwing.
            string sSerializationFileName = GetFileName(sFileName, false);

            if (File.Exists(sSerializationFileName))
            {
                return WelroNor.Utilities.SerializationUtils.Serializer.DeserializeXml(oSerializationClass, sSerializationFileName, false, false);
            }
            else return null;
        }

        /// <summary>
        /// DeSerierer et objekt fra XML
        /// </summary>
        /// <param name="oSerializationClass">Objektets Class (.GetType())</param>
        /// <param name="sFileName">Filnavnet. Filstien vil være i AppData</param>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            // Unlike the two-argument overload, this one builds the folder from its arguments and
            // creates no folders. It never alters the file, because the action is None.
            string fld = System.IO.Path.Combine(productFolder, subProductFolder);

            string sSerializationFileName = GetFullPath(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), fld), sFileName, FileExistsAction.None);

            if (File.Exists(sSerializationFileName))
            {
                return WelroNor.Utilities.SerializationUtils.Serializer.DeserializeXml(oSerializationClass, sSerializationFileName, false, false);
            }
            else return null;
        }

        /// <summary>
        /// Returns the path that the four-argument DeserializeXml reads from, without checking
        /// whether the file exists.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string fld = System.IO.Path.Combine(productFolder, subProductFolder);

            return GetFullPath(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), fld), sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// Joins folder and FileName with a backslash and applies the action to an existing file.
        /// Unlike GetFileName, it neither prepares the name nor creates folders.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string result = folder + "\\" + FileName;

            if (System.IO.File.Exists(result))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(result);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                System.IO.File.Delete(result);
                            }
                            catch (Exception ex)
                            {
                                int idx = 1;
                                do
                                {
                                    string short_idx_file_name = System.IO.Path.GetFileNameWithoutExtension(FileName) + idx.ToString() + System.IO.Path.GetExtension(FileName);
                                    result = System.IO.Path.Combine(folder, short_idx_file_name);
                                    idx++;
                                }
                                while (System.IO.File.Exists(result));
                            }
                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            int idx = 1;
                            do
                            {
                                string short_idx_file_name = System.IO.Path.GetFileNameWithoutExtension(FileName) + idx.ToString() + System.IO.Path.GetExtension(FileName);
                                result = System.IO.Path.Combine(folder, short_idx_file_name);
                                idx++;
                            }
                            while (System.IO.File.Exists(result));
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }

            return result;
        }

        /// <summary>
        /// Test Write/read/delete folders klarer man det? 
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string dataFolderPath = System.IO.Path.Combine(Resources.ApplicationData_ProductD6, Resources.ApplicationData_SubProductD6);
                        
            dataFolderPath = System.IO.Path.Combine(folder, dataFolderPath);
            string test_Permissions_FilePath = dataFolderPath + "\\test_Permissions.txt";

            if (System.IO.Directory.Exists(dataFolderPath))
            {
                try
                {
                    //check write per
                    using (FileStream fs = new FileStream(test_Permissions_FilePath, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fs))
                        {
                            writer.WriteLine("some text");
                        }
                    }

                    //check read/delete
                    File.Delete(test_Permissions_FilePath);

                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }                
            }
            else
            {
                // When the product folder is missing, the probe runs in the ApplicationData root
                // instead. A true result then says nothing about the product folder.
                test_Permissions_FilePath = folder + "\\test_Permissions.txt";
                try
                {
                    //check write per
                    using (FileStream fs = new FileStream(test_Permissions_FilePath, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fs))
                        {
                            writer.WriteLine("sometext");
                        }
                    }

                    //check read/delete
                    File.Delete(test_Permissions_FilePath);

                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Test Write/read/delete folders klarer man det? 
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string test_Permissions_FilePath = folder + "\\test_Permissions.txt";

            if (System.IO.Directory.Exists(folder))
            {
                try
                {
                    //check write per
                    using (FileStream fs = new FileStream(test_Permissions_FilePath, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fs))
                        {
                            writer.WriteLine("some text");
                        }
                    }

                    //check read/delete
                    File.Delete(test_Permissions_FilePath);

                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
           
            return true;
        }

        /// <summary>
        /// DeSerierer et objekt fra XML
        /// </summary>
        /// <param name="oSerializationClass">Objektets Class (.GetType())</param>
        /// <param name="sFileName">Filnavnet. Filstien vil være i AppData</param>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                // With catchExceptions, any exception, whether from resolving the path or from
                // deserializing, gives null, the same result as a missing file.
                string sSerializationFileName = GetFileName(sFileName, false);

                if (File.Exists(sSerializationFileName))
                {
                    return WelroNor.Utilities.SerializationUtils.Serializer.DeserializeXml(oSerializationClass, sSerializationFileName, false, false);
                }
                else return null;
            }
            catch (Exception ex)
            {
                // throw; rethrows with the original stack trace, so callers passing false see the
                // path or serializer exception itself.
                if (!catchExceptions) throw;
                return null;
            }
        }

        

        /// <summary>
        /// DeSerierer et objekt fra XML
        /// </summary>
        /// <param name="oSerializationClass">Objektets Class (.GetType())</param>
        /// <param name="fullPath">Full filsti til filen</param>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
            {
                return WelroNor.Utilities.SerializationUtils.Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            else return null;
        }

        /// <summary>
        /// Filsti for en fil
        /// </summary>
        /// <param name="sFileName">Filnavnet. Filstien vil være i AppData</param>
        /// <returns>Full filsti i AppData</returns>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Both names are resolved relative to the ApplicationData tool folder, so they can be
        /// plain file names. Resolving them creates any missing folders.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                // An existing target is kept until the copy overwrites it.
                string oldName = GetFileName(pathOld, false);
                string newName = GetFileName(pathNew, false);
                // Copy first, then delete. If the copy fails, the old file and the target stay. If
                // the delete fails, both files remain. All errors are swallowed.
                File.Copy(oldName, newName, true);
                File.Delete(oldName);
            }
            catch(Exception ex)
            { }

        }

        /// <summary>
        /// Writes straight to fullPath. No folder is created here and no FileExistsAction applies.
        /// </summary>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            WelroNor.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Builds the same folder that GetFilePath(sFileName, productFolder, subProductFolder)
        /// uses, without a file name and without creating it.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string fld = System.IO.Path.Combine(productFolder, subProductFolder);
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), fld);
        }

        /// <summary>
        /// File.Delete does not throw for a missing file. Other failures, such as a missing
        /// directory or denied access, are swallowed.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                File.Delete(fullPath);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Copies the source into the ApplicationData tool folder under destinationFileName. The
        /// target is resolved with Delete, so an existing copy is removed first. File.Copy runs
        /// without overwrite, and any failure returns string.Empty instead of the path.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            string destinationFullFileName = GetFileName(destinationFileName, true);
            try
            {
                System.IO.File.Copy(sourceFullFileName, destinationFullFileName);
                return destinationFullFileName;
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Registers libraryPath in Revit under the key "T4B " plus displayName. It first drops any
        /// entry under the plain name or the T4B- or T4R-prefixed names, then re-reads the
        /// dictionary, so a stale entry is replaced rather than duplicated.
        /// </summary>
        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);

            IDictionary<string, string> libraryPaths = application.ControlledApplication.GetLibraryPaths();

            displayName = "T4B " + displayName;

            // If the prefixed key is still present, a differing path is swapped and saved; an
            // equal path is left as is.
            foreach (KeyValuePair<string, string> kp in libraryPaths)
            {
                if (kp.Key.Equals(displayName))
                {
                    if (!kp.Value.Equals(libraryPath))
                    {
                        libraryPaths.Remove(kp);
                        libraryPaths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libraryPaths);
                    }
                    // Returning straight after the change stops the foreach before it moves on
                    // over the modified dictionary.
                    return;
                }
            }

            // Example: displayName "Pipes" with no matching entry adds "T4B Pipes" and writes the
            // whole dictionary back to Revit.
            libraryPaths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(libraryPaths);
        }

        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
        {

        }

        /// <summary>
        /// Removes up to three entries for the same name: displayName, "T4B " plus displayName, and
        /// "T4R " plus displayName. Revit is updated only when at least one was found, and any
        /// exception is swallowed.
        /// </summary>
        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            try
            {
                IDictionary<string, string> libraryPaths = application.ControlledApplication.GetLibraryPaths();

                string key = "T4B " + displayName;

                bool removed = false;

                if (libraryPaths.ContainsKey(displayName))
                {
                    libraryPaths.Remove(displayName);
                    removed = true;
                }

                if (libraryPaths.ContainsKey(key))
                {
                    libraryPaths.Remove(key);
                    removed = true;
                }
                key = "T4R " + displayName;
                if (libraryPaths.ContainsKey(key))
                {
                    libraryPaths.Remove(key);
                    removed = true;
                }

                if (removed) application.ControlledApplication.SetLibraryPaths(libraryPaths);
            }
            catch
            {
            }
        }
    }
}
