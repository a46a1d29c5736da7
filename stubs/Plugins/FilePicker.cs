// Stand-in for the Xamarin FilePicker plugin, which no registry serves here: it gives the file named by GARVIZA_PICK_FILE.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.FilePicker.Abstractions;

namespace Plugin.FilePicker
{
    public static class CrossFilePicker
    {
        public static FilePickerImplementation Current { get; } = new FilePickerImplementation();
    }

    /// <summary>
    /// Picking gives the file whose path the environment variable GARVIZA_PICK_FILE holds, or
    /// null, as when the user cancels, when it is not set.
    /// </summary>
    public class FilePickerImplementation
    {
        public const string PickFileVariable = "GARVIZA_PICK_FILE";

        public async Task<FileData> PickFile()
        {
            var path = Environment.GetEnvironmentVariable(PickFileVariable);
            if (string.IsNullOrEmpty(path))
                return null;

            return new FileData(Path.GetFileName(path), await File.ReadAllBytesAsync(path));
        }
    }
}

namespace Plugin.FilePicker.Abstractions
{
    public class FileData
    {
        public FileData(string fileName, byte[] dataArray)
        {
            FileName = fileName;
            DataArray = dataArray;
        }

        public string FileName { get; }

        public byte[] DataArray { get; }
    }
}
