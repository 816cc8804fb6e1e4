/*
 * Static helpers over SharpZipLib for zipping and unzipping byte arrays, single files, file lists
 * and whole directory trees, and for extracting an archive into a directory. When reading, the
 * byte-array methods handle only the first entry; when writing, they produce a single entry named
 * "LogStream". ZipDirectory and addZipEntry share the static zos field. ZipDirectory opens it, the
 * recursive addZipEntry writes every folder and file into it, and ZipDirectory then finishes and
 * closes it, so addZipEntry only works inside that call. UnZip and UnZip2 resolve each entry under
 * the destination and skip any entry whose full path falls outside it.
 */
using System;
using System.Collections;
using System.IO;

namespace Bravotix.Qyd.Zip {
    public partial class ZipUtility {
        private static ICSharpCode.SharpZipLib.Zip.ZipOutputStream zos;//将文件夹压缩为zip文件
        /// <summary>
        /// Every member is static, and this constructor does no work.
        /// </summary>
        public ZipUtility() {
        }

        /// <summary> 
        /// 解压缩一个 byte[] 
        /// </summary> 
        /// <param name="zippedBytes">压缩后的字节数组</param> 
        /// <returns>解压后的字节数组</returns> 
        /// <example> 
        /// <code> 
        /// byte[] zipDataOut = ZipUtility.UnzipBytes( data ); 
        /// </code> 
        /// </example> 
        public static byte[] UnzipBytes( byte[] zippedBytes ) {
            // 创建一个内存数据流对象 
            MemoryStream ms = new MemoryStream( zippedBytes );

            // 建立数据流的解压缩对象 
            ICSharpCode.SharpZipLib.Zip.ZipInputStream zipInput = new ICSharpCode.SharpZipLib.Zip.ZipInputStream( ms );

            // 缓存已解压的数据的集合 
            ArrayList result_all = new ArrayList();

            // 得到一文件 
            zipInput.GetNextEntry();

            // 每次解压数据的块大小 
            int size = 2048;

            // 每次读取的字节，如果字节大于0，将其添加 
            int total = 0;
            int readSize;
            byte[] data = new byte[size];
            // Only the first entry is read. GetNextEntry was called once, and Read returns 0 at
            // the end of that entry, which ends the loop.
            while ( true ) {
                readSize = zipInput.Read( data, 0, size );
                total += readSize;
                if ( readSize > 0 ) {
                    // Each byte is added to the ArrayList on its own, and total counts them so the
                    // output array can be sized exactly.
                    for ( int i = 0; i < readSize; i++ )
                        result_all.Add( data[i] );
                } else
                    break;
            }

            // 将全部解压的数据输出 
            byte[] dataOut = new byte[total];
            // CopyTo moves the collected bytes into an array of exactly that size. An empty first
            // entry gives an empty array.
            result_all.CopyTo( 0, dataOut, 0, total );
            return dataOut;
        }

        //解压数据包成文件
        public static void UnzipBytes( byte[] zipedBytes, string fileName ) {
            FileStream f1;
            // File.Create replaces any existing file of that name before the archive is opened.
            f1 = File.Create( fileName );
            MemoryStream ms = new MemoryStream( zipedBytes );
            ICSharpCode.SharpZipLib.Zip.ZipInputStream zipInput = new ICSharpCode.SharpZipLib.Zip.ZipInputStream( ms );
            // As with the single-argument overload, only the first entry's data is written to the
            // file.
            zipInput.GetNextEntry();
            int size = 2048;
            byte[] dataOut = new byte[2048];
            while ( true ) {
                size = zipInput.Read( dataOut, 0, dataOut.Length );
                if ( size > 0 )
                    f1.Write( dataOut, 0, size );
                else
                    break;
            }
            f1.Close();

        }//解压数据包成文件

        //压缩数据包
        public static byte[] ZipBytes( byte[] byteToZip ) {
            string strTemp;
            // GetTempFileName already creates the file empty, which is why opening it with
            // FileMode.Open succeeds.
            strTemp = Path.GetTempFileName();
            FileStream f1 = new FileStream( strTemp, FileMode.Open );
            ICSharpCode.SharpZipLib.Zip.ZipOutputStream zipOut =
                new ICSharpCode.SharpZipLib.Zip.ZipOutputStream( f1 );
            ICSharpCode.SharpZipLib.Zip.ZipEntry entry =
                new ICSharpCode.SharpZipLib.Zip.ZipEntry( "LogStream" );
            zipOut.PutNextEntry( entry );
            zipOut.Write( byteToZip, 0, byteToZip.Length );
            // Finish writes the archive's closing records. Closing the zip stream also closes f1,
            // which is why the file is reopened to read the bytes back.
            zipOut.Finish();
            zipOut.Close();
            f1 = new FileStream( strTemp, FileMode.Open );
            byte[] bdata = new byte[f1.Length];
            // The finished archive is read into an array as long as the file, and the temporary
            // file is then deleted.
            f1.Read( bdata, 0, (int)f1.Length );
            f1.Close();
            File.Delete( strTemp );
            return bdata;
        }//压缩数据包

