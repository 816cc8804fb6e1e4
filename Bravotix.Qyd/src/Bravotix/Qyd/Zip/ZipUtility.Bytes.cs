/*
 * Unpacks a zip held in memory, either into a table mapping names to MemoryStreams or straight
 * into files under a directory. UnzipBytesToDirectory is built on UnzipBytes2Table, so the whole
 * archive is held in memory before any file is written.
 */
using System.Collections;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Bravotix.Qyd.Zip {
    public partial class ZipUtility {
        /// <summary>
        /// 解压缩一个 byte[] 中的全部文件：each file of the archive, keyed by its name in the
        /// archive, as a MemoryStream at position 0. Directories are left out.
        /// </summary>
        public static Hashtable UnzipBytes2Table( byte[] zippedBytes ) {
            Hashtable result = new Hashtable();
            ZipInputStream zipInput = new ZipInputStream( new MemoryStream( zippedBytes ) );
            ZipEntry entry;
            // One 2048-byte buffer is reused for every entry, and only the count returned by Read
            // is copied out.
            byte[] data = new byte[2048];
            while ( ( entry = zipInput.GetNextEntry() ) != null ) {
                if ( entry.IsDirectory )
                    continue;
                MemoryStream ms = new MemoryStream();
                int size;
                while ( ( size = zipInput.Read( data, 0, data.Length ) ) > 0 )
                    ms.Write( data, 0, size );
                ms.Position = 0;
                // Entries are stored by key, so a later entry with the same name replaces the
                // earlier one.
                result[entry.Name] = ms;
            }
            return result;
        }

        /// <summary>解压缩一个 byte[] 中的全部文件到目录 directoryName（没有时创建）</summary>
        public static void UnzipBytesToDirectory( byte[] zippedBytes, string directoryName ) {
            Directory.CreateDirectory( directoryName );
            foreach ( DictionaryEntry file in UnzipBytes2Table( zippedBytes ) ) {
                string path = Path.Combine( directoryName, (string)file.Key );
                // Entry names may contain folders, so each file's parent directory is created
                // before the file is written.
                Directory.CreateDirectory( Path.GetDirectoryName( path ) );
                File.WriteAllBytes( path, ( (MemoryStream)file.Value ).ToArray() );
            }
        }
    }
}
