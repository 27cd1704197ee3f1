/*
 * Builds request addresses for a remote file-center service and calls it over HTTP to list nodes,
 * create folders, upload, rename, delete, move and download files. Two address families are used:
 * the "/node" and "/file" endpoints, which carry a token parameter, and the "!...action"
 * endpoints, which are used when a system type is nonzero or when original files are handled. Most
 * read and command calls go through GetWebRequest, which sends a GET and returns the body as UTF-8
 * text. Uploads POST the file with WebClient and parse the JSON reply into UploadResult. Downloads
 * and the existence check write into a "temp" folder resolved from the assembly's location, with
 * names kept inside it by CombineInFolder.
 */
using System;
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace GalveVik.GxFrameActiveX.FileCenterManager
{
    /// <summary>
    /// 文件中心操作工具类
    /// 此类中电子文件操作的方法：调用FileCenter的Rest风格接口，原理是：通过拼装出来http的地址，用WebClient方式调用服务，传输的数据用JSon方式传递
    /// </summary>
    class FileCenterUtil
    {
        /// <summary>
        /// GetWebRequest sends this agent string on every GET; IsExistFile and DownloadFile set a
        /// different agent string of their own on their WebClient.
        /// </summary>
        static readonly string DefaultUserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";

        #region 文件查看

        /// <summary>
        /// 获取节点信息
        /// </summary>
        /// <param name="nodeId">要查询的节点ID</param>
        /// <returns></returns>
        public static string GetNodesInfo(string FileCenterUrl, string nodeId)
        {
            // The reply is returned as raw text; UploadDir parses it as FileRoot JSON.
            string url = String.Format(FileCenterUrl + "/node/list.do?token=YOUR_TOKEN&nid={0}", nodeId);
            // The full address is logged before the request, so a failed call still leaves it in
            // the log.
            LogWriter.WriteLog(LogWriter.LogName, string.Format("查询接口：{0}", url));
            return GetWebRequest(url);
        }

        #endregion

        #region 上传文件

        /// <summary>
        /// Sends a GET and reads the whole response body as UTF-8. HttpWebRequest.GetResponse
        /// throws WebException for connection failures and error status codes, and the catch passes
        /// that on, so callers such as RenameFile and DelFile get an exception rather than false
        /// when the service cannot be reached.
        /// </summary>
        private static String GetWebRequest(String url)
        {
            try
            {
                var req = WebRequest.Create(url) as HttpWebRequest;
                req.Method = "GET";
                req.UserAgent = DefaultUserAgent;
                // Disposing both the response and the reader releases the connection after the
                // body is read.
                using (var res = req.GetResponse())
                using (var sr = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 上传文件，并返回FileNode节点信息
        /// </summary>
        /// <param name="pNodeId"></param>
        /// <param name="fileName"></param>
        /// <param name="isDel"></param>
        /// <returns></returns>
        public static FileNode UploadFile(string FileCenterUrl, string nodeId, string fileName, String OwnerModelName, bool isDel, int SystemType)
        {
            // Turning off Expect: 100-continue makes the POST send its body at once instead of
            // waiting for an interim reply. ServicePointManager settings are process-wide, so this
            // also affects later requests from the process.
            System.Net.ServicePointManager.Expect100Continue = false;
            try
            {
                // A SystemType of 0 selects the /file/upload.do address keyed by nid; any other
                // value selects og!upload.action, with nodeId used as ownerId together with
                // OwnerModelName.
                string url = SystemType.Equals(0) ? GetUploadUrl(FileCenterUrl, nodeId) : GetUploadUrlEx(FileCenterUrl, nodeId, OwnerModelName);

                byte[] _responseArray;
                using (WebClient wc = new WebClient())
                {
                    // WebClient.UploadFile sends the file as multipart/form-data and returns the
                    // response body. An HTTP error raises WebException, which the catch below
                    // turns into null.
                    _responseArray = wc.UploadFile(url, "POST", fileName);
                }

                //解析返回数据
                string strUploadResult = Encoding.UTF8.GetString(_responseArray);
                UploadResult uploadResult;

                // The reply is expected in the shape documented on UploadResult, for example
                // {"file":{...},"type":0}.
                uploadResult = JsonExplain.JsonConvertToObject<UploadResult>(strUploadResult);
                // The local file is deleted only when the server's reply holds the stored file.
                if (isDel && uploadResult.file != null)
                {
                    FileInfo delFileInfo = new FileInfo(fileName);
                    delFileInfo.Delete();
                }

                // The result is the server's node for the stored file, or null when the reply held
                // no file.
                return uploadResult.file;
            }
            catch (System.Exception ex)
            {
                // Every failure, network or parsing, is logged and ends in null; callers must
                // treat null as a failed upload.
                LogWriter.WriteLog(LogWriter.LogName, string.Format("上传文件【{0}】，异常：{1}", fileName, ex.Message));
                return null;
            }
        }

        /// <summary>
        /// Works like UploadFile, with these differences: it first checks that the local file
        /// exists (showing a message box and returning null if it does not), it computes the file's
        /// folder path relative to selFolderName, it logs success with SLBH and ProID, and it
        /// rethrows failures instead of returning null.
        /// </summary>
        public static FileNode UploadFileEx(string FileCenterUrl, string nodeId, string selFolderName, String fileName, bool isDel, bool bIsCreateParentFolder, string SLBH, string ProID, int SysType)
        {
            //验证上传文件是否存在
            if (!File.Exists(fileName))
            {
                System.Windows.Forms.MessageBox.Show(string.Format("文件【{0}】不存在。", fileName));
                return null;
            }
            //selFolderName 上传文件到选择的文件夹，其路径为上传文件所在目录的相对路径
            System.Net.ServicePointManager.Expect100Continue = false;
            try
            {
                //获取上传地址
                bool isCreateParentFolder = global::FileCenterManager.CommFun.GetNodeValue("//创建文件夹", "").Equals("是");
                // The "创建文件夹" configuration value decides whether the relative path keeps the
                // selected folder's own name; the bIsCreateParentFolder argument separately
                // decides whether the path is sent at all.
                FileInfo fileInfo = new FileInfo(fileName);
                string path = fileInfo.Directory.FullName;
                //上传文件的相对目录，当选择创建文件夹时相对路径需要包含创建的父文件夹
                int iFolderIndex = (path + Path.DirectorySeparatorChar).IndexOf(Path.DirectorySeparatorChar + selFolderName + Path.DirectorySeparatorChar) + 1;//选择的文件夹在路径中的位置
                // For example, with file C:\scan\Batch\sub\a.pdf and selFolderName "Batch", the
                // search text is "C:\scan\Batch\sub\" and the index is 7 + 1 = 8. With folder
                // creation on, the result is Substring(8) = "Batch\sub"; with it off, the result
                // is Substring(13) = "\sub". A file placed directly in Batch gives "" when folder
                // creation is off. If the folder name is not in the path, the index is 0.
                path = isCreateParentFolder ? path.Substring(iFolderIndex) : path.Substring(iFolderIndex + selFolderName.Length);
                string url = string.Empty;
                if (SysType == 0)
                {
                    // When SysType is 0, the path-aware address is used, and GetUploadUrl adds the
                    // path only if bIsCreateParentFolder is true and the path is non-empty.
                    url = GetUploadUrl(FileCenterUrl, nodeId, path, bIsCreateParentFolder);
                }
                else
                {
                    // For any other SysType, selFolderName is passed as the owner model name and
                    // the computed relative path is not used.
                    url = GetUploadUrlEx(FileCenterUrl, nodeId, selFolderName);
                }


                byte[] _responseArray;
                using (WebClient wc = new WebClient())
                {
                    _responseArray = wc.UploadFile(url, "POST", fileName);
                }

                //解析返回数据
                string strUploadResult = Encoding.UTF8.GetString(_responseArray);
                _responseArray = null;
                UploadResult uploadResult;
                uploadResult = JsonExplain.JsonConvertToObject<UploadResult>(strUploadResult);
                // As in UploadFile, the local file is removed only when the reply holds the stored file.
                if (isDel && uploadResult.file != null)
                {
                    FileInfo delFileInfo = new FileInfo(fileName);
                    delFileInfo.Delete();
                }

                // This success log is written only after the upload, the parse and the optional
                // local delete have all completed without an exception.
                LogWriter.WriteLog(LogWriter.LogName, string.Format("上传文件【{0}】成功，受理编号：{1}", fileName, SLBH), ProID, true);
                return uploadResult.file;
            }
            catch (System.Exception ex)
            {
                LogWriter.WriteLog(LogWriter.LogName, string.Format("上传文件【{0}】，异常：{1}", fileName, ex.Message));
                // Because the exception is rethrown, callers of UploadFileEx must catch it;
                // UploadFile instead returns null on failure.
                throw ex;
            }
        }

        /// <summary>
        /// 上传文件目录
        /// </summary>
        /// <param name="pNodeID">父节点</param>
        /// <param name="FileCenterUrl">文件中心地址</param>
        /// <param name="selFolderName">文件夹名称</param>
        public static FileRoot UploadDir(string pNodeID, string FileCenterUrl, string selFolderName)
        {
            try
            {
                //创建子文件夹
                string url = GetEditUrl(FileCenterUrl, pNodeID, selFolderName);
                // The first request creates the folder under pNodeID through node/edit.do. An
                // empty reply ends with null, and no listing request is made.
                string strEditResult = GetWebRequest(url);
                if (string.IsNullOrEmpty(strEditResult))
                {
                    return null;
                }
                // The edit reply is parsed as EditResult, and its id is the new folder's node id.
                EditResult result = JsonExplain.JsonConvertToObject<EditResult>(strEditResult);
                if (result != null)
                {
                    string nodeId = result.id;
                    // The second request lists the new node, and its reply is parsed as FileRoot
                    // for the caller.
                    string childStr = GetNodesInfo(FileCenterUrl, nodeId);
                    return JsonExplain.JsonConvertToObject<FileRoot>(childStr);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 确定所选节点ID是否是文件
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public static bool IsExistFile(string FileCenterUrl, string nodeId)
        {
            // Checks whether the node is a downloadable file by fetching it through file/get.do
            // into the temp folder under the nodeId name and then deleting the copy. True means
            // the download left a file behind. Any exception, including an HTTP error reply, is
            // logged and gives false.
            WebClient wc = new WebClient();
            try
            {
                //*********************************设置代理服务器************************
                string location = Assembly.GetExecutingAssembly().Location + @"\..\temp";
                if (!Directory.Exists(location))
                {
                    Directory.CreateDirectory(location);
                }
                // CombineInFolder throws ArgumentException when nodeId would resolve outside the
                // temp folder, for example "..\x". The catch below turns that into false.
                string CurrPath = CombineInFolder(location, nodeId);
                Uri refererUri = new Uri("http://www.proxy4free.com/page9.html");
                string _url = string.Format(FileCenterUrl + "/file/get.do?token=YOUR_TOKEN&fid={0}", nodeId);
                // The Referer header is built from the scheme and host of refererUri, followed by
                // "/".
                wc.Headers[HttpRequestHeader.Referer] = "http://" + refererUri.Host + "/";
                // The client uses the system default proxy, authenticated with the current Windows
                // user's credentials.
                wc.Proxy = WebRequest.DefaultWebProxy;
                wc.Proxy.Credentials = CredentialCache.DefaultCredentials;
                wc.Headers[HttpRequestHeader.CacheControl] = "No-Transform";
                wc.Headers[HttpRequestHeader.UserAgent] = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                wc.DownloadFile(_url, CurrPath);

                if (File.Exists(CurrPath))
                {
                    File.Delete(CurrPath);
                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                LogWriter.WriteLog(LogWriter.LogName, string.Format("下载文件异常：{0}", ex.Message));
                return false;
            }
            finally
            {
                // The client is disposed on every path, including the early returns and the catch.
                wc.Dispose();
            }
        }

        /// <summary>
        /// 文件改名
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        public static bool RenameFile(string FileCenterUrl, string nodeId, string newName)
        {
            // Uri.EscapeDataString encodes the new name, so "a b" is sent as "a%20b" and non-ASCII
            // names arrive intact.
            string url = String.Format(FileCenterUrl + "/node/edit.do?token=YOUR_TOKEN&nid={0}&name={1}", nodeId, Uri.EscapeDataString(newName));
            string renameResult = GetWebRequest(url);
            // The reply is judged as text. An empty body, or one containing "false" in any letter
            // case such as {"success":false}, counts as failure; any other body counts as success.
            if (string.IsNullOrEmpty(renameResult) || renameResult.ToUpper().Contains("FALSE"))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        ///  删除节点
        /// </summary>
        /// <param name="nodeId"></param>
        public static bool DelFile(string FileCenterUrl, string nodeId)
        {
            // Deletes the node through node/del.do, using the same empty-or-"FALSE" test on the
            // reply as RenameFile.
            string url = String.Format(FileCenterUrl + "/node/del.do?token=YOUR_TOKEN&nid={0}", nodeId);
            string DelResult = GetWebRequest(url);
            if (string.IsNullOrEmpty(DelResult) || DelResult.ToUpper().Contains("FALSE"))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 将选中节点转至制定节点
        /// </summary>
        /// <param name="perentId"></param>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public static bool ChangeFileFolder(string FileCenterUrl, string perentId, string nodeId)
        {
            // dnid is the destination parent and nid is the node being moved.
            String url = String.Format(FileCenterUrl + "/node/move.do?token=YOUR_TOKEN&dnid={0}&nid={1}", perentId, nodeId);
            string moveResult = GetWebRequest(url);
            if (string.IsNullOrEmpty(moveResult) || moveResult.ToUpper().Contains("FALSE"))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region 创建节点
        /// <summary>
        /// 获取节点创建时的URL
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="sFolderName"></param>
        /// <returns></returns>
        private static String GetEditUrl(string FileCenterUrl, string nodeId, String sFolderName)
        {
            // Builds the folder-creation address: pnid is the parent node, the name is escaped,
            // and the description is a stamp made of the current date plus a random number.
            try
            {
                Random r = new Random();
                string date = System.DateTime.Now.ToString("yyyyMMdd");
                // r.Next(10000) yields 0 to 9999 and is padded to four digits, so 42 becomes
                // "0042". The description is therefore the eight-digit yyyyMMdd date followed by
                // four digits.
                string description = date + r.Next(10000).ToString().PadLeft(4, '0');
                string url = String.Format(FileCenterUrl + "/node/edit.do?token=YOUR_TOKEN&pnid={0}&name={1}&description={2}", nodeId, Uri.EscapeDataString(sFolderName), description);
                return url;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 获取上传地址

        /// <summary>
        /// 上传文件的URL
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        private static String GetUploadUrl(string FileCenterUrl, String nodeId)
        {
            Random r = new Random();
            string date = System.DateTime.Now.ToString("yyyyMMdd");
            // rdnum has the same date-plus-four-digit form as the folder description in
            // GetEditUrl.
            string rdnum = date + r.Next(10000).ToString().PadLeft(4, '0');

            // The address always carries cover=true and places the file directly under nid, with
            // no path.
            string url = String.Format(FileCenterUrl + "/file/upload.do?token=YOUR_TOKEN&nid={0}&rdnum={1}&cover=true", nodeId, rdnum);
            return url;
        }

        /// <summary>
        /// 上传文件，由于目录不存在先创建目录
        /// </summary>
        /// <param name="nodeId">上传文件的节点</param>
        /// <param name="sPath">相对路径</param>
        /// <param name="blIsCreateRoot">是否创建根目录</param>
        /// <returns></returns>
        private static String GetUploadUrl(string FileCenterUrl, String nodeId, String sPath, bool blIsCreateRoot)
        {
            String url = String.Empty;
            Random r = new Random();
            string date = System.DateTime.Now.ToString("yyyyMMdd");
            string rdnum = date + r.Next(10000).ToString().PadLeft(4, '0');

            // The path is added only when folder creation is requested and there is a path. It is
            // escaped, so "Batch\sub" is sent as "Batch%5Csub".
            if (blIsCreateRoot && !string.IsNullOrEmpty(sPath))
            {
                url = String.Format(FileCenterUrl + "/file/upload.do?token=YOUR_TOKEN&nid={0}&path={1}&rdnum={2}&cover=true", nodeId, Uri.EscapeDataString(sPath), rdnum);
            }
            else
            {
                url = String.Format(FileCenterUrl + "/file/upload.do?token=YOUR_TOKEN&nid={0}&rdnum={1}&cover=true", nodeId, rdnum);
            }

            return url;
        }
        #endregion

        #region 文件下载
        /// <summary>
        /// 获取下载的URL地址
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public static string GetDownloadUrl(string FileCenterUrl, string nodeId)
        {
            // Builds the same get.do address that IsExistFile builds; callers pass it to
            // DownloadFile.
            return String.Format(FileCenterUrl + "/file/get.do?token=YOUR_TOKEN&fid={0}", nodeId);
        }
        #endregion

        #region 文件下载
        /// <summary>
        /// 下载文件到临时文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fileName"></param>
        /// <param name="CoverFile"></param>
        /// <returns></returns>
        public static string DownloadFile(String url, String fileName, bool CoverFile)
        {
            // Downloads url into the temp folder under fileName and returns the local path. When
            // the download fails, it logs the address, shows the error in a message box and
            // returns null.
            WebClient wc = new WebClient();
            Uri refererUri = new Uri("http://www.proxy4free.com/page9.html");
            try
            {
                String savePath = Assembly.GetExecutingAssembly().Location + @"\..\temp";

                if (!Directory.Exists(savePath))
                {
                    Directory.CreateDirectory(savePath);
                }
                // An invalid fileName makes CombineInFolder throw ArgumentException, which goes
                // through the same catch, so the result is a message box and null.
                string CurrPath = CombineInFolder(savePath, fileName);
                if (File.Exists(CurrPath))
                {
                    // When CoverFile is false, an existing copy is returned without contacting the
                    // server; when it is true, the copy is deleted and downloaded again.
                    if (!CoverFile)
                    {
                        return CurrPath;
                    }
                    else
                        File.Delete(CurrPath);
                }

                wc.Headers[HttpRequestHeader.Referer] = "http://" + refererUri.Host + "/";
                wc.Proxy = WebRequest.DefaultWebProxy;
                wc.Proxy.Credentials = CredentialCache.DefaultCredentials;
                wc.Headers[HttpRequestHeader.CacheControl] = "No-Transform";
                wc.Headers[HttpRequestHeader.UserAgent] = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                wc.DownloadFile(url, CurrPath);

                return CurrPath;
            }
            catch (System.Exception ex)
            {
                // The log records the address so it can be opened by hand; the user sees the
                // exception message separately.
                LogWriter.WriteLog(LogWriter.LogName, string.Format("下载文件异常，请将地址【{0}】输入网址尝试运行。", url));
                MessageBox.Show(string.Format("下载文件异常：{0}", ex.Message));
                return null;
            }
            finally
            {
                wc.Dispose();
            }
        }

        /// <summary>
        /// 拼接目录与文件名，并确认结果位于该目录内
        /// </summary>
        private static string CombineInFolder(string folder, string name)
        {
            // Returns folder + "\" + name, but only after checking that the normalized result lies
            // inside the folder.
            string combined = folder + "\\" + name;
            // The folder's full path gets exactly one trailing separator, so "C:\a\temp2\x" does
            // not match the prefix "C:\a\temp\".
            string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(combined);
            // For example, a name of "..\x.dll" under C:\a\temp resolves to C:\a\x.dll, which
            // lacks the prefix, so the method throws. The comparison ignores case, as Windows
            // paths do.
            if (!full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException(string.Format("文件名【{0}】无效。", name));
            }
            return combined;
        }
        #endregion

        #region ------------------原始文件功能（包括原始文件的操作，创建，移动，删除，更改名称）---------------------------
        /// <summary>
        /// 查询子节点列表（过滤文件夹）
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public static string GetNodesInfo(string sFileCenterUrl, string nodeId, string modelName)
        {
            // Lists children through the archive action, using id and ownerModelName and no token,
            // and logs the address as the other overload does.
            string url = string.Format(sFileCenterUrl + "/archive!doList.action?id={0}&ownerModelName={1}", nodeId, modelName);
            LogWriter.WriteLog(LogWriter.LogName, string.Format("查询接口：{0}", url));
            return GetWebRequest(url);
        }

        /// <summary>
        /// 获取下载的URL地址
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public static string GetDownloadUrlEx(string FileCenterUrl, string nodeId)
        {
            // Pairs with GetDownloadUrl; the address is meant for DownloadFile and targets
            // original files through og!get.action.
            return String.Format(FileCenterUrl + "/og!get.action?id={0}", nodeId);
        }

        /// <summary>
        /// 上传文件的URL
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        private static String GetUploadUrlEx(string FileCenterUrl, string ownerId, string OwnerModelName)
        {
            // UploadFile uses this address when SystemType is nonzero, and UploadFileEx uses it
            // when SysType is nonzero.
            string url = string.Format(FileCenterUrl + "/og!upload.action?ownerId={0}&ownerModelName={1}", ownerId, OwnerModelName);
            return url;
        }

        /// <summary>
        ///  删除文件(原始文件)
        /// </summary>
        /// <param name="nodeId"></param>
        public static void DeleteFileEx(string FileCenterUrl, string nodeId)
        {
            string url = string.Format(FileCenterUrl + "/og!delete.action?fid={0}", nodeId);
            // The reply is not examined, so only an exception from GetWebRequest reports a
            // failure.
            GetWebRequest(url);
        }

        /// <summary>
        /// 将选中节点转至制定节点
        /// </summary>
        /// <param name="perentId"></param>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public static bool ChangeFileFolder(string FileCenterUrl, string perentId, string nodeId, string ownerModelName)
        {

            // Moves an original file to owner perentId, using the same empty-or-"FALSE" reply test
            // as the other ChangeFileFolder overload.
            String url = string.Format(FileCenterUrl + "/og!originalMove.action?fid={0}&ownerId={1}&ownerModelName={2}", nodeId, perentId, ownerModelName);
            string moveResult = GetWebRequest(url);
            if (string.IsNullOrEmpty(moveResult) || moveResult.ToUpper().Contains("FALSE"))
                return false;
            else
                return true;


        }

        /// <summary>
        /// 修改文件（原始文件）名称
        /// </summary>
        /// <param name="FileCenterUrl"></param>
        /// <param name="fromName"></param>
        /// <param name="toName"></param>
        /// <param name="ownerId"></param>
        /// <param name="modelName"></param>
        /// <param name="fid"></param>
        public static void RenameFile(string FileCenterUrl, string fromName, string toName, string ownerId, string modelName, string fid)
        {
            // dirName is sent empty, only fromName and toName are escaped, and the reply is
            // ignored, so only an exception reports failure.
            string url = string.Format(FileCenterUrl + "/og!renameDirFile.action?dirName=&fromName={0}&toName={1}&ownerId={2}&modelName={3}&fid={4}", Uri.EscapeDataString(fromName), Uri.EscapeDataString(toName), ownerId, modelName, fid);
            GetWebRequest(url);
        }

        #endregion

        #region 实体转Json

        /// <summary>
        /// 从Josn转换到对象（可以解析对象）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public static T FromJsonTo<T>(string jsonString)
        {
            // The text is encoded as UTF-8 and read by DataContractJsonSerializer, which matches
            // JSON keys to DataMember names. The casing of properties such as FileNode.childCount
            // must therefore match the keys. Malformed JSON throws SerializationException.
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString)))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(ms);
            }
        }

        /// <summary>
        /// 实体转换Josn字符串
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ToJsJson<T>(object obj)
        {
            // The serializer is built for T, writes obj to memory, and the resulting bytes are
            // decoded as UTF-8. DataMember Order fixes the order of members in the output.
            DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream msObj = new MemoryStream())
            {
                js.WriteObject(msObj, obj);
                return Encoding.UTF8.GetString(msObj.ToArray());
            }
        }
        #endregion
    }

    /// <summary>
    /// 组织机构节点信息
    /// </summary>
    [DataContract]
    public class FileNode
    {
        /// <summary>
        /// 节点下子叶节点个数
        /// </summary>
        [DataMember(Order = 0)]
        public int childCount { get; set; }
        
        /// <summary>
        /// 图表位置，Index页面的处理
        /// </summary>
        [DataMember(Order = 1)]
        public string icon { get; set; }

        /// <summary>
        /// 节点的ID
        /// </summary>
        [DataMember(Order = 2)]
        public string id { get; set; }

        /// <summary>
        /// 节点名称
        /// </summary>
        [DataMember(Order = 3)]
        public string name { get; set; }

        /// <summary>
        /// 父节点ID
        /// </summary>
        [DataMember(Order = 4)]
        public string parentId { get; set; }

        /// <summary>
        /// 没用的scope
        /// </summary>
        [DataMember(Order = 5)]
        public string scope { get; set; }

        /// <summary>
        /// 文件的后缀名
         ///1=.DOC，2=.TXT，3=.DWG，4=.PDF，5=.JPG/GIF/PNG/BMP/SVG/PSD/WMF，6=其它，7=.TIF
        /// </summary>
        [DataMember(Order = 6)]
        public int type { get; set; }
      
        /// <summary>
        /// 节点更新时间
        /// </summary>
        [DataMember(Order = 7)]
        public string updateTime { get; set; }

        /// <summary>
        /// 关联相关业务
        /// </summary>
        [DataMember(Order = 8)]
        public string modelName { get; set; }

        /// <summary>
        /// 相关信息
        /// </summary>
        [DataMember(Order = 9)]
        public int pageCount { get; set; }
    }

    /// <summary>
    /// 项目文件数量
    /// </summary>
    [DataContract]
    public class ProFileInfoSet
    {
        /// <summary>
        /// 项目文件数量
        /// </summary>
        [DataMember(Order = 0)]
        public FileCountInfo[] FileCountInfos { get; set; }
    }

    /// <summary>
    /// 项目文件数量
    /// </summary>
    [DataContract]
    public class FileCountInfo
    {
        /// <summary>
        /// 节点名称
        /// </summary>
        [DataMember(Order = 0)]
        public string ProName { get; set; }

        /// <summary>
        /// 文件数量
        /// </summary>
        [DataMember(Order = 1)]
        public int Count { get; set; }

        /// <summary>
        /// Index在Count查询时开始位置
        /// </summary>
        public int StartIndex { get; set; }

        /// <summary>
        /// Index在Count查询时终止位置
        /// </summary>
        public int EndIndex { get; set; }
    }
}
