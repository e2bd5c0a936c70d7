/*
 * Builds and prepares file and folder paths under the user's roaming application-data folder, and
 * in one method the local one, and reads and writes XML files there through Serializer. The
 * product and sub-product folder names start as resource strings and are replaced by AppDomain
 * values read through ConfigAppDomain.GetValue, so what ConfigAppDomain.InitAppDomain or SetValue
 * stored decides which folders are used. Most path getters create missing folders, then apply a
 * FileExistsAction to a file already at the target: leave it, delete it, or pick a free numbered
 * name. The serialize, deserialize, delete, rename and copy helpers resolve their paths through
 * GetFileName or GetFullPath, and the last methods add or remove entries in Revit's library-path
 * list.
 */
using Ac.Products;
using Autodesk.Revit.UI;
using TalreRio.Utilities.SerializationUtils;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Permissions;

namespace TalreRio.Utilities.AppDomainUtils
{
    public class ApplicationData
    {
        /// <summary>
        /// Chooses what a path getter does when the target file already exists. None returns the
        /// path unchanged, Delete removes the file, AddIndex returns the first free name with a
        /// counter before the extension, and DeleteOrAddIndex tries to delete and falls back to
        /// AddIndex's numbering only if the delete throws. GetFileNameInUserLocal honours only
        /// Delete.
        /// </summary>
        public enum FileExistsAction
        {
            None = 0, Delete = 1, DeleteOrAddIndex = 2, AddIndex = 3
        }


        /// <summary>
        /// Maps the bool onto Delete or None and defers to the FileExistsAction overload, so true
        /// removes an existing file and false just returns its path.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Same bool-to-action mapping as GetFileName, but the file sits directly in the product
        /// folder with no sub-product level.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Resolves %APPDATA%\&lt;product&gt;\&lt;sub-product&gt; without creating anything. Each
        /// name starts as a resource string and is replaced by the AppDomain value when one is set;
        /// for example product "P" and sub-product "S" give %APPDATA%\P\S.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ApplicationData_ProductG40 = Utilities.Properties.Resources.ApplicationData_ProductG40;
            string ApplicationData_SubProductG40 = Utilities.Properties.Resources.ApplicationData_SubProductG40;
            //------------------------------------------------------------------
            ApplicationData_ProductG40 = ConfigAppDomain.GetValue("ApplicationData_ProductG40", ApplicationData_ProductG40);
            ApplicationData_SubProductG40 = ConfigAppDomain.GetValue("ApplicationData_SubProductG40", ApplicationData_SubProductG40);
            // The _HACK key is read last, so when it is set it wins over both the resource string
            // and the regular sub-product key.
            ApplicationData_SubProductG40 = ConfigAppDomain.GetValue("ApplicationData_SubProductG40_HACK", ApplicationData_SubProductG40);
            //------------------------------------------------------------------
            string ApplicationDataApp = Path.Combine(ApplicationData_ProductG40, ApplicationData_SubProductG40);
            //------------------------------------------------------------------
            return Path.Combine(AppDataFolder, ApplicationDataApp);
        }

