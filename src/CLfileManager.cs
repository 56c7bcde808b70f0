/*
 * Turns a file name, type and location into a full path and wraps System.IO file operations with
 * console logging. getExtensionForFileType supplies the extension, the three-argument
 * getPathForFile picks a subfolder for some built-in types and prefixes applicationRoot or
 * documentsRoot. The other getPathForFile overloads resolve to built-in paths, preferring a _hires
 * texture when CLglobals.isIPad3 reports true. The read, write, delete and rename helpers report
 * most failures as false or -1, while copyFile lets File.Copy exceptions through.
 */
using System;

using System.IO;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;


public class CLfileManager
{
	private const bool USE_NON_BUILTIN_FILES = false;

	// The device's roots for built-in files (/Application/) and the save (/Documents/): here, beside the
	// program, or the save in the folder that TWISTPILOT_DOCUMENTS names
	public static string applicationRoot = AppContext.BaseDirectory + "Application/";
	/// <summary>
	/// Runs during static initialisation: the folder is created if absent, and a trailing slash is
	/// added so names can be appended directly.
	/// </summary>
	public static string documentsRoot = Directory.CreateDirectory(Environment.GetEnvironmentVariable("TWISTPILOT_DOCUMENTS") ?? AppContext.BaseDirectory + "Documents").FullName + "/";
	
	public enum e_fileType
	{
		FILETYPE_VERTEXSHADER,
		FILETYPE_FRAGMENTSHADER,
		FILETYPE_GAME1_MAP,
        FILETYPE_GAME1_MAP_GLOBALS,
		FILETYPE_GAME1_MAPLAYER,
		FILETYPE_GAME1_SAVE_DATA,
        FILETYPE_MODEL,
        FILETYPE_TEXTURE_PNG,
        FILETYPE_TEXTURE_JPG,
        FILETYPE_GAME2_MAP,
        FILETYPE_GAME2_SAVE_DATA,
        FILETYPE_SOUND,
	};
	
	
	public enum e_fileLocation
	{
		FILELOCATION_BUILTIN,
		FILELOCATION_APPDIR,
	};

    public static string getExtensionForFileType(e_fileType fileType)
    {
        // Values outside the listed cases yield "???".
        switch (fileType)
        {
            case e_fileType.FILETYPE_VERTEXSHADER: return "vsh";
            case e_fileType.FILETYPE_FRAGMENTSHADER: return "fsh";
            case e_fileType.FILETYPE_GAME1_MAP: return "clmap";
            case e_fileType.FILETYPE_GAME1_MAP_GLOBALS: return "clmapglobals";
            case e_fileType.FILETYPE_GAME1_MAPLAYER: return "clmaplayer";
            case e_fileType.FILETYPE_GAME1_SAVE_DATA: return "g1data";
            case e_fileType.FILETYPE_MODEL: return "model";
            case e_fileType.FILETYPE_TEXTURE_PNG: return "png";
            case e_fileType.FILETYPE_TEXTURE_JPG: return "jpg";
            case e_fileType.FILETYPE_GAME2_MAP: return "g2map";
            case e_fileType.FILETYPE_GAME2_SAVE_DATA: return "g2data";
            case e_fileType.FILETYPE_SOUND: return "wav";
        }
        return "???";
    }	

	
	public static bool fileExists( string fullPath )
	{
		return ( File.Exists( fullPath ) );
	}
    public static bool fileExists( string fileName, e_fileType fileType, e_fileLocation fileLocation )
	{
        return fileExists(getPathForFile(fileName, fileType, fileLocation));
	}

    public static string getPathForFile(string fileName, e_fileType fileType, e_fileLocation fileLocation)
    {
        // find the extension
        string extension = getExtensionForFileType(fileType);

        // find the root dir depending on the location
        string filePathLessExtension;
        // Only built-in maps, map globals, G2 maps, sounds and textures get a subfolder; every
        // other type, and every FILELOCATION_APPDIR file, uses the name as given. E.g. "level1" as
        // FILETYPE_GAME2_MAP built in gives applicationRoot + "BUILD/G2Maps/level1.g2map".
        if ((fileLocation == e_fileLocation.FILELOCATION_BUILTIN) && (fileType == e_fileType.FILETYPE_GAME1_MAP || fileType == e_fileType.FILETYPE_GAME1_MAP_GLOBALS))
            filePathLessExtension = "Maps/" + fileName;
        else if ((fileLocation == e_fileLocation.FILELOCATION_BUILTIN) && fileType == e_fileType.FILETYPE_GAME2_MAP)
            filePathLessExtension = "BUILD/G2Maps/" + fileName;
        else if ((fileLocation == e_fileLocation.FILELOCATION_BUILTIN) && fileType == e_fileType.FILETYPE_SOUND)
            filePathLessExtension = "BUILD/Sounds/" + fileName;
        else if ((fileLocation == e_fileLocation.FILELOCATION_BUILTIN) && (fileType == e_fileType.FILETYPE_TEXTURE_PNG || fileType == e_fileType.FILETYPE_TEXTURE_JPG))
            filePathLessExtension = "BUILD/Textures/" + fileName;
        else
            filePathLessExtension = fileName;

        switch (fileLocation)
        {
            case e_fileLocation.FILELOCATION_BUILTIN:
                return applicationRoot + filePathLessExtension + "." + extension;
            case e_fileLocation.FILELOCATION_APPDIR:
                return documentsRoot + filePathLessExtension + "." + extension;
        }
        // Reached only for a location outside the enum.
        return "";
    }