        /// <summary>
        /// 压缩指定的文件
        /// </summary>
        /// <param name="FileToZip">被压缩的文件名</param>
        /// <param name="ZipedFile">压缩后的文件名</param>
        /// <param name="CompressionLevel">
        /// 指定压缩级别（0-9,0:无压缩，9：压缩率最高）
        /// </param>
        /// <param name="BlockSize">每次读取文件的缓冲区大小</param>
        private static void ZipFile( string FileToZip, string ZipedFile, int CompressionLevel, int BlockSize ) {
            //如果文件没有找到，则报错
            if ( !File.Exists( FileToZip ) ) {
                // A missing source file is reported before any output file is created.
                throw new FileNotFoundException( "The specified file " + FileToZip + " could not be found. Zipping aborderd" );
            }

            FileStream StreamToZip = new FileStream( FileToZip, FileMode.Open, FileAccess.Read );
            FileStream ZipFile = File.Create( ZipedFile );
            ICSharpCode.SharpZipLib.Zip.ZipOutputStream ZipStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream( ZipFile );
            // Every archive written here has one entry named "ZippedFile", whatever the source
            // file was called.
            ICSharpCode.SharpZipLib.Zip.ZipEntry ZipEntry = new ICSharpCode.SharpZipLib.Zip.ZipEntry( "ZippedFile" );
            ZipStream.PutNextEntry( ZipEntry );

            ZipStream.SetLevel( CompressionLevel );
            byte[] buffer = new byte[BlockSize];
            // The first block is written before the loop, and the loop keeps reading until the
            // running count reaches the source length. For example, a 5000-byte file with
            // BlockSize 2048 is written as 2048, 2048 and then 904 bytes.
            int sizeRead = StreamToZip.Read( buffer, 0, buffer.Length );
            ZipStream.Write( buffer, 0, sizeRead );
            try {
                while ( sizeRead < StreamToZip.Length ) {
                    int readSize = StreamToZip.Read( buffer, 0, buffer.Length );
                    ZipStream.Write( buffer, 0, readSize );
                    sizeRead += readSize;
                }
            } catch ( Exception ex ) {
                throw ex;
            }

            ZipStream.Finish();
            ZipStream.Close();
            StreamToZip.Close();
        }

        /// <summary> 
        /// 压缩一个文件夹下的所有的文件及文件夹（包括字文件夹） 
        /// </summary> 
        /// <param name="directoryName">源目录，形如："c:\\images"</param> 
        /// <param name="zipFileName">
        /// 压缩后的文件名 形如："c:\\images.zip"
        /// </param> 
        /// <example> 
        /// <code> 
        /// ZipUtility.ZipDirectory( "c:\\images", "c:\\images.zip" ); 
        /// </code> 
        /// </example> 
        public static void ZipDirectory( string directoryName, string zipFileName ) {
            FileStream sw = File.Create( zipFileName );
            zos = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream( sw );
            // The empty prefix makes the top folder's own name the root of every entry. For
            // example, source c:\images puts its file a.jpg at images/a.jpg.
            addZipEntry( directoryName, string.Empty );
            zos.Finish();
            zos.Close();
        }

        private static void addZipEntry( string PathStr, string zipPath ) {
            DirectoryInfo Dir = new DirectoryInfo( PathStr );
            // Each folder gets its own entry ending in "/", which marks it as a directory inside
            // the archive.
            string strEntry = zipPath + Dir.Name + "/";
            // 创建当前文件夹   
            ICSharpCode.SharpZipLib.Zip.ZipEntry entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry( strEntry );
            zos.PutNextEntry( entry );
            //加入文件夹中的所有文件夹
            foreach ( DirectoryInfo D in Dir.GetDirectories() ) {
                addZipEntry( D.FullName, zipPath + Dir.Name + "/" );
            }
            //压缩文件   
            foreach ( FileInfo file in Dir.GetFiles() ) {
                FileStream FS = File.OpenRead( file.FullName );
                // Each file is read whole into a buffer of its length and written as one entry.
                byte[] buffer = new byte[FS.Length];
                FS.Read( buffer, 0, buffer.Length );
                string strFile = strEntry + file.Name;
                ICSharpCode.SharpZipLib.Zip.ZipEntry ZipEntry = new ICSharpCode.SharpZipLib.Zip.ZipEntry( strFile );
                zos.PutNextEntry( ZipEntry );
                zos.Write( buffer, 0, buffer.Length );
                FS.Close();
            }
        }