        /// <summary>
        /// Appends folderName to the product and sub-product folder and, by default, creates it
        /// when missing, so callers get a folder they can write into at once.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            string applicationDataAndToolFolder = GetApplicationDataAndToolFolder();
            applicationDataAndToolFolder = Path.Combine(applicationDataAndToolFolder, folderName);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(applicationDataAndToolFolder))
            {
                InputOutputUtilities.CreateDirectory(applicationDataAndToolFolder);
            }
            return applicationDataAndToolFolder;
        }


        /// <summary>
        /// Uses the product folder plus a caller-given tool name in place of the configured
        /// sub-product, and unlike the parameterless overload creates the folder only when asked.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ApplicationData_ProductG40 = Utilities.Properties.Resources.ApplicationData_ProductG40;
            ApplicationData_ProductG40 = ConfigAppDomain.GetValue("ApplicationData_ProductG40", ApplicationData_ProductG40);
            string ApplicationDataApp = Path.Combine(ApplicationData_ProductG40, toolName);
            //------------------------------------------------------------------
            string path = Path.Combine(AppDataFolder, ApplicationDataApp);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(path))
            {
                InputOutputUtilities.CreateDirectory(path);
            }
            //------------------------------------------------------------------
            return path;
        }

        /// <summary>
        /// Joins the two names straight under %APPDATA%, with no configured product name and no
        /// folder creation.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Returns only the product level, %APPDATA%\&lt;product&gt;, without creating it.
        /// </summary>
        public static string GetApplicationData()
        {
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ApplicationData_ProductG40 = Utilities.Properties.Resources.ApplicationData_ProductG40;
            //------------------------------------------------------------------
            ApplicationData_ProductG40 = ConfigAppDomain.GetValue("ApplicationData_ProductG40", ApplicationData_ProductG40);
            //------------------------------------------------------------------
            return Path.Combine(AppDataFolder, ApplicationData_ProductG40);
        }
        /// <summary>
        /// Main resolver behind the serialize, deserialize, delete, rename and copy helpers. It
        /// cleans FileName with StringUtils.PrepareFileName, builds
        /// %APPDATA%\&lt;product&gt;\&lt;sub-product&gt;\FileName, creates every missing folder on
        /// the way (FileName may carry sub-folders itself), then applies fileExistsAction to a file
        /// already there. Folders are created even when nothing is written, so a plain lookup or
        /// delete through this method still leaves the folder tree behind.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            FileName = StringUtils.PrepareFileName(FileName);
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ApplicationData_ProductG40 = Utilities.Properties.Resources.ApplicationData_ProductG40;
            string ApplicationData_SubProductG40 = Utilities.Properties.Resources.ApplicationData_SubProductG40;
            //-----------------------------------------------------------------------
            ApplicationData_ProductG40 = ConfigAppDomain.GetValue("ApplicationData_ProductG40", ApplicationData_ProductG40);
            ApplicationData_SubProductG40 = ConfigAppDomain.GetValue("ApplicationData_SubProductG40", ApplicationData_SubProductG40);
            // For the CLT, OAK and documentation variants the sub-product comes from the
            // StaticFolder key, defaulting to the resource string, and replaces the value read
            // just above.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                ApplicationData_SubProductG40 = ConfigAppDomain.GetValue("ApplicationData_SubProductG40StaticFolder", Utilities.Properties.Resources.ApplicationData_SubProductG40);
            }
            // Read after the static-folder switch, so a set _HACK value overrides every earlier
            // choice.
            ApplicationData_SubProductG40 = ConfigAppDomain.GetValue("ApplicationData_SubProductG40_HACK", ApplicationData_SubProductG40);
            //-----------------------------------------------------------------------
            string ApplicationDataApp = Path.Combine(ApplicationData_ProductG40, ApplicationData_SubProductG40);
            // FileName may carry sub-folders such as "Sub\a.xml"; only its last segment becomes
            // the file name, and the rest joins the directory created below.
            string TestFileName = Path.Combine(ApplicationDataApp, FileName);
            string AppDataTestFile = Path.GetFileName(TestFileName);

            string folderTmp = Path.GetDirectoryName(TestFileName);
            string loadFolderTmp = Path.Combine(AppDataFolder, folderTmp);
            if (!Directory.Exists(loadFolderTmp))
            {
                // Walks the relative path one segment at a time under %APPDATA%, creating each
                // missing level; the split is on backslash only.
                string[] folders = folderTmp.Split('\\');
                string folderTmpCombined = AppDataFolder;
                foreach (string folder in folders)
                {
                    folderTmpCombined = Path.Combine(folderTmpCombined, folder);
                    if (!Directory.Exists(folderTmpCombined))
                    {
                        Directory.CreateDirectory(folderTmpCombined);
                    }
                }
            }
            // The existence check and the Delete case use this path; the numbered cases may
            // replace it.
            string loadTestFile = loadFolderTmp + "\\" + AppDataTestFile;
            if (File.Exists(loadTestFile))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(loadTestFile);
                        break;
                    // Numbering starts only when the delete throws, for example on a file held
                    // open elsewhere; a successful delete keeps the original path.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(loadTestFile);
                        }
                        catch (Exception)
                        {
                            int indexNo = 1;
                            do
                            {
                                // The counter goes before the extension: for "data.xml" the loop
                                // tries data1.xml, data2.xml and so on until a name is free.
                                // GetFileNameWithoutExtension drops any sub-folder from FileName,
                                // so the new name stays in loadFolderTmp.
                                string FileNameNew = Path.GetFileNameWithoutExtension(FileName) + indexNo.ToString() + Path.GetExtension(FileName);
                                loadTestFile = Path.Combine(loadFolderTmp, FileNameNew);
                                indexNo++;
                            } while (File.Exists(loadTestFile));
                        }
                        break;
                    // Unlike DeleteOrAddIndex, the existing file is never touched; the first free
                    // numbered name is returned.
                    case FileExistsAction.AddIndex:
                        {
                            int indexNo = 1;
                            do
                            {
                                string FileNameNew = Path.GetFileNameWithoutExtension(FileName) + indexNo.ToString() + Path.GetExtension(FileName);
                                loadTestFile = Path.Combine(loadFolderTmp, FileNameNew);
                                indexNo++;
                            } while (File.Exists(loadTestFile));
                        }
                        break;
                }
            }
            return loadTestFile;
        }

        /// <summary>
        /// Resolves a file under %LOCALAPPDATA%\Folder instead of the roaming folder, with no
        /// configured product name. Missing levels of Folder are created one by one; only
        /// FileExistsAction.Delete acts on an existing file, and every other value returns the path
        /// as is.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string folder = Path.Combine(AppDataFolder, Folder);
            if (!Directory.Exists(folder))
            {
                string[] folders = Folder.Split('\\');
                string folderTmpCombined = AppDataFolder;
                for (int i = 0; i <= (folders.Length - 1); i++)
                {
                    folderTmpCombined = folderTmpCombined + "\\" + folders[i];
                    if (!Directory.Exists(folderTmpCombined))
                    {
                        Directory.CreateDirectory(folderTmpCombined);
                    }
                }
            }
            string tmpFileName = Path.Combine(folder, FileName);
            if (File.Exists(tmpFileName) && fileExistsAction == FileExistsAction.Delete)
            {
                InputOutputUtilities.DeleteFile(tmpFileName);
            }
            return tmpFileName;
        }

        /// <summary>
        /// Works in a caller-given folder, creating it when missing, and applies the same
        /// FileExistsAction rules as GetFileName. FileName is joined with a backslash as given and
        /// is not cleaned by PrepareFileName.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string folder = Folder;
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            string tmpFileName = folder + "\\" + FileName;
            if (File.Exists(tmpFileName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(tmpFileName);
                        break;
                    // Same numbering as in GetFileName: the counter goes before the extension, and
                    // only a throwing delete leads to it.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(tmpFileName);
                        }
                        catch (Exception)
                        {
                            int indexNo = 1;
                            do
                            {
                                string FileNameNew = Path.GetFileNameWithoutExtension(FileName) + indexNo.ToString() + Path.GetExtension(FileName);
                                tmpFileName = Path.Combine(folder, FileNameNew);
                                indexNo++;
                            } while (File.Exists(tmpFileName));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            int indexNo = 1;
                            do
                            {
                                string FileNameNew = Path.GetFileNameWithoutExtension(FileName) + indexNo.ToString() + Path.GetExtension(FileName);
                                tmpFileName = Path.Combine(folder, FileNameNew);
                                indexNo++;
                            } while (File.Exists(tmpFileName));
                        }
                        break;
                }
            }
            return tmpFileName;
        }

        /// <summary>
        /// Returns the configured product folder name alone, the same value the path builders use,
        /// falling back to the resource string.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string ApplicationData_ProductG40 = Utilities.Properties.Resources.ApplicationData_ProductG40;
            return ConfigAppDomain.GetValue("ApplicationData_ProductG40", ApplicationData_ProductG40);
        }
        /// <summary>
        /// Returns Folder\FolderName, creating each missing backslash-separated level of FolderName
        /// under Folder; folders that exist are left as they are.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string folder = Path.Combine(Folder, FolderName);
            if (!Directory.Exists(folder))
            {
                string[] folders = FolderName.Split('\\');
                string folderTmpCombined = Folder;
                for (int i = 0; i <= (folders.Length - 1); i++)
                {
                    folderTmpCombined += "\\" + folders[i];
                    if (!Directory.Exists(folderTmpCombined))
                    {
                        Directory.CreateDirectory(folderTmpCombined);
                    }
                }
            }

            return folder;
        }

        /// <summary>
        /// Places FileName directly in %APPDATA%\&lt;product&gt;, one level above GetFileName's
        /// sub-product folder, creating missing levels and then applying the usual FileExistsAction
        /// rules.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ApplicationData_ProductG40 = Utilities.Properties.Resources.ApplicationData_ProductG40;
            //---------------------------------------------------------------
            ApplicationData_ProductG40 = ConfigAppDomain.GetValue("ApplicationData_ProductG40", ApplicationData_ProductG40);
            string ApplicationDataFolder = Path.Combine(AppDataFolder, ApplicationData_ProductG40);
            if (!Directory.Exists(ApplicationDataFolder))
            {
                // The product name may itself contain backslashes, so each level is created in
                // turn.
                string[] folders = ApplicationData_ProductG40.Split('\\');
                string folderTmpCombined = AppDataFolder;
                for (int i = 0; i <= (folders.Length - 1); i++)
                {
                    folderTmpCombined = folderTmpCombined + "\\" + folders[i];
                    if (!Directory.Exists(folderTmpCombined))
                    {
                        Directory.CreateDirectory(folderTmpCombined);
                    }
                }
            }
            string tmpFileName = ApplicationDataFolder + "\\" + FileName;
            if (File.Exists(tmpFileName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(tmpFileName);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(tmpFileName);
                        }
                        catch (Exception)
                        {
                            int indexNo = 1;
                            do
                            {
                                string FileNameNew = Path.GetFileNameWithoutExtension(FileName) + indexNo.ToString() + Path.GetExtension(FileName);
                                tmpFileName = Path.Combine(ApplicationDataFolder, FileNameNew);
                                indexNo++;
                            } while (File.Exists(tmpFileName));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            int indexNo = 1;
                            do
                            {
                                string FileNameNew = Path.GetFileNameWithoutExtension(FileName) + indexNo.ToString() + Path.GetExtension(FileName);
                                tmpFileName = Path.Combine(ApplicationDataFolder, FileNameNew);
                                indexNo++;
                            } while (File.Exists(tmpFileName));
                        }
                        break;
                }
            }
            return tmpFileName;
        }

        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // Delete mode removes any earlier file at the resolved path before Serializer writes
            // the new one.
            string TestPath = GetFileName(sFileName, ApplicationData.FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, TestPath);
        }

        /// <summary>
        /// Same as the short overload, but the folder names come from the caller instead of
        /// configuration; the folder levels are created first, then GetFullPath deletes any
        /// existing file.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ApplicationDataApp = Path.Combine(productFolder, subProductFolder);
            string loadFolder = Path.Combine(AppDataFolder, ApplicationDataApp);
            if (!Directory.Exists(loadFolder))
            {
                string[] folders = ApplicationDataApp.Split('\\');
                string folderTmpCombined = AppDataFolder;
                foreach (string folder in folders)
                {
                    folderTmpCombined = Path.Combine(folderTmpCombined, folder);
                    if (!Directory.Exists(folderTmpCombined))
                    {
                        Directory.CreateDirectory(folderTmpCombined);
                    }
                }
            }
            string TestPath = GetFullPath(loadFolder, sFileName, ApplicationData.FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, TestPath);
        }

        public static void DeleteFile(string sFileName)
        {
            // GetFileName with true already deletes an existing file and creates missing folders;
            // the outer call then targets the same resolved path.
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        /// <summary>
        /// Returns null when no file exists at the resolved path, so Serializer is only called for
        /// a file that is there. GetFileName still creates the missing folders on the way.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            string TestPath = GetFileName(sFileName, false);
            if (File.Exists(TestPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, TestPath, false, false);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Looks under %APPDATA%\productFolder\subProductFolder; None mode means nothing is created
        /// or deleted, and a missing file gives null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ApplicationDataApp = Path.Combine(productFolder, subProductFolder);
            string TestPath = GetFullPath(Path.Combine(AppDataFolder, ApplicationDataApp), sFileName, ApplicationData.FileExistsAction.None);
            if (File.Exists(TestPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, TestPath, false, false);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the same path as the folder-based DeserializeXml without touching the disk.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ApplicationDataApp = Path.Combine(productFolder, subProductFolder);
            return GetFullPath(Path.Combine(AppDataFolder, ApplicationDataApp), sFileName, ApplicationData.FileExistsAction.None);
        }

        /// <summary>
        /// Joins folder and FileName with a backslash and applies fileExistsAction. It does not
        /// create folder; the folder-based SerializeXml creates it before calling here.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string tmpFileName = folder + "\\" + FileName;
            if (File.Exists(tmpFileName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.None:
                        break;
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(tmpFileName);
                        break;
                    // Example: if data.xml is locked so the delete throws, and data1.xml already
                    // exists, the loop returns folder\data2.xml.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(tmpFileName);
                        }
                        catch (Exception)
                        {
                            int indexNo = 1;
                            do
                            {
                                string FileNameNew = Path.GetFileNameWithoutExtension(FileName) + indexNo.ToString() + Path.GetExtension(FileName);
                                tmpFileName = Path.Combine(folder, FileNameNew);
                                indexNo++;
                            } while (File.Exists(tmpFileName));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            int indexNo = 1;
                            do
                            {
                                string FileNameNew = Path.GetFileNameWithoutExtension(FileName) + indexNo.ToString() + Path.GetExtension(FileName);
                                tmpFileName = Path.Combine(folder, FileNameNew);
                                indexNo++;
                            } while (File.Exists(tmpFileName));
                        }
                        break;
                }
            }
            return tmpFileName;
        }

        /// <summary>
        /// Tests writing by creating, writing and deleting test_Permissions.txt. When the product
        /// and sub-product folder exists the test runs there, otherwise in %APPDATA% itself. Any
        /// exception during the test yields false, and if only the delete fails the test file stays
        /// behind.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            // Provjera dozvola za pisanje u folder
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string ApplicationDataFolder = GetApplicationDataAndToolFolder();
            string testPath = ApplicationDataFolder + "\\test_Permissions.txt";

            if (Directory.Exists(ApplicationDataFolder))
            {
                try
                {
                    // FileMode.Create overwrites an earlier leftover test file instead of failing
                    // on it.
                    using (FileStream fs = new FileStream(testPath, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fs))
                        {
                            writer.WriteLine("some text");
                        }
                    }
                    File.Delete(testPath);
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
                testPath = AppDataFolder + "\\test_Permissions.txt";

                try
                {
                    using (FileStream fs = new FileStream(testPath, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fs))
                        {
                            writer.WriteLine("sometext");
                        }
                    }
                    File.Delete(testPath);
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
        /// Same create, write and delete test in a caller-given folder; a missing folder gives
        /// false instead of a fallback location.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            // Provjera dozvola za pisanje u folder
            string testPath = folder + "\\test_Permissions.txt";
            if (Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(testPath, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fs))
                        {
                            writer.WriteLine("some text");
                        }
                    }
                    File.Delete(testPath);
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
                return false;
            }
            return true;
        }

        /// <summary>
        /// The exception filter decides: with catchExceptions true any failure, such as a malformed
        /// file, returns null, and with false the exception reaches the caller. A missing file
        /// returns null either way.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                string TestPath = GetFileName(sFileName, false);
                if (File.Exists(TestPath))
                {
                    return Serializer.DeserializeXml(oSerializationClass, TestPath, false, false);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads from an exact path with no folder resolution or creation; useCanDeserializeToCheck
        /// goes to Serializer as its last argument, and a missing file gives null.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            return null;
        }

        /// <summary>
        /// Resolves the file in the sub-product folder without deleting anything, though missing
        /// folders are still created.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Moves a file between two names in the sub-product folder by copying, then deleting.
        /// Resolving the new name in Delete mode removes any file already there, so File.Copy does
        /// not meet an existing target. Every exception is swallowed: if the copy fails the old
        /// file stays, and if only the delete fails both files remain.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                var oldPath = GetFileName(pathOld, false);
                var newPath = GetFileName(pathNew, true);

                File.Copy(oldPath, newPath);

                File.Delete(oldPath);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes to the exact path given, with no folder creation or existing-file handling here.
        /// </summary>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Overwrites an existing file while carrying over its creation and last-write times: the
        /// object is serialized to a temporary name, the old times are stamped on that file, and it
        /// is copied over the target and then removed. Any failure in this sequence falls back to a
        /// plain overwrite that does not restore the times; a new file is written directly.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            if (File.Exists(fullPath))
            {
                try
                {
                    var temporaryFileName = Utilities.FileUtils.FileNameUtils.GetFileTempName(fullPath);

                    // The times are read before anything is written, since the later steps replace
                    // the target.
                    var dateLastWrite = Utilities.FileUtils.FileInfoUtils.GetLastWriteTime(fullPath);
                    var dateCreation = Utilities.FileUtils.FileInfoUtils.GetCreationTime(fullPath);

                    Serializer.SerializeXml(oSerializationObject, temporaryFileName);

                    Utilities.FileUtils.FileInfoUtils.SetCreationTime(temporaryFileName, dateCreation);
                    Utilities.FileUtils.FileInfoUtils.SetLastWriteTime(temporaryFileName, dateLastWrite);

                    InputOutputUtilities.CopyFile(temporaryFileName, fullPath);
                    InputOutputUtilities.DeleteFile(temporaryFileName);
                }
                catch
                {
                    // use bypass in case of error
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Path only; nothing is created or checked.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string ApplicationDataApp = Path.Combine(productFolder, subProductFolder);
            string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(AppDataFolder, ApplicationDataApp);
        }

        /// <summary>
        /// Any exception, such as a locked file or a missing folder, is ignored, so callers get no
        /// sign of failure.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                File.Delete(fullPath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies a file into the sub-product folder under destinationFileName, deleting any file
        /// already at that name first. Returns the new path, or an empty string when the copy
        /// throws, so callers check for empty instead of catching.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            var path = GetFileName(destinationFileName, true);
            try
            {
                File.Copy(sourceFullFileName, path);
                return path;
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Registers libraryPath under "T4B " plus displayName in Revit's library-path list.
        /// RemoveFromLibraryPath runs first and clears the plain, "T4B " and "T4R " entries, then
        /// the list is read again, so the loop normally finds no match and the entry is added at
        /// the end.
        /// </summary>
        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);

            var libraryPathList = application.ControlledApplication.GetLibraryPaths();
            displayName = "T4B " + displayName;

            foreach (var libraryPathItem in libraryPathList)
            {
                if (libraryPathItem.Key.Equals(displayName))
                {
                    //-Remove old/updated display name library paths along in its value
                    if (!libraryPathItem.Value.Equals(libraryPath))
                    {
                        // The list is changed inside the foreach; the return right after keeps the
                        // loop from enumerating the changed collection further.
                        libraryPathList.Remove(libraryPathItem);
                        // upiši ažurirani path
                        libraryPathList.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libraryPathList);
                    }
                    return;
                }
            }
            //-Add a new library path
            libraryPathList.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(libraryPathList);
        }

        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
        {
        }

        /// <summary>
        /// Removes entries for displayName under its plain name and with the "T4B " and "T4R "
        /// prefixes, and writes the list back only if one was removed. All exceptions are
        /// swallowed, so a failure leaves the stored list as it was.
        /// </summary>
        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            try
            {
                var libraryPathList = application.ControlledApplication.GetLibraryPaths();
                string prefixedDisplayName = "T4B " + displayName;
                bool deleted = false;
                //-remove old copy 
                if (libraryPathList.ContainsKey(displayName))
                {
                    libraryPathList.Remove(displayName);
                    deleted = true;
                }
                //-delete old and modern path display name
                if (libraryPathList.ContainsKey(prefixedDisplayName))
                {
                    libraryPathList.Remove(prefixedDisplayName);
                    deleted = true;
                }
                prefixedDisplayName = "T4R " + displayName;
                if (libraryPathList.ContainsKey(prefixedDisplayName))
                {
                    libraryPathList.Remove(prefixedDisplayName);
                    deleted = true;
                }
                if (deleted)
                {
                    application.ControlledApplication.SetLibraryPaths(libraryPathList);
                }
            }
            catch
            {
            }
        }
    }


}
