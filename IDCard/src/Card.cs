/*
 * Reads an identity card through the sdtapi.dll reader functions and parses the card's fixed-width
 * UTF-16 text into string properties. It also converts the card photo with WltRS.dll into a bitmap
 * under a Photo folder in the application base directory. ReadCard takes its port mode and number
 * from config.ini and calls the reader in the order open (serial only), start find, select, read
 * base message, close (serial only). ReadCard and Dispose share the picture field and the Photo
 * folder: each read clears the folder and reloads picture, and Dispose releases picture before
 * deleting the folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GxFrameActiveX;
using System.Collections;
using System.Drawing;
namespace IDCard
{
    public class Card : IDisposable
    {
        #region 构造函数

        /// <summary>
        /// Every instance builds its own code-to-name table; SortedList.Add throws on a repeated
        /// key, so the codes added here must stay unique.
        /// </summary>
        public Card()
        {
            //中国56民族对照表
            NationL.Add("01", "汉族");
            NationL.Add("02", "蒙古族");
            NationL.Add("03", "回族");
            NationL.Add("04", "藏族");
            NationL.Add("05", "维吾尔族");
            NationL.Add("06", "苗族");
            NationL.Add("07", "彝族");
            NationL.Add("08", "壮族");
            NationL.Add("09", "布依族");
            NationL.Add("10", "朝鲜族");
            NationL.Add("11", "满族");
            NationL.Add("12", "侗族");
            NationL.Add("13", "瑶族");
            NationL.Add("14", "白族");
            NationL.Add("15", "土家族");
            NationL.Add("16", "哈尼族");
            NationL.Add("17", "哈萨克族");
            NationL.Add("18", "傣族");
            NationL.Add("19", "黎族");
            NationL.Add("20", "傈僳族");
            NationL.Add("21", "佤族");
            NationL.Add("22", "畲族");
            NationL.Add("23", "高山族");
            NationL.Add("24", "拉祜族");
            NationL.Add("25", "水族");
            NationL.Add("26", "东乡族");
            NationL.Add("27", "纳西族");
            NationL.Add("28", "景颇族");
            NationL.Add("29", "柯尔克孜族");
            NationL.Add("30", "土族");
            NationL.Add("31", "达翰尔族");
            NationL.Add("32", "仫佬族");
            NationL.Add("33", "羌族");
            NationL.Add("34", "布朗族");
            NationL.Add("35", "撒拉族");
            NationL.Add("36", "毛南族");
            NationL.Add("37", "仡佬族");
            NationL.Add("38", "锡伯族");
            NationL.Add("39", "阿昌族");
            NationL.Add("40", "普米族");
            NationL.Add("41", "塔吉克族");
            NationL.Add("42", "怒族");
            NationL.Add("43", "乌孜别克族");
            NationL.Add("44", "俄罗斯族");
            NationL.Add("45", "鄂温克族");
            NationL.Add("46", "德昂族");
            NationL.Add("47", "保安族");
            NationL.Add("48", "裕固族");
            NationL.Add("49", "京族");
            NationL.Add("50", "塔塔尔族");
            NationL.Add("51", "独龙族");
            NationL.Add("52", "鄂伦春族");
            NationL.Add("53", "赫哲族");
            NationL.Add("54", "门巴族");
            NationL.Add("55", "珞巴族");
            NationL.Add("56", "基诺族");
            NationL.Add("57", "其它");
            NationL.Add("58", "外国人入籍");

        }

        #endregion

        #region 德尔相关方法声明

        //打开串行口 0x90-成功 其他-失败
        [DllImport("sdtapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 SDT_OpenPort(Int32 iPort);

        //关闭串行口
        [DllImport("sdtapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 SDT_ClosePort(Int32 iPort);

        /// <summary>
        /// Returns a status code; ReadCard goes on to selection only when this returns 0x9f.
        /// </summary>
        [DllImport("sdtapi.dll", CallingConvention = CallingConvention.StdCall)]
        static extern Int32 SDT_StartFindIDCard(Int32 iPort, Byte[] pucManaInfo, Int32 iIfOpen);

        /// <summary>
        /// Fills pucManaMsg, which ReadCard allocates with 8 bytes.
        /// </summary>
        [DllImport("sdtapi.dll", CallingConvention = CallingConvention.StdCall)]
        static extern Int32 SDT_SelectIDCard(Int32 iPort, Byte[] pucManaMsg, Int32 iIfOpen);

        /// <summary>
        /// ReadCard passes both lengths in as 0 and never reads them back; it slices the text by
        /// fixed offsets instead.
        /// </summary>
        [DllImport("sdtapi.dll", CallingConvention = CallingConvention.StdCall)]
        static extern Int32 SDT_ReadBaseMsg(Int32 iPort, Byte[] pucCHMsg, ref UInt32 puiCHMsgLen, Byte[] pucPHMsg, ref UInt32 puiPHMsgLen, Int32 iIfOpen);



        //引用DLL,用于解析Wlt文件,调用其中的GetBmp函数
        [DllImport("WltRS.dll", CallingConvention = CallingConvention.StdCall)]
        static extern Int32 GetBmp(String Wlt_File, Int32 intf);

        #endregion

        #region 属性

        private string cardId;

        /// <summary>
        /// Holds the 18-character slice taken from the card text, untrimmed.
        /// </summary>
        public string CardId
        {
            get { return cardId; }
            set { cardId = value; }
        }
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string sex;

        /// <summary>
        /// Holds the text for "1" or "2"; any other code is kept as the raw one-character value.
        /// </summary>
        public string Sex
        {
            get { return sex; }
            set { sex = value; }
        }
        private string nation;

        /// <summary>
        /// Holds the name from NationL when the two-digit code is listed, otherwise the raw code.
        /// </summary>
        public string Nation
        {
            get { return nation; }
            set { nation = value; }
        }
        private string date;

        /// <summary>
        /// Holds the 8-character birth date slice exactly as read.
        /// </summary>
        public string Date
        {
            get { return date; }
            set { date = value; }
        }
        private string address;

        public string Address
        {
            get { return address; }
            set { address = value; }
        }
        private string organ;

        public string Organ
        {
            get { return organ; }
            set { organ = value; }
        }
        private string begin;

        /// <summary>
        /// Holds the 8-character start-of-validity slice, in yyyymmdd form per the parsing comment.
        /// </summary>
        public string Begin
        {
            get { return begin; }
            set { begin = value; }
        }
        private string end;

        /// <summary>
        /// Holds the 8-character end-of-validity slice, in the same form as Begin.
        /// </summary>
        public string End
        {
            get { return end; }
            set { end = value; }
        }
        private Image picture;

        /// <summary>
        /// Null after a read whose bitmap conversion or load failed; it keeps the bitmap file open,
        /// which is why it is disposed before the Photo folder is cleared or deleted.
        /// </summary>
        public Image Picture
        {
            get { return picture; }
            set { picture = value; }
        }
        private string photoPath;

        /// <summary>
        /// Set to the expected .bmp path on each read, even when no bitmap was produced.
        /// </summary>
        public string PhotoPath
        {
            get { return photoPath; }
            set { photoPath = value; }
        }
        #endregion

        #region 方法相关变量声明
        //是否已经释放资源
        private bool IsDisposed = false;

        /// <summary>
        /// Keys are two-character strings, so ReadCard must look up the exact two-digit slice such
        /// as "05", not a number.
        /// </summary>
        private SortedList NationL = new SortedList();

        //定义读卡完毕的事件
        public event De_ReadICCardComplete ReadICCardComplete;
        /// <summary>
        /// Takes no arguments, so subscribers get no card data through the call itself.
        /// </summary>
        public delegate void De_ReadICCardComplete();
        #endregion

        #region 辅助方法方法声明
        /// <summary>
        /// 删除指定目录的函数
        /// </summary>
        /// <param name="dir">指定的目录</param>
        private static void DeleteFolder(string dir)
        {
            // Removes the entries inside dir but leaves dir itself in place.
            foreach (string d in Directory.GetFileSystemEntries(dir))
            {
                // File.Exists is false for a directory path, so directories fall to the else
                // branch.
                if (File.Exists(d))//先看看 是否是目录
                {
                    //如果不是目录，则是文件，那么直接删除
                    FileInfo fi = new FileInfo(d);
                    // The read-only flag is cleared first because File.Delete refuses read-only
                    // files.
                    if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                        fi.Attributes = FileAttributes.Normal;
                    File.Delete(d);
                }
                else
                {
                    //如果是目录，则必须先删除目录下的文件

                    DirectoryInfo d1 = new DirectoryInfo(d);
                    // A subdirectory is recursed into only when it holds files directly;
                    // Directory.Delete then removes it, which requires it to be empty.
                    if (d1.GetFiles().Length != 0)
                    {
                        //d1下有文件，则删除文件
                        DeleteFolder(d1.FullName);////递归删除子文件夹 
                    }
                    //然后才可以删除目录
                    Directory.Delete(d);
                }
            }
        }

        /// <summary>
        /// 删除指定目录（不包指定目录的一层，而是去除此目录下的子目录和文件）
        /// </summary>
        /// <param name="dir"></param>
        private static void DeleteFolder1(string dir)
        {
            // Clears the contents of dir the same way, keeping dir itself.
            foreach (string d in Directory.GetFileSystemEntries(dir))
            {
                if (File.Exists(d))//先看看 是否是目录
                {
                    //如果不是目录，则是文件，那么直接删除
                    FileInfo fi = new FileInfo(d);
                    if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                        fi.Attributes = FileAttributes.Normal;
                    File.Delete(d);
                }
                else
                {
                    // Empties the subdirectory first, since Directory.Delete without the recursive
                    // flag needs an empty directory.
                    DeleteFolder(d);
                    Directory.Delete(d);
                }
            }
        }
        #endregion


        #region 使用方法
        /// <summary>
        /// 读卡
        /// </summary>
        /// <returns></returns>
        public bool ReadCard()
        {
            IniFile config = new IniFile("config.ini");
            // The int.Parse calls sit outside the try, so a non-numeric config value throws a
            // FormatException to the caller instead of returning false.
            int mode = int.Parse(config.ReadString("基本配置", "端口模式", "1"));     //1-USB，0-串口
            // In USB mode this value, default 1001, is the port; serial mode overwrites it below.
            int iPort = int.Parse(config.ReadString("基本配置", "USB端口", "1001"));
            try
            {
                Byte[] pucManaInfo = new Byte[4];    //存储追加认证求得随机数据
                Byte[] pucManaMsg = new Byte[8];     //存储选卡命令返回的卡片识别号码
                Byte[] pucCHMsg = new Byte[255];     //存储解析好的文本信息
                Byte[] pucPHMsg = new Byte[1024];    //存储身份证原始的照片文件信息
                UInt32 puiCHMsgLen = 0;              //文本数据
                UInt32 puiPHMsgLen = 0;              //相片数据
                Int32 st = -1;
                // The port is opened and closed explicitly only in serial mode; in USB mode the
                // mode value 1 goes to each call as iIfOpen.
                if (mode == 0)
                {
                    iPort = int.Parse(config.ReadString("基本配置", "串口", "1"));
                    st = SDT_OpenPort(iPort);
                    // Opening succeeds only with 0x90; any other status is shown and the port is
                    // closed before returning.
                    if (st != 0x90)
                    {
                        MessageBox.Show("无效的串口号（1-16）: " + st);
                        SDT_ClosePort(iPort);                       //SDTAPI调用顺序：open start select readmsg close
                        return false;
                    }
                }
                // mode doubles as the iIfOpen argument here and in the two calls that follow.
                st = SDT_StartFindIDCard(iPort, pucManaInfo, mode);
                MessageBox.Show(st.ToString());
                #region 调用步骤
                // Only 0x9f continues to a read; 0x01 returns true without touching the
                // properties, and any other status returns false. The port is not closed on either
                // of those two paths.
                if (st == 0x9f)
                {
                    st = SDT_SelectIDCard(iPort, pucManaMsg, mode);         //追加认证
                    MessageBox.Show(st.ToString());
                    if (st != 0x90)
                    {
                        closePort(iPort, mode);
                        return false;
                    }
                    st = SDT_ReadBaseMsg(iPort, pucCHMsg, ref puiCHMsgLen, pucPHMsg, ref puiPHMsgLen, mode);
                    MessageBox.Show(st.ToString());
                    if (st != 0x90)
                    {
                        closePort(iPort, mode);
                        return false;
                    }
                    // The buffer is decoded as UTF-16, so each field length below counts
                    // characters, two bytes each.
                    String s = System.Text.Encoding.Unicode.GetString(pucCHMsg);
                    MessageBox.Show(s);
                    // Character offsets, traced: name 0–14, sex 15, nation 16–17, birth date
                    // 18–25, address 26–60, id 61–78, issuer 79–93, begin 94–101, end 102–109.
                    // That is 110 characters, or 220 of the 255 bytes. No field is trimmed.
                    name = s.Substring(0, 15);           //解析姓名
                    s = s.Substring(15);
                    sex = s.Substring(0, 1);             //解析性别
                    if (sex == "1")
                    {
                        sex = "男";
                    }
                    else if (sex == "2")
                    {
                        sex = "女";
                    }
                    s = s.Substring(1);
                    nation = s.Substring(0, 2);          //解析民族
                    // An unlisted code, such as "99", leaves nation as the raw digits.
                    if (NationL.Contains(nation))
                    {
                        nation = NationL[nation].ToString();
                    }
                    s = s.Substring(2);
                    date = s.Substring(0, 8);            //解析生日
                    s = s.Substring(8);
                    address = s.Substring(0, 35);        //解析身份证住址
                    s = s.Substring(35);
                    cardId = s.Substring(0, 18);         //解析身份证号码
                    s = s.Substring(18);
                    organ = s.Substring(0, 15);          //解析发证机关
                    s = s.Substring(15);
                    begin = s.Substring(0, 8);           //解析身份证生效日期：yyyymmdd
                    s = s.Substring(8);
                    end = s.Substring(0, 8);             //解析身份证失效日期：yyyymmdd
                    s = s.Substring(8);
                    //解析头像文件
                    try
                    {
                        // 先释放上次的头像，解除对其文件的占用；读取失败时不留上一人的照片
                        if (picture != null)
                        {
                            // The previous image is disposed so its file lock is gone before the
                            // folder is cleared.
                            picture.Dispose();
                            picture = null;
                        }
                        photoPath = null;
                        // When the folder already exists, its contents are removed before the new
                        // photo is written.
                        string directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Photo") + Path.DirectorySeparatorChar;
                        //如果存储目录不存在，则创建
                        if (!Directory.Exists(directory))
                        {
                            Directory.CreateDirectory(directory);
                        }
                        else
                        {
                            // 先删除原来目录下的文件，避免打印的时候加载到上次的头像
                            DeleteFolder(directory);
                        }
                        // A name built from the time down to ten-thousandths of a second, for
                        // example 202401011230451234.wlt, keeps the file name fresh on each read.
                        string wltFile = directory + String.Format("{0:yyyyMMddHHmmssffff}", DateTime.Now) + ".wlt";
                        // The code expects GetBmp to write a .bmp beside the .wlt with the same
                        // base name. Picture is loaded from that path only when GetBmp returns 1,
                        // and otherwise stays null.
                        photoPath = wltFile.Replace(".wlt", ".bmp");
                        // 如果文件已经存在，先删除
                        File.Delete(wltFile);
                        // The file was just deleted, so Append simply creates it; it then holds
                        // only this read's data.
                        FileStream fs = File.Open(wltFile, FileMode.Append);
                        // All 1024 bytes are written whatever the reader reported as the photo
                        // length, since puiPHMsgLen is not used.
                        fs.Write(pucPHMsg, 0, pucPHMsg.Length);//写入wlt文件
                        fs.Close();
                        fs.Dispose();
                        // Picture is loaded only when GetBmp returns 1.
                        if (GetBmp(wltFile, 2) == 1)
                        {
                            picture = Image.FromFile(photoPath);//加载照片
                        }
                        // Only the .wlt is removed; the .bmp stays because Image.FromFile keeps it
                        // open for picture.
                        File.Delete(wltFile);//删除wlt文件
                    }
                    catch (Exception)
                    {
                    }
                    // Reached even when the photo block threw, since that catch swallows the
                    // error; the text fields are already set, so the read still counts as a
                    // success.
                    closePort(iPort, mode);
                    return true;
                }
                else if (st == 0x01)
                {
                    return true;
                }
                else
                {
                    return false;  //开始找卡没有成功，则直接退出 
                }
                #endregion
            }
            catch (Exception)
            {
                // Any exception during the reader calls or text slicing, for example Substring on
                // a short string, becomes false. The properties may then be partly updated.
                return false;
            }
        }

        /// <summary>
        /// iIfOpen carries the port mode, so only serial mode (0) is closed, matching the explicit
        /// open done in ReadCard.
        /// </summary>
        private void closePort(int iPort, int iIfOpen)
        {
            //关闭串口
            if (iIfOpen == 0)
            {
                SDT_ClosePort(iPort);
            }
        }

        #region IDisposable 成员

        /// <summary>
        /// 执行释放资源的相关对象
        /// </summary>
        public void Dispose()
        {
            // Calls the same path the finalizer uses, but with true so managed cleanup runs.
            Dispose(true);
        }
        /// <summary>
        /// 执行释放资源的相关对象
        /// </summary>
        /// <param name="Disposing">如果为true，则强制释放资源</param>
        protected void Dispose(bool Disposing)
        {
            // The IsDisposed guard makes repeated Dispose calls do nothing after the first.
            if (!this.IsDisposed)
            {
                // With false, as from the finalizer, nothing is released; only the flag is set.
                if (Disposing)
                {
                    try
                    {
                        ////释放托管资源!
                        if (picture != null)
                        {
                            // The image must be released before the folder delete, or the open
                            // .bmp would block it.
                            picture.Dispose();
                        }
                        picture = null;

                        // Picture is disposed first so that the file lock held by Image.FromFile
                        // is released before the folder is deleted.
                        GC.Collect();          //垃圾回收，回收没有正常关闭的图片资源
                        //删除临时文件以及文件夹！
                        string directory = AppDomain.CurrentDomain.BaseDirectory + "\\Photo\\";
                        // Recursive delete removes the photo files and the folder; any failure,
                        // such as a missing folder, is swallowed by the catch.
                        Directory.Delete(directory, true);  //删除临时文件及目录
                    }
                    catch (Exception)
                    { }
                }
            }
            // Set on both paths, so a later Dispose(true) after the finalizer ran would skip the
            // cleanup.
            IsDisposed = true;
        }
        /// <summary>
        /// Runs only the flag-setting path, because Dispose(false) skips the managed cleanup.
        /// </summary>
        ~Card()
        {
            Dispose(false);
        }
        #endregion
        #endregion
    }
}
