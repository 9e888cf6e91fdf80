// Stand-in for the Java base types of Mono.Android: objects, throwables and files on the file system.
using System.IO;
using System.Linq;

namespace Java.Lang
{
    public class Object
    {
    }

    public class Throwable : System.Exception
    {
        public Throwable(string message) : base(message)
        {
        }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) => AbsolutePath = path;

        public File(File parent, string child) : this(Path.Combine(parent.AbsolutePath, child))
        {
        }

        public string AbsolutePath { get; }

        public bool IsDirectory => Directory.Exists(AbsolutePath);

        public bool IsFile => System.IO.File.Exists(AbsolutePath);

        public string[] List() => IsDirectory
            ? Directory.EnumerateFileSystemEntries(AbsolutePath).Select(Path.GetFileName).ToArray()
            : null;

        /// <summary>Deletes a file, or a directory only when it is empty.</summary>
        public bool Delete()
        {
            try
            {
                if (IsFile)
                    System.IO.File.Delete(AbsolutePath);
                else if (IsDirectory)
                    Directory.Delete(AbsolutePath);
                else
                    return false;
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}

namespace Android.Runtime
{
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public sealed class RegisterAttribute : System.Attribute
    {
        public RegisterAttribute(string name) => Name = name;

        public string Name { get; }
    }

    public static class JavaObjectExtensions
    {
        public static TResult JavaCast<TResult>(this Java.Lang.Object instance) where TResult : class
            => (TResult)(object)instance;
    }

    public static class ResourceIdManager
    {
        /// <summary>
        /// Copies the app's ids into libraries' resource classes. The stand-in libraries look the app's
        /// ids up by name at run time, so there is nothing to copy.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