        /// <summary> 
        /// 压缩多个文件到一个指定文件中
        /// </summary> 
        /// <param name="fileNameList">压缩的文件名称列表</param>
        /// <param name="zipfilename">
        /// 压缩后的文件的路径
        /// </param> 
        /// <returns>压缩后的流</returns>
        /// <example> 
        /// <code> 
        /// byte[] str = ZipUtility.ZipFiles("file1.txt|file2.txt|file3.txt","file.zip");
        /// </code> 
        /// </example> 
        public static byte[] ZipFiles( string fileNameList, string zipfilename ) {
            // Names are split on '|', so "a.txt|b.txt" yields two files to zip.
            string[] filelist = fileNameList.Split( '|' );
            return ZipFiles( filelist, zipfilename );
        }

        /// <summary>
        /// 压缩多个文件到一个指定文件中
        /// </summary>
        /// <param name="filelist">包含压缩文件名称的列表</param>
        /// <param name="zipfilename">压缩后的文件路径</param>
        /// <returns></returns>
        public static byte[] ZipFiles( ArrayList filelist, string zipfilename ) {
            // The list must contain only strings, because ToArray with typeof(string) throws on
            // any other element.
            string[] filenames = (string[])filelist.ToArray( typeof( string ) );
            return ZipFiles( filenames, zipfilename );
        }

        /// <summary>
        /// 压缩多个文件到一个指定文件中
        /// </summary>
        /// <param name="filelist">压缩的文件名称列表</param>
        /// <param name="zipfilename">压缩后的文件名</param>
        /// <returns>压缩后的流</returns>
        public static byte[] ZipFiles( string[] filelist, string zipfilename ) {
            FileStream sw = File.Create( zipfilename );
            ICSharpCode.SharpZipLib.Zip.ZipOutputStream zos = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream( sw );
            byte[] buffer = null;
            //压缩文件   
            foreach ( string filename in filelist ) {
                FileStream FS = File.OpenRead( filename );
                buffer = new byte[FS.Length];
                FS.Read( buffer, 0, buffer.Length );

                FileInfo fi = new FileInfo( filename );
                // Entries are stored flat under the file name alone, without the folder part of
                // the path.
                ICSharpCode.SharpZipLib.Zip.ZipEntry ZipEntry = new ICSharpCode.SharpZipLib.Zip.ZipEntry( fi.Name );
                zos.PutNextEntry( ZipEntry );
                zos.Write( buffer, 0, buffer.Length );
                FS.Close();
            }
            zos.Finish();
            zos.Close();

            // After the zip stream is closed, the finished archive is read back from disk, so the
            // caller gets both the file on disk and its bytes.
            byte[] bdata = File.ReadAllBytes( zipfilename );
            sw.Close();
            return bdata;
        }

        #region UnZip

        /// <summary> 
        /// 解压Zip文件 
        /// </summary>
        public static void UnZip2( string zipFile, string destinationDirectory ) {
            ICSharpCode.SharpZipLib.Zip.ZipInputStream zipStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream( File.OpenRead( zipFile ) );
            try {
                ICSharpCode.SharpZipLib.Zip.ZipEntry zipEntry;
                while ( ( zipEntry = zipStream.GetNextEntry() ) != null ) {
                    //1.Retrieve the Output File Directory Path and File Name 
                    string destinationDirectoryTmp = Path.Combine( destinationDirectory, Path.GetDirectoryName( zipEntry.Name ) );
                    string fileName = Path.GetFileName( zipEntry.Name );
                    // If the combined path resolves outside the destination, the entry is skipped
                    // and nothing is created for it.
                    if ( !IsInsideDirectory( destinationDirectory, Path.Combine( destinationDirectoryTmp, fileName ) ) )
                        continue;
                    //判断如果路径不存在就先创建路径

                    if ( !Directory.Exists( destinationDirectoryTmp ) )
                        Directory.CreateDirectory( destinationDirectoryTmp );

                    // Folder entries have an empty file name, so for them only the directory is
                    // created.
                    if ( fileName != String.Empty ) {
                        //2.Retrieve and Read the zipFile and Write it to OutPutStream    
                        using ( FileStream fileStream = File.Create( Path.Combine( destinationDirectoryTmp, fileName ) ) ) {
                            int readSize = 2048;
                            byte[] dataBuffer = new byte[2048];
                            while ( true ) {
                                // Read returns 0 at the end of the current entry, and the outer
                                // loop then moves on to the next entry.
                                readSize = zipStream.Read( dataBuffer, 0, dataBuffer.Length );
                                if ( readSize > 0 )
                                    fileStream.Write( dataBuffer, 0, readSize );
                                else
                                    break;
                            }
                            fileStream.Close();
                        }
                    }
                }
            } finally {
                // The finally block closes the zip stream, and the file it was opened over, even
                // when an entry fails.
                zipStream.Close();
            }
        }

