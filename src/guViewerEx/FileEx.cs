/*
 * Builds the list of pictures to browse and opens the selected one as a stream. TrySetPath scans
 * either the entries of a zip archive or the files in the folder of the given file. It keeps full
 * names, short names and, for archives, each entry's position in the archive, and picks the
 * starting index from the given path. SwapImage moves the current index, and GetFile returns that
 * picture's data, decompressing archive entries into memory and passing .cg files to the Crypter.
 * The archive, its entries and the last returned stream stay in fields between these calls.
 */
using System;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace guViewerEx
{
    public class FileEx
    {
        // расширение файла
        private const string EXTENSION = ".cg";

        // наименование файлов
        private const string FORMAT_NAME = "Crypted Graphics";

        // индексы файлов из архива
        private int[] EntriesIndex;

        // пути к записям
        private string[] FileNames;

        // наменования записей
        private string[] ShortFileNames;

        // путь из адресной строки
        private string UserFileName;

        // архив
        private bool from_archive = false;

        // текущий файл для отображения
        private int current_image = 0;

        // список записей из архива
        private ZipEntry[] entries = null;

        // открытый zip-архив
        private ZipFile zip = null;

        // поток
        private Stream stream = null;

        // фильтр для диалога открытия файлов
        public string FileFilter
        {
            // Filter text for a file dialog, made of caption and pattern-list pairs separated by
            // bars. The pattern lists also accept .jpeg, which the captions do not name.
            get { return "All Supported Files (*.zip, *.cg, *.png, *.gif, *.jpg, *.bmp)|" +
                            "*.cg;*.zip;*.png;*.gif;*.jpg;*.bmp;*.jpeg|" + 
                        "ZIP-Archives (*.zip)|*.zip|" + 
                        "Image Files (*.cg, *.png, *.gif, *.jpg, *.bmp)|" +
                            "*.cg;*.png;*.gif;*.jpg;*.bmp;*.jpeg"; }
        }

        # region PublicProperties

        public string OpenFileName
        {
            // Both path properties return an empty string until TrySetPath has stored a path.
            // After that they describe the file that was opened, which for an archive is the
            // archive itself.
            get { if (UserFileName == null) { return ""; }
                FileInfo info = new FileInfo(UserFileName);
                return info.FullName; }
        }

        public string OpenFileDir
        {
            get { if (UserFileName == null) { return ""; }
                FileInfo info = new FileInfo(UserFileName);
                return info.DirectoryName; }
        }

        public string FileName
        {
            get { if (FileNames == null || FileNames.Length == 0) { return ""; }
                // Both name properties index by current_image, so they need it within the list.
                // SwapImage sets it to -1 for an index outside the list. After a failed TrySetPath
                // the list is empty, and FileName gives an empty string as before any path.
                return FileNames[current_image]; }
        }

        public string ShortFileName
        {
            get { if (ShortFileNames == null) { return ""; }
                return ShortFileNames[current_image]; }
        }

        public string[] ShortFileNamesArray
        {
            get { if (ShortFileNames == null) { return new string[0]; }
                return ShortFileNames; }
        }

        public int CurrentIndex
        {
            get { return current_image; }
        }

        public int MinIndex
        {
            // min_index is always 0 in the code here. max_index is the last list index after a
            // successful TrySetPath and 0 after Clear.
            get { return min_index; }
        }

        public int MaxIndex
        {
            get { return max_index; }
        }

        public bool FromArchive
        {
            get { return from_archive; }
        }

        # endregion

        #region MethodsPrivate

        private void CopyStream(Stream source, Stream target)
        {
            // Copies all of source, from its start, over target from its start. The length is cast
            // to int. Closing the reader also closes source.
            BinaryReader reader = new BinaryReader(source);
            BinaryWriter writer = new BinaryWriter(target);
            source.Position = 0;
            target.Position = 0;
            writer.Write(reader.ReadBytes((int)source.Length));
            reader.Close();
        }

        private void ScanArchive(string path, string inner)
        {
            int index;
            int count;
            string[] parts = null;

            FileNames = new string[0];
            ShortFileNames = new string[0];

            // The archive and its entries stay in fields because GetFile extracts entries later
            // through EntriesIndex.
            if (zip != null) { zip.Close(); }
            zip = new ZipFile(path);
            entries = new ZipEntry[zip.Count];
            for (int i = 0; i < entries.Length; i++) { entries[i] = zip[i]; }

            // A failed archive test returns with both lists empty, which makes TrySetPath return
            // false.
            if (!zip.TestArchive(false)) { return; }

            for (int entry_index = 0; entry_index < entries.Length; entry_index++)
            {
                if (entries[entry_index].IsFile)
                {
                    string name = entries[entry_index].Name;
                    
                    // Tries suffixes of 3, 4 and 5 characters because the list holds extensions of
                    // those lengths, dot included. "a/b.jpeg" matches on ".jpeg" and "b.cg" on
                    // ".cg".
                    count = name.Length;
                    string ext3 = name.Substring(Math.Max(count - 3, 0));
                    string ext4 = name.Substring(Math.Max(count - 4, 0));
                    string ext5 = name.Substring(Math.Max(count - 5, 0));

                    if (Methods.ArrayContain(EXTENSIONS, ext3)
                        || Methods.ArrayContain(EXTENSIONS, ext4) 
                        || Methods.ArrayContain(EXTENSIONS, ext5))
                    {
                        // Set only here and reset only by Clear.
                        from_archive = true;
                        parts = entries[entry_index].ToString().Split('/');

                        count = ShortFileNames.Length;
                        index = count + 1;

                        // The three arrays grow together by one, so each position refers to one
                        // picture. EntriesIndex maps that position to an index in entries, which
                        // still includes folders and non-picture files.
                        Array.Resize(ref FileNames, index);
                        Array.Resize(ref ShortFileNames, index);
                        Array.Resize(ref EntriesIndex, index);

                        FileNames[count] = entries[entry_index].ToString();
                        ShortFileNames[count] = parts[parts.Length - 1];
                        EntriesIndex[count] = entry_index;

                        // current_image is not reset in this method, so without a match on inner
                        // it keeps its previous value, which is 0 after Clear.
                        if (FileNames[count] == inner) { current_image = count; }
                    }
                }
            }
        }

        private void ScanDirectory(string path)
        {
            int index;
            // Starts at the first listed file. The exact string comparison below moves the index
            // only when path has the same full form as FileInfo.FullName.
            current_image = min_index;

            FileNames = new string[0];
            ShortFileNames = new string[0];

            FileInfo info = new FileInfo(path);
            FileInfo[] items = info.Directory.GetFiles();

            foreach (FileInfo item in items)
            {
                // Lists only the files in the chosen file's own folder, in the order GetFiles
                // returns them. The extension is lowercased, so any letter case matches.
                if (Methods.ArrayContain(EXTENSIONS, item.Extension.ToLower()))
                {
                    index = FileNames.Length;
                    int count = index + 1;

                    Array.Resize(ref FileNames, count);
                    Array.Resize(ref ShortFileNames, count);

                    FileNames[index] = item.FullName;
                    ShortFileNames[index] = item.Name;

                    if (item.FullName == path) { current_image = index; }
                }
            }
        }

        private void ExtractEntry(ZipFile zipFile, ZipEntry entry)
        {
            // Decompresses the entry into a new MemoryStream through a 4096-byte buffer. For a
            // name ending exactly in ".cg", the decrypted data is then written back over that same
            // stream.
            stream = new MemoryStream();

            byte[] buffer = new byte[4096];

            try
            {
                StreamUtils.Copy(zipFile.GetInputStream(entry), stream, buffer);

                if (entry.Name.Substring(entry.Name.Length - 3) == EXTENSION)
                {
                    CopyStream(crypter.DecryptStream(stream), stream);
                }
            }
            catch
            {
                // Any failure leaves Stream.Null rather than null, so a reader such as
                // ImageEx.FromStream gets an empty stream and takes its error path.
                stream = Stream.Null;
            }
        }

        # endregion

        # region MethodsPublic

        public void CloseStream()
        {
            // Closes whatever stream GetFile last set, Stream.Null included.
            stream.Close();
        }

        public Stream GetFile()
        {
            stream = Stream.Null;

            // -1 marks no selection after SwapImage got an out-of-range index. This is the only
            // case that returns null instead of a stream.
            if (current_image == -1) { return null; }

            if (from_archive)
            {
                ExtractEntry(zip, entries[EntriesIndex[current_image]]);

            }
            else
            {
                try
                {

                    // The last three characters of the short name decide how the file is read:
                    // exactly ".cg" goes to the Crypter, and anything else is opened as a plain
                    // file.
                    if (ShortFileNames[current_image].Substring(ShortFileNames[current_image].Length - 3) == EXTENSION)
                    {
                        stream = crypter.DecryptFile(FileNames[current_image]);
                    }
                    else
                    {
                        stream = File.OpenRead(FileNames[current_image]);
                    }
                }

                catch
                {
                    stream = Stream.Null;
                }
            }

            return stream;
        }

        public void Clear()
        {
            // Resets every field that the scans and TrySetPath set, including from_archive.
            EntriesIndex = null;
            FileNames = null;
            ShortFileNames = null;
            UserFileName = null;
            from_archive = false;
            current_image = 0;
            entries = null;
            if (zip != null) { zip.Close(); }
            zip = null;
            min_index = 0;
            max_index = 0;
        }


        /// <summary>
        /// Переключение на другой файл
        /// </summary>
        /// <param name="index"></param>
        public void SwapImage(int index)
        {
            // An out-of-range index sets -1, which GetFile reports as null. Valid indexes run from
            // 0 to MaxIndex.
            if (index < 0) { current_image = -1; return; }
            if (index >= ShortFileNames.Length) { current_image = -1; return; }
            current_image = index;
        }

        private Crypter crypter = new Crypter();

        private string[] EXTENSIONS = new string[] {
            ".cg", ".jpg", ".jpeg", ".bmp", ".gif", ".png"
        };

        private int min_index = 0;

        private int max_index = 0;

        public bool TrySetPath(string path, string inner = null)
        {
            if (path == "" || path == null) { return false; }
            FileInfo info = new FileInfo(path);

            // Any extension other than .zip, in any case, makes the file stand for its folder.
            // Scan errors are swallowed. Both scans empty the lists first, so a later failure only
            // gives a shorter or empty list.
            switch (info.Extension.ToLower())
            {
                case ".zip":
                    try { ScanArchive(path, inner); }
                    catch { }
                    break;
                default:
                    try { ScanDirectory(path); }
                    catch { }
                    break;
            }
            // The path is stored even when nothing was found, so OpenFileName still reports it.
            UserFileName = info.FullName;

            if (ShortFileNames.Length > 0)
            {
                // max_index changes only on success, so after a failed call it keeps its earlier
                // value.
                max_index = ShortFileNames.Length - 1;
                return true;
            } else { return false; }
        }
        # endregion
    }
}