    /// <summary>
    /// Convenience form that discards the built-in flag.
    /// </summary>
    public static string getPathForFile(string fileName, e_fileType fileType)
    {
        bool returnIsBuiltInFile;
        return getPathForFile(fileName, fileType, out returnIsBuiltInFile);
    }


    public static string getPathForFile(string fileName, e_fileType fileType, out bool returnIsBuiltInFile)
    {
        // hi-res versions of textures are called blah_hires - check if this exists, and use it if it does
        if (CLglobals.isIPad3() && (fileType == e_fileType.FILETYPE_TEXTURE_JPG || fileType == e_fileType.FILETYPE_TEXTURE_PNG))
        {
            // isIPad3 is set only when CLglobals computes its screen variables on the first screen
            // query, so before that this branch is skipped. E.g. "logo" as PNG checks
            // applicationRoot + "BUILD/Textures/logo_hires.png".
            string hiresFileName = fileName + "_hires";
            returnIsBuiltInFile = true;
            string hiresFilePath = getPathForFile(hiresFileName, fileType, e_fileLocation.FILELOCATION_BUILTIN);
            if (fileExists(hiresFilePath)) { returnIsBuiltInFile = true; return hiresFilePath; }
            if (CLglobals.shouldShowDebugText()) System.Console.Write("Hires version of texture file " + fileName + " not built in either - reverting to low res version\n");
        }

        // OK, use the non-hi-res version
        returnIsBuiltInFile = true;
        // The low-res path is returned without an existence check, and returnIsBuiltInFile is true
        // on every path.
        string builtInFilePath = getPathForFile(fileName, fileType, e_fileLocation.FILELOCATION_BUILTIN);
        returnIsBuiltInFile = true;
        if (builtInFilePath == null) System.Console.Write("File " + fileName + " not built in either - THIS IS PROBABLY A PROBLEM!\n"); 
        return builtInFilePath;
    }

    public static bool deleteFile(string filePath)
    {
        if (CLglobals.shouldShowDebugText()) System.Console.WriteLine("DELETE FILE AT " + filePath);
        // A missing file logs and returns false; only IOException from File.Delete is caught,
        // other exception types reach the caller.
        if (fileExists(filePath))
        {
            try
            {
                File.Delete(filePath);
            }
            catch (IOException e)
            {
                System.IO.TextWriter errorWriter = System.Console.Error;
                errorWriter.WriteLine("deleteFile caught an exception, message was '" + e.Message + "'. The operation failed.");
                return false;
            }
            return true;
        }
        else
        {
            System.Console.WriteLine("Attempted to delete a file that doesn't exist");
            return false;
        }
    }
	
	/// <summary>
	/// fileName is a full path, as from getPathForFile. Returns -1 for a missing file, otherwise
	/// the count from one Read of at most min(file length, maxLen) bytes, so buffer must be that
	/// long; e.g. a 5000-byte file with maxLen 4096 reads at most 4096.
	/// </summary>
	public static int readFile( string fileName, byte[] buffer, int maxLen )
	{
        if (File.Exists(fileName))
        {
            FileStream fileStream = File.OpenRead(fileName); // opens a FileStream
            if (fileStream != null)
            {
                long size = Math.Min(fileStream.Length, maxLen); // get the length of the file in bytes, up to maxLen
                long readLen = fileStream.Read(buffer, 0, (int)size); // read up to size bytes and store the result in buffer
                fileStream.Close(); // release the internal reference to the open file
                fileStream.Dispose();
                return (int)readLen;
            }
            else
            {
                return -1;
            }
        }
        else
        {
            return -1;
        }
	}
		
	
	public static bool writeFile( string fileName, byte[] buffer, int len )
	{
		// FileMode.Create makes a new file or truncates an existing one, so old contents are gone
		// before the write; len must not exceed buffer.Length.
		FileStream fileStream = File.Open(fileName, FileMode.Create);
		if (fileStream == null)
		{
			System.Console.WriteLine( "File save failed: could not create file {0}", fileName);
			return false;
		}
		if (!fileStream.CanWrite)
		{
			System.Console.WriteLine( "File save failed: could not write to file {0}", fileName);
			return false;
		}
        // Only IOException during the write or close is caught and turned into false.
        try
        {
            fileStream.Write(buffer, 0, len);
            fileStream.Close();
            fileStream.Dispose();
        }
        catch (IOException e)
        {
            System.IO.TextWriter errorWriter = System.Console.Error;
            errorWriter.WriteLine("writeFile caught an exception, message was '" + e.Message + "'. The operation failed.");
            return false;
        }
		if (CLglobals.shouldShowDebugText()) System.Console.WriteLine("Wrote to {0}", fileName );
		return true;
	}
	
    public static bool renameFileFrom(string oldFilePath, string newFilePath, e_fileType fileType)
	{
		System.Console.WriteLine("Rename file " + oldFilePath + " to " + newFilePath);
        try
        {
            // File.Move raises IOException when newFilePath already exists, which becomes false
            // here.
            File.Move(oldFilePath, newFilePath);
        }
        catch (IOException e)
        {
            System.IO.TextWriter errorWriter = System.Console.Error;
            errorWriter.WriteLine("moveFile caught an exception, message was '" + e.Message + "'. The operation failed.");
            return false;
        }
		return true;
	}
	

    public static bool copyFile(string sourceFilePath, string targetFilePath)
    {
        System.Console.WriteLine("Copy file " + sourceFilePath + " to " + targetFilePath);

        // File.Copy without the overwrite flag throws if targetFilePath exists and nothing here
        // catches it, so true only means the copy completed.
        File.Copy(sourceFilePath, targetFilePath);

        return true;
    }

}
