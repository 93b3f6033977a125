/*
 * Moves files between the local disk and a server through the controller returned by
 * CxServer.GetController. Files of 2 MB or more are split into 1 MB parts. On upload, the first
 * part is sent by uploadFile and later parts by uploadFileTail. On download, parts are fetched by
 * offset and appended to a fresh local file, whose times are then set from the remote date.
 */
namespace DalvoTra.EtlFlowDesigner {
  using System;
  using System.IO;
	using System.Xml;
	
  public class CxFileTransfer {
    public static void UploadFile(CxServerConnectionDefinition serverConnection, byte[] localFileContent, string localFileDate, string remoteDirectory, string remoteFileName) {
			CxServer.GetController(serverConnection).uploadFile(remoteDirectory, remoteFileName, localFileDate, localFileContent);
    }

    public static void UploadFileTail(CxServerConnectionDefinition serverConnection, byte[] localFileContent, string localFileDate, string remoteDirectory, string remoteFileName) {
			CxServer.GetController(serverConnection).uploadFileTail(remoteDirectory, remoteFileName, localFileDate, localFileContent);
    }

    public static void UploadFile(CxServerConnectionDefinition serverConnection, string localFilePath, string remoteDirectory, string remoteFileName) {
      string LocalFileDate = CxUtils.FormatDateTime(File.GetLastWriteTime(localFilePath));
      
      byte[] LocalFileContent = null;
      using (FileStream LocalFile = new FileStream(localFilePath, FileMode.Open, FileAccess.Read)) {
        // Integer division makes this true for any length below 2 MB; for example, 1572864 bytes
        // gives 1, so such a file is sent in one call.
        if (LocalFile.Length / 1024/ 1024 <= 1){
          LocalFileContent = new byte[LocalFile.Length];
          LocalFile.Read(LocalFileContent, 0, LocalFileContent.Length);
          UploadFile(serverConnection, LocalFileContent, LocalFileDate, remoteDirectory, remoteFileName);
        } else {
          int PartSize = 1024 * 1024;
          LocalFileContent = new byte[PartSize];
          while(LocalFile.Position < LocalFile.Length) {
            LocalFile.Read(LocalFileContent, 0, PartSize);
            // Position equals PartSize only after the first read, so only the first part goes
            // through uploadFile and every later part through uploadFileTail.
            if(LocalFile.Position - PartSize == 0) {
              UploadFile(serverConnection, LocalFileContent, LocalFileDate, remoteDirectory, remoteFileName);
            } else {
              UploadFileTail(serverConnection, LocalFileContent, LocalFileDate, remoteDirectory, remoteFileName);
            }
            // Shrinks the buffer to the remaining bytes so the last call sends exactly that many;
            // a 2.5 MB file goes as 1 MB, 1 MB and 0.5 MB.
            if(LocalFile.Length - LocalFile.Position < PartSize) {
              PartSize = (int)(LocalFile.Length - LocalFile.Position);
              LocalFileContent = new byte[PartSize];
            }
          }
        }
      }
    }

    public static byte[] DownloadFile(CxServerConnectionDefinition serverConnection, string remoteDirectory, string remoteFileName) {
      byte[] Result = CxServer.GetController(serverConnection).downloadFile(remoteDirectory, remoteFileName);
      return Result;
    }

    public static byte[] DownloadFile(CxServerConnectionDefinition serverConnection, string remoteDirectory, string remoteFileName, int offset, int count) {
      byte[] Result = CxServer.GetController(serverConnection).downloadFilePart(remoteDirectory, remoteFileName, offset, count);
      return Result;
    }

    public static void DownloadFile(CxServerConnectionDefinition serverConnection, string localFilePath, string remoteDirectory, string remoteFileName, string remoteFileDate, int remoteFileSize) {
      // An existing file is deleted because the stream below appends; when no file exists, its
      // directory is created first.
      if (File.Exists(localFilePath)) {
        File.Delete(localFilePath);
      }else{
        Directory.CreateDirectory(CxUtils.GetDirectoryName(localFilePath));
      }

      int LocalFileSize = remoteFileSize;

      // Inside this block File names the stream, not System.IO.File; after the block it refers to
      // the static class again.
      using (FileStream File = new FileStream(localFilePath, FileMode.Append, FileAccess.Write)) {
        if (LocalFileSize / 1024 / 1024 <= 1) {
          Byte[] LocalFileContent = DownloadFile(serverConnection, remoteDirectory, remoteFileName);
          File.Write(LocalFileContent, 0, LocalFileContent.Length);
        } else {
          int PartSize = 1024 * 1024;
          int TotalCount = 0;
          int DownloadedTotalCount = 0;
          // For 2621440 bytes, offsets 0 and 1048576 fetch 1 MB each, then PartSize drops to
          // 524288 for offset 2097152. The loop ends once the downloaded count reaches the size.
          while ((TotalCount + PartSize <= LocalFileSize) && (LocalFileSize > DownloadedTotalCount)) {
            byte[] LocalFileContent = DownloadFile(serverConnection, remoteDirectory, remoteFileName, (int)TotalCount, PartSize);
            File.Write(LocalFileContent, 0, LocalFileContent.Length);
            DownloadedTotalCount += PartSize;
            TotalCount += PartSize;
            if (PartSize > LocalFileSize - DownloadedTotalCount) {
              PartSize = LocalFileSize - DownloadedTotalCount;
            }
          }
        }
      }
      // Both the creation time and the last-write time take the remote date, and only when a date
      // was given.
      if (CxUtils.NotEmpty(remoteFileDate)) {
        DateTime FileDate = CxUtils.ParseDateTime(remoteFileDate);
        File.SetCreationTime(localFilePath, FileDate);
        File.SetLastWriteTime(localFilePath, FileDate);
      }
    }

    public static XmlDocument GetRemoteFileSystem(CxServerConnectionDefinition serverConnection) {
      return CxXmlUtils.StringToDoc(CxServer.GetController(serverConnection).getFileSystem());
    }

    public static bool DeleteFile(CxServerConnectionDefinition serverConnection, string remoteDirectory, string remoteFileName) {
      return CxServer.GetController(serverConnection).deleteFile(remoteDirectory, remoteFileName);
    }
  }
}
