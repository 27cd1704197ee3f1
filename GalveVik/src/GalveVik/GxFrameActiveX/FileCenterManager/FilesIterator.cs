/*
 * Non-generic enumerator over the files directly inside one folder, not including subfolders. The
 * list is taken once by GetFiles in the constructor, so files added or removed later are not seen.
 * MoveNext advances the index while it stays in range, and Current returns the FileInfo at that
 * index as object.
 */
using System.IO;
using System.Collections;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    class FilesIterator : IEnumerator
    {
        // Enumerators are positioned before the first element
        // until the first MoveNext() call.
        private FileInfo[] _files;
        int i = -1;
        public FilesIterator(string folderName)
        {
            DirectoryInfo _directInfo = new DirectoryInfo(folderName);
            _files = _directInfo.GetFiles();
        }

        public bool MoveNext()
        {
            if (i + 1 < _files.Length)
            {
                i++;
                return true;
            }
            else return false;
        }

        public void Reset()
        {
            i = -1;
        }

        public object Current
        {
            // Reading Current before the first MoveNext, or after MoveNext has returned false,
            // throws IndexOutOfRangeException.
            get { return _files[i]; }
        }


    }
}
