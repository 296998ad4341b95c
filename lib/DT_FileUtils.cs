/*
 * Text files read and written line by line, and objects stored as XML files. The uint functions
 * return 0 for success and 1 for failure. Paths may use '\' as the programs write them; it is
 * turned into the separator of the running system.
 */
using System;
using System.IO;
using System.Xml.Serialization;

public class DT_FileUtils
{
    private static string LocalPath(string path)
    {
        return path.Replace('\\', Path.DirectorySeparatorChar);
    }

    // all lines of the file; on failure lines is an empty array
    public static uint ReadFromFile(string path, out string[] lines)
    {
        try
        {
            lines = File.ReadAllLines(LocalPath(path));
        }
        catch (Exception)
        {
            lines = new string[0];
            return 1;
        }
        return 0;
    }

    // writes line and a line break; append = false starts the file anew
    public static uint WriteToFile(string path, string line, bool append)
    {
        try
        {
            using (StreamWriter writer = new StreamWriter(LocalPath(path), append))
            {
                writer.WriteLine(line);
            }
        }
        catch (Exception)
        {
            return 1;
        }
        return 0;
    }

    // the XML files of single objects are handled by DT_XML_Write_Read (DT_Module_Config.cs)
    public static uint WriteObjectToXml(string path, object obj)
    {
        return DT_XML_Write_Read.WriteObjectToXml(path, obj);
    }

    // null on failure
    public static object ReadObjectFromXml(string path, Type t)
    {
        return DT_XML_Write_Read.ReadObjectFromXml(path, t);
    }

    // object of type t whose members may be of the extra_types; null on failure
    public static object ReadListFromXml(string path, Type t, Type[] extra_types)
    {
        try
        {
            using (StreamReader reader = new StreamReader(LocalPath(path)))
            {
                return new XmlSerializer(t, extra_types).Deserialize(reader);
            }
        }
        catch (Exception)
        {
            return null;
        }
    }
}