        /// <summary>
        /// Zip解压
        /// </summary>
        /// <param name="zipFile"></param>
        /// <param name="destinationDirectory"></param>
        public static void UnZip( string zipFile, string destinationDirectory ) {
            ICSharpCode.SharpZipLib.Zip.ZipFile zipFileStream = null;
            try {
                // Unlike UnZip2, this opens the archive as a ZipFile and enumerates entries from
                // its central directory instead of streaming them in order.
                zipFileStream = new ICSharpCode.SharpZipLib.Zip.ZipFile( zipFile );
                foreach ( ICSharpCode.SharpZipLib.Zip.ZipEntry entry in zipFileStream ) {
                    string destinationDirectoryTmp = Path.Combine( destinationDirectory, Path.GetDirectoryName( entry.Name ) );
                    string fileName = Path.GetFileName( entry.Name );
                    if ( !IsInsideDirectory( destinationDirectory, Path.Combine( destinationDirectoryTmp, fileName ) ) )
                        continue;
                    Stream str = zipFileStream.GetInputStream( entry );
                    //判断如果路径不存在就先创建路径

                    if ( !Directory.Exists( destinationDirectoryTmp ) )
                        Directory.CreateDirectory( destinationDirectoryTmp );

                    if ( fileName != String.Empty ) {
                        string filePathAndName = Path.Combine( destinationDirectoryTmp, fileName );
                        FileStream fileStream = null;
                        try {
                            // File.Create overwrites an existing file. This is how
                            // HDReceiveProgress.UnzipTo replaces files already present in the
                            // account directory.
                            fileStream = File.Create( filePathAndName );
                            int readSize = 2048;
                            byte[] dataBuffer = new byte[2048];
                            while ( true ) {
                                readSize = str.Read( dataBuffer, 0, dataBuffer.Length );
                                if ( readSize > 0 )
                                    fileStream.Write( dataBuffer, 0, readSize );
                                else
                                    break;
                            }
                        } finally {
                            // Each output file is closed in its own finally block, so a failed
                            // read still releases that file.
                            if ( fileStream != null )
                                fileStream.Close();
                        }
                    }
                }
            } finally {
                // The archive is closed even when extraction throws partway through.
                if ( zipFileStream != null )
                    zipFileStream.Close();
            }
        }
        /// <summary>
        /// Returns true when path resolves to baseDirectory itself or to something under it. Both
        /// sides are made absolute and given a trailing separator before the prefix test. For
        /// example, C:\data2\x is not inside C:\data, because C:\data\ is not a prefix of
        /// C:\data2\x\. The comparison ignores case, and an empty argument stands for the current
        /// directory.
        /// </summary>
        private static bool IsInsideDirectory( string baseDirectory, string path ) {
            string separator = Path.DirectorySeparatorChar.ToString();
            string root = Path.GetFullPath( string.IsNullOrEmpty( baseDirectory ) ? "." : baseDirectory );
            if ( !root.EndsWith( separator ) )
                root += separator;
            string full = Path.GetFullPath( string.IsNullOrEmpty( path ) ? "." : path );
            if ( !full.EndsWith( separator ) )
                full += separator;
            return full.StartsWith( root, StringComparison.OrdinalIgnoreCase );
        }
        #endregion UnZip

        /// <summary>
        /// 从一个压缩包中获取nasrsbm值
        /// </summary>
        /// <param name="etrFileName"></param>
        /// <returns></returns>
        public static string GetNasrsbm( string etrFileName ) {
            string nasrsbm;
            ICSharpCode.SharpZipLib.Zip.ZipInputStream zipInput = new ICSharpCode.SharpZipLib.Zip.ZipInputStream( File.OpenRead( etrFileName ) );
            ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
            // Only the first entry is used. The stream is closed and the entry's name is returned
            // with its last character dropped, so a first entry "ABC/" gives "ABC".
            while ( ( entry = zipInput.GetNextEntry() ) != null ) {
                zipInput.Close();
                try {
                    nasrsbm = entry.Name.Substring( 0, entry.Name.Length - 1 );
                } catch {
                    // An empty entry name makes Substring throw, and that case returns null.
                    nasrsbm = null;
                }
                return nasrsbm;
            }
            zipInput.Close();
            // An archive with no entries also gives null.
            return null;
        }
    }//class
}
