// Stand-in for Windows' file access-control API (File.GetAccessControl and SetAccessControl,
// FileSecurity, FileSystemAccessRule), which Mono lacks off Windows. An Allow rule's rights
// become group and other bits of the file's POSIX mode: ReadData gives r, WriteData gives w.
using System.Security.AccessControl;
using Mono.Unix;

static class File
{
    public static FileSecurity GetAccessControl(string path)
    {
        return new FileSecurity();
    }

    public static void SetAccessControl(string path, FileSecurity fs)
    {
        UnixFileInfo file = new UnixFileInfo(path.Replace('\\', '/'));
        file.FileAccessPermissions |= fs.Granted;
    }
}

class FileSecurity
{
    public FileAccessPermissions Granted;

    public void AddAccessRule(FileSystemAccessRule rule)
    {
        Granted |= rule.Granted;
    }
}

class FileSystemAccessRule
{
    public FileAccessPermissions Granted;

    public FileSystemAccessRule(string identity, FileSystemRights rights, AccessControlType type)
    {
        if (type != AccessControlType.Allow)
        {
            return;
        }
        if ((rights & FileSystemRights.ReadData) != 0)
        {
            Granted |= FileAccessPermissions.GroupRead | FileAccessPermissions.OtherRead;
        }
        if ((rights & FileSystemRights.WriteData) != 0)
        {
            Granted |= FileAccessPermissions.GroupWrite | FileAccessPermissions.OtherWrite;
        }
    }
}
