<%@ WebService Language="C#" Class="UploadService" %>
// Stand-in for the image server's remote upload web service: stores and deletes files under this
// service's own root; nginx serves them from there.
using System;
using System.IO;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class UploadService : WebService
{
    /// <summary>
    /// Stores the bytes under path with a new file name of the same extension; returns path + name.
    /// </summary>
    [WebMethod]
    public string Upload(byte[] fs, string fileName, string path)
    {
        string name = Guid.NewGuid().ToString("N") + Path.GetExtension(fileName);
        Directory.CreateDirectory(Server.MapPath(path));
        File.WriteAllBytes(Path.Combine(Server.MapPath(path), name), fs);
        return path.TrimEnd('/') + "/" + name;
    }

    [WebMethod]
    public void Delete(string path, string fileName)
    {
        File.Delete(Path.Combine(Server.MapPath(path), fileName));
    }
}
