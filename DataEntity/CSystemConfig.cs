/*
 * Keeps the application's settings in an INI file and appends timestamped lines to a log. An
 * instance fixes the INI path at construction. InitParam then fills the properties with defaults
 * and overrides them with any values found in the file, and each Write method saves one setting
 * straight away. The static ReadValue and Write methods, which the instance methods use too,
 * parse and rewrite any INI file as text with regular expressions. They share the static
 * Encoding, which GetText may switch to GBK.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Text.RegularExpressions;
using DataEntity;

namespace DataEntity
{
    public class CSystemConfig
    {
        /// <summary>
        /// Shared by every caller of the static text methods. Write saves with it, and GetText
        /// sets it to the encoding of the file it reads last: GBK for text that is not valid
        /// UTF-8, else UTF-8.
        /// </summary>
        public static System.Text.Encoding Encoding = System.Text.Encoding.UTF8;
        /// <summary>
        /// Every instance setting lives under this one section, and the key strings below are the
        /// exact names in the file, so renaming one makes previously saved values unreachable.
        /// </summary>
        public const string IniParam_Session = "SystemParam";
        public const string IniParam_UserName = "LastUser";
        public const string IniParam_Com = "LastCom";
        public const string InitParm_Stock = "LastStock";
        public const string InitParm_MaterialShow = "MaterialShow";
        public const string InitParm_TurnoverShow = "BillShow";
        public const string InitParm_CallSet = "CallSet";
        public const string InitParm_CallMinutes = "callMinutes";

       /// <summary>
        /// 写INI文件函数，
        /// 指定的INI文件路径所指定的文件存在才能设置，如果不存在则返回false,创建文件可以使用File类实现
        /// </summary>
        /// <param name="section">INI文件中的段落</param>
       /// <param name="key">INI文件中的键</param>
        /// <param name="val">INI文件中的值</param>
       /// <param name="filePath">INI文件的完整路径和文件名</param>
       /// <returns>执行结果</returns>
       [DllImport("kernel32", CharSet = CharSet.Auto)]
       private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

       /// <summary>
        /// 读INI文件函数
        /// </summary>
       /// <param name="section">INI文件中的段落</param>
       /// <param name="key">INI文件中的键，键值为空则返回段落所有的键</param>
       /// <param name="strDefault">缺省值，当指定的INI文件中指定的段落键所对应的的值为空时返回该系统配置的值</param>
       /// <param name="retVal">指定的INI文件中指定的段落键所对应的的值，函数返回时会自动被赋值，如果为空则程序返回系统配置的值，空格也为有效值</param>
        /// <param name="size">值的最大长度数</param>
       /// <param name="filePath">INI文件的完整路径和文件名</param>
       /// <returns>retVal的实际长度</returns>
       [DllImport("kernel32", CharSet = CharSet.Auto)]
        private static extern int GetPrivateProfileString(string section, string key, string strDefault, System.Text.StringBuilder retVal, int size, string filePath);

       /// <summary>
       /// 读取整形数函数
       /// </summary>
       /// <param name="section">INI文件中的段落</param>
       /// <param name="key">INI文件中的键</param>
       /// <param name="nDefault">INI文件中指定的段落键所对应的的值为空时返回该系统配置的值</param>
       /// <param name="filePath">INI文件的完整路径和文件名</param>
       /// <returns>指定的INI文件中指定的段落键所对应的的整形值</returns>
       [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern int GetPrivateProfileInt(string section, string key, int nDefault, string filePath);

       private string iniFile;     //INI文件名
        /// <summary>
        /// Built from the current working directory when the object is created, so later changes of
        /// working directory do not move the file.
        /// </summary>
        private string strIniFilePath;              //INI文件完整路径
        private string strIniFileDir;               //INI存放文件夹
        private string strUser = string.Empty;            /// 用户名
        /// <summary>
        /// The four MaterialShow values, like the four BillShow values, are saved together as one
        /// comma-separated key, in index order 0 to 3.
        /// </summary>
        private uint _materialShow0;       //物资显示
        private uint _materialShow1;       //物资显示
        private uint _materialShow2;       //物资显示
        private uint _materialShow3;       //物资显示

        private uint _billShow0;            //出入库单显示
        private uint _billShow1;            //出入库单显示
        private uint _billShow2;            //出入库单显示
        private uint _billShow3;            //出入库单显示

        private int _callMode;            //呼叫设置：0.不呼叫 1.短暂停留 2.长期停留
        private int _callMinutes;         //呼叫分钟数

        public string UserName
        {
            get { return strUser; }
            set { strUser = value; }
        }
        public uint MaterialShow0
        {
            get { return _materialShow0; }
            set { _materialShow0 = value; }
        }

        public uint MaterialShow1
        {
            get { return _materialShow1; }
            set { _materialShow1 = value; }
        }

        public uint MaterialShow2
        {
            get { return _materialShow2; }
            set { _materialShow2 = value; }
        }

        public uint MaterialShow3
        {
            get { return _materialShow3; }
            set { _materialShow3 = value; }
        }

        public uint BillShow0
        {
            get { return _billShow0; }
            set { _billShow0 = value; }
        }

        public uint BillShow1
        {
            get { return _billShow1; }
            set { _billShow1 = value; }
        }

        public uint BillShow2
        {
            get { return _billShow2; }
            set { _billShow2 = value; }
        }

        public uint BillShow3
        {
            get { return _billShow3; }
            set { _billShow3 = value; }
        }

        public int CallMode
        {
            get { return _callMode; }
            set { _callMode = value; }
        }

        public int CallMinutes
        {
            get { return _callMinutes; }
            set { _callMinutes = value; }
        }
        /// <summary>
        /// strCom is empty after the default constructor but stays null after the file constructor
        /// until InitParam finds a LastCom value; strStock starts null in both.
        /// </summary>
        private string strCom;
        private string strStock;

        public string ComName
        {
            get { return strCom; }
            set { strCom = value; }
        }
        public string StockIndex
        {
            get { return strStock; }
            set { strStock = value; }
        }
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public CSystemConfig()
        {
            // The Config folder sits under the current working directory, while WriteLog uses the
            // program's base directory, so the two can end up under different roots.
            iniFile = "System.ini";     //默认使用System.ini
            strIniFileDir = Directory.GetCurrentDirectory() + @"\Config\";
            strIniFilePath = Directory.GetCurrentDirectory() + @"\Config\" + iniFile;   //获取INI存放路径
            strCom = string.Empty;
        }

        /// <summary>
        /// 使用指定文件构造
        /// </summary>
        /// <param name="file">指定INI文件</param>
        public CSystemConfig(string file)
        {
            // The file name is appended as given, so a name containing folders places the file
            // below Config.
            iniFile = file;     //使用指定文件为INI文件
            strIniFileDir = Directory.GetCurrentDirectory() + @"\Config\";
            strIniFilePath = Directory.GetCurrentDirectory() + @"\Config\" + iniFile;   //获取INI存放路径
        }
        /// <summary>
        /// 读INI文件，初始化系统参数
        /// </summary>
        public void InitParam()
        {
            // Defaults are assigned first, so any key that is absent from the file or fails to
            // parse leaves these values in place.
            MaterialShow0 = 0x20e7;
            MaterialShow1 = 0x20e7;
            MaterialShow2 = 0x20e7;
            MaterialShow3 = 0x20e7;
            BillShow0 = 0;
            BillShow1 = 0;
            BillShow2 = 0;
            BillShow3 = 0;
            // Write needs the file, so the Config folder and an empty file are made here;
            // instance Write calls made before InitParam rely on the file already existing.
            if (!Directory.Exists(strIniFileDir))               //如果不存在目录，则直接创建目录
            {
                Directory.CreateDirectory(strIniFileDir);
            }
            if (!File.Exists(strIniFilePath))
            {
                File.WriteAllText(strIniFilePath, "");
            }
            // One buffer is reused for every read and each call overwrites it; passing 255 leaves
            // room for the terminating null in the 256-character capacity.
            System.Text.StringBuilder temp = new System.Text.StringBuilder(256);

            // GetIniString returns false when the key is absent or its value is empty, because the
            // empty default gives a length of zero, so the field keeps its previous value.
            if (GetIniString(IniParam_Session, IniParam_Com, "", temp, 255))
            {
                strCom = temp.ToString();
            }
            if (GetIniString(IniParam_Session, IniParam_UserName, "", temp, 255))
            {
                strUser = temp.ToString();
            } 
            if (GetIniString(IniParam_Session, InitParm_Stock, "", temp, 255))
            {
                StockIndex = temp.ToString();
            } 

            // The value must hold four comma-separated unsigned numbers, and parsing stops at the
            // first bad part. For 1,2,x, MaterialShow0 becomes 1 and MaterialShow1 becomes 2; then
            // the exception is swallowed and MaterialShow2 and MaterialShow3 keep 0x20e7. Fewer
            // than four parts ends the same way at the first absent index.
            if (GetIniString(IniParam_Session, InitParm_MaterialShow, "", temp, 255))
            {
                string strRes = temp.ToString();
                string[] strCost = strRes.Split(',');
                try
                {
                    MaterialShow0 = uint.Parse(strCost[0]);
                    MaterialShow1 = uint.Parse(strCost[1]);
                    MaterialShow2 = uint.Parse(strCost[2]);
                    MaterialShow3 = uint.Parse(strCost[3]);
                }
                catch (Exception ex)
                {

                }
            }

            // Uses the same four-part parse as above, but parts that are absent or fail leave the
            // bill values at 0.
            if (GetIniString(IniParam_Session, InitParm_TurnoverShow, "", temp, 255))
            {
                string strRes = temp.ToString();
                string[] strCost = strRes.Split(',');
                try
                {
                    BillShow0 = uint.Parse(strCost[0]);
                    BillShow1 = uint.Parse(strCost[1]);
                    BillShow2 = uint.Parse(strCost[2]);
                    BillShow3 = uint.Parse(strCost[3]);
                }
                catch (Exception ex)
                {

                }
            }


            // GetIniInt returns the default 0 when the key is absent, so both settings
            // fall back to 0 rather than keeping earlier values.
            CallMode = GetIniInt(IniParam_Session, InitParm_CallSet, 0);
            CallMinutes = GetIniInt(IniParam_Session, InitParm_CallMinutes, 0);
        }

        /// <summary>
        /// 写用户名到INI文件
        /// </summary>
        /// <param name="strUser">用户名</param>
        public void WriteUserName(string strUser)
        {
            // Writes to the file at once but does not update UserName, which keeps its old value
            // until InitParam reads the file again; WriteCom and WriteStock likewise leave their
            // properties unchanged.
            WriteIniString(IniParam_Session, IniParam_UserName, strUser);
        }

        public void WriteCom(string comName)
        {
            WriteIniString(IniParam_Session, IniParam_Com, comName);
        }

        public void WriteStock(string stockName)
        {
            WriteIniString(IniParam_Session, InitParm_Stock, stockName);
        }


        /// <summary>
        /// Saves the current four property values in the comma-separated order InitParam parses;
        /// right after defaults this writes 8423,8423,8423,8423, since 0x20e7 is 8423.
        /// </summary>
        public void WriteMaterialShow()
        {
            WriteIniString(IniParam_Session, InitParm_MaterialShow, MaterialShow0 + "," + MaterialShow1 +
                "," + MaterialShow2 + "," + MaterialShow3);
        }

        public void WriteTurnoverShow()
        {
            WriteIniString(IniParam_Session, InitParm_TurnoverShow, BillShow0 + "," + BillShow1 +
                "," + BillShow2 + "," + BillShow3);
        }

        /// <summary>
        /// Mode and minutes go through WriteIniInt, which stores the decimal text that GetIniInt
        /// reads back.
        /// </summary>
        public void WriteCallSet()
        {
            WriteIniInt(IniParam_Session, InitParm_CallSet, CallMode);
        }
        public void WriteCallMinutes()
        {
            WriteIniInt(IniParam_Session, InitParm_CallMinutes, CallMinutes);
        }

        /// <summary>
        /// 获取文本内容
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private static string GetText(string file)
        {
            // Reads with the default UTF-8 decoding. A U+FFFD replacement character means some
            // bytes did not decode, so the file is read again as GBK and the shared Encoding is
            // switched to GBK until a UTF-8 file is read.
            string text = File.ReadAllText(file);
            Encoding = System.Text.Encoding.UTF8;
            if (text.Contains("\uFFFD"))
            {
                Encoding = Encoding.GetEncoding("GBK");
                text = File.ReadAllText(file, Encoding.GetEncoding("GBK"));
            }
            return text;
        }
      /// <summary>
      /// 读INI文件参数
      /// </summary>
      /// <param name="file">文件名</param>
      /// <param name="key">键</param>
      /// <param name="section">INI节点</param>
      /// <param name="comments">注释内容</param>
      /// <returns></returns>
        public static string ReadValue(string file, string key, string section, ref string comments)
        {
            // Returns the raw value of key, or an empty string when there are no headers, no
            // matching section or no matching key, so an absent key and an empty value look the
            // same.
            string match = "";
            string keyContent = GetText(file);   //读取文本

            if (!string.IsNullOrEmpty(section))
            {
                //允许在匹配到section时，section前后的空白符
                string sectionRegex = @"\[\s*(?'section'[^\[\]\s]+)\s*\]";
                // Section names are matched without the brackets and cannot contain whitespace, so
                // a header such as [My Section] is never found.
                Regex blockRegex = new Regex(sectionRegex);
                MatchCollection sectionMatches = blockRegex.Matches(keyContent);
                if (sectionMatches.Count <= 0)
                {
                    return "";
                }

                Match valueMatch = null;
                Match nextSectionMatch = null;
                // The block begins after the matching header and ends at the next header with
                // another name. For [A][B][A] and section a, the first [A] is taken and [B] ends
                // the block; with consecutive [A][A], the later header is taken.
                foreach (Match m in sectionMatches)
                {
                    string val = m.Groups["section"].Value;
                    if (val.ToLower() == section.ToLower())
                    {
                        valueMatch = m;
                    }
                    else if (valueMatch != null)
                    {
                        nextSectionMatch = m;
                        break;
                    }
                }
                if (valueMatch == null)
                {
                    return "";
                }

                // Example: for [SystemParam], CRLF, LastUser=abc, CRLF, [Other], the substring
                // starts right after the first closing bracket and stops before [Other], giving
                // CRLF, LastUser=abc, CRLF.
                match = keyContent.Substring(valueMatch.Index + valueMatch.Length, (nextSectionMatch != null ? nextSectionMatch.Index : keyContent.Length) - valueMatch.Index - valueMatch.Length);
            }
            else
            {
                match = keyContent;
            }

            // Lines are split on CRLF or LF, the line end Write uses on this system.
            string[] allLines = match.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                foreach (string line in allLines)
                {
                    // Any line containing an opening bracket is skipped, including a key line
                    // whose value contains one.
                    if (!string.IsNullOrEmpty(line) && line != "\r\n" && line.IndexOf("[") == -1)
                    {
                        //如果含有注释暂时放到comments,将line指向纯配置字符串
                        string configLine = line;
                        // comments is overwritten by every commented line scanned, matched or not,
                        // so on return it may hold the note of an earlier line; only the text
                        // between the first and second semicolons is kept.
                        if (line.Contains(";"))
                        {
                            string[] lineComments = line.Split(';');
                            if (lineComments.Length > 1)
                            {
                                comments = lineComments[1].Trim();
                            }
                            configLine = lineComments[0];
                        }
                        // Only the text between the first and second equals signs is the value, so
                        // a=b=c yields b. The value is not trimmed, so LastUser=abc followed by a
                        // space returns abc with the space.
                        string[] keyValues = configLine.Split('=');
                        string actKey = keyValues[0];
                        string value = "";
                        if (keyValues.Length > 1)
                        {
                            value = keyValues[1];
                        }
                        // Keys compare case-insensitively after trimming, and the first matching
                        // line wins.
                        if (key.ToLower().Trim() == actKey.ToLower().Trim())
                        {
                            return value;
                        }
                    }
                }
            return "";
        }
        
      /// <summary>
      /// 写INI文件
      /// </summary>
      /// <param name="file">文件路径</param>
      /// <param name="section">INI段落</param>
      /// <param name="key">INI键值</param>
      /// <param name="value">设置内容</param>
      /// <param name="comment">注释</param>
        public static void Write(string file, string section, string key, string value, string comment)
        {

            // Rebuilds the whole file text in memory and writes it back. With a section, the first
            // block for it is rewritten with the key replaced or appended, or a new section is put
            // at the start of the file. Without a section, the keys before the first header are
            // handled the same way.
            bool keyWrited = false;                      //是否已写入
            StringBuilder sbContent = new StringBuilder();   //最终的结果内容
            string keyContent = GetText(file);           //读取原配置文本
            StringBuilder sbBlockContent = new StringBuilder();  //段落的配置内容
            if (!string.IsNullOrEmpty(section))
            {
                //如果不存在section先构建section
                string blockRegex = string.Format(@"\[\s*{0}\s*\](?'valueContent'[^\[\]]*)", Regex.Escape(section));
                // Like ReadValue, this header match ignores case and takes the section name as
                // plain text; valueContent runs up to the next bracket.
                Regex regBlock = new Regex(blockRegex, RegexOptions.IgnoreCase);
                MatchCollection matchSection = regBlock.Matches(keyContent);
                // When there is no such section, the new header and key line are placed before the
                // old text, so the section ends up first in the file.
                if (matchSection.Count <= 0)
                {
                    sbContent.AppendLine(string.Format("[{0}]", section));
                    sbContent.AppendLine(string.Format("{0}={1}{2}", key, value, (!string.IsNullOrEmpty(comment) ? ";" + comment : "")));
                    sbContent.AppendLine(keyContent);
                    keyWrited = true;
                }
                else
                {
                    // Only the first block is rewritten, and its header is regenerated as plain
                    // [section], dropping any spaces inside the brackets.
                    Match matchBlock = matchSection[0];
                    string valueContent = matchBlock.Groups["valueContent"].Value;
                    string[] allLines = valueContent.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

                    sbBlockContent.AppendLine(string.Format("[{0}]", section));
                    foreach (string line in allLines)
                    {
                        // Blank lines inside the block are not copied. For example, rewriting a to
                        // 2 in [S], a=1, an empty line, then [T] leaves [S] and a=2 directly
                        // followed by [T].
                        if (!string.IsNullOrEmpty(line) && line != "\r\n" && line.IndexOf("[") == -1)
                        {
                            string configLine = line;
                            if (line.Contains(";"))
                            {
                                configLine = line.Split(';')[0];
                            }
                            string[] keyValues = configLine.Split('=');
                            string cKey = keyValues[0];
                            // A matching key keeps its position. If the key appears several times,
                            // every occurrence is replaced, and its old comment is swapped for the
                            // new one or dropped when comment is empty.
                            if (key.ToLower().Trim() == cKey.ToLower().Trim())
                            {
                                //存在则写入
                                keyWrited = true;
                                sbBlockContent.AppendLine(string.Format("{0}={1}{2}", key, value, (!string.IsNullOrEmpty(comment) ? ";" + comment : "")));
                            }
                            else
                            {
                                sbBlockContent.AppendLine(line);
                            }
                        }
                    }
                    if (!keyWrited)
                    {
                        //不存在则直接附加
                        sbBlockContent.AppendLine(string.Format("{0}={1}{2}", key, value, (!string.IsNullOrEmpty(comment) ? ";" + comment : "")));
                    }
                    string newBlockContent = sbBlockContent.ToString();
                    // String.Replace swaps every copy of the old block text, not only the matched
                    // position.
                    keyContent = keyContent.Replace(matchBlock.Value, newBlockContent);
                    sbContent.Append(keyContent);
                }
            }
            else
            {
                // Without a section, the target is the text before the first header, handled line
                // by line like a section block.
                string existsSectionContent = "";           //已存在的节点内容
                string sectionRegex = @"\[\s*(?'section'[^\[\]\s]+)\s*\](?'valueContent'[^\[\]]*)";
                Regex blockRegex = new Regex(sectionRegex);
                MatchCollection sectionMatches = blockRegex.Matches(keyContent);
                // A file with no header at all is handled as one such text.
                if (sectionMatches.Count > 0 || keyContent.Length > 0)
                {
                    existsSectionContent = keyContent.Substring(0, sectionMatches.Count > 0 ? sectionMatches[0].Index : keyContent.Length);
                    string[] allLines = existsSectionContent.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                    foreach (string line in allLines)
                    {
                        if (!string.IsNullOrEmpty(line) && line != "\r\n" && line.IndexOf("[") == -1)
                        {
                            string configLine = line;
                            if (line.Contains(";"))
                            {
                                configLine = line.Split(';')[0];
                            }
                            string[] keyValues = configLine.Split('=');
                            string cKey = keyValues[0];
                            if (key.ToLower().Trim() == cKey.ToLower().Trim())
                            {
                                //存在则写入
                                keyWrited = true;
                                sbBlockContent.AppendLine(string.Format("{0}={1}{2}", key, value, (!string.IsNullOrEmpty(comment) ? ";" + comment : "")));
                            }
                            else
                            {
                                sbBlockContent.AppendLine(line);
                            }
                        }
                    }
                    if (!keyWrited)
                    {
                        //不存在则直接附加
                        sbBlockContent.AppendLine(string.Format("{0}={1}{2}", key, value, (!string.IsNullOrEmpty(comment) ? ";" + comment : "")));
                    }
                    string newSectionContent = sbBlockContent.ToString();
                    // The rebuilt key lines take the place of the text before the first header, or
                    // go in front when the file starts directly with a header.
                    keyContent = newSectionContent + keyContent.Substring(existsSectionContent.Length);
                    sbContent.Append(keyContent);
                }
                else
                {
                    sbContent.AppendLine(string.Format("{0}={1}{2}", key, value, (!string.IsNullOrEmpty(comment) ? ";" + comment : "")));
                }
            }
            // Uses the shared Encoding, so the file is saved as UTF-8 unless GetText switched to
            // GBK earlier in the process.
            File.WriteAllText(file, sbContent.ToString(), Encoding);

        }  

       /// <summary>
       /// 读INI文件指定的值
       /// </summary>
       /// <param name="section">INI文件中的段落</param>
        /// <param name="key">INI文件的键</param>
       /// <param name="strDefault">缺省值</param>
       /// <param name="retVal">指定的INI文件中段落的键所对应的的值</param>
       /// <param name="size">值retVal最大长度值</param>
       /// <returns>结果状态</returns>
        public bool GetIniString(string section, string key, string strDefault, System.Text.StringBuilder retVal, int size)
        {
            // Read through ReadValue, as the profile functions are Windows only. An absent key
            // with an empty default yields false, and retVal then holds the default.
            string comments = string.Empty;
            string value = File.Exists(strIniFilePath) ? ReadValue(strIniFilePath, key, section, ref comments) : "";
            retVal.Length = 0;
            retVal.Append(value.Length > 0 ? value : strDefault, 0, Math.Min(size - 1, value.Length > 0 ? value.Length : strDefault.Length));
            return retVal.Length >= 1;
        }

       /// <summary>
       /// 读取整形数据
       /// </summary>
       /// <param name="section">INI文件中的段落</param>
       /// <param name="key">INI文件的键</param>
       /// <param name="nDefault">缺省值</param>
       /// <returns>返回指定的INI文件中的值</returns>
       public int GetIniInt(string section, string key, int nDefault)
        {
            // Returns nDefault when the key is absent or not a number.
            System.Text.StringBuilder temp = new System.Text.StringBuilder(256);
            int value;
            return GetIniString(section, key, "", temp, 255) && int.TryParse(temp.ToString().Trim(), out value) ? value : nDefault;
        }

       /// <summary>
       /// 向INI文件中写入指定的值
       /// </summary>
       /// <param name="section">INI文件中的段落</param>
        /// <param name="key">INI文件的键</param>
       /// <param name="val">要写入的值</param>
       /// <returns></returns>
        public bool WriteIniString(string section, string key, string val)
        {
            // Written through Write, which needs the file that InitParam creates.
            Write(strIniFilePath, section, key, val, null);
            return true;
        }

      /// <summary>
      /// 向INI文件中写入指定的整形数值
      /// </summary>
      /// <param name="section">INI文件中的段落</param>
       /// <param name="key">INI文件的键</param>
      /// <param name="val">要写入的值</param>
      /// <returns></returns>
        public bool WriteIniInt(string section, string key, int val)
        {
            // Stores the number as its decimal text.
            return WriteIniString(section, key, val.ToString());
        }

       /// <summary>
       /// Appends one line to logfile.txt in the program's base directory, creating the file on
       /// first use. Exceptions from opening or writing are not caught here and reach the caller
       /// after the finally block runs.
       /// </summary>
       public static void WriteLog(string info)
        {

            StreamWriter sw = null;
            FileStream fileStream = null;
            try
            {
                string file = "";
                string fileName = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                file = fileName + "\\logfile.txt";
                FileInfo fi = new FileInfo(file);
                // A new file is created and written from the start; an existing one is opened for
                // append, so earlier entries are kept.
                if (!fi.Exists)
                {
                    fileStream = fi.Create();
                    sw = new StreamWriter(fileStream);
                }
                else
                {
                    fileStream = fi.Open(FileMode.Append, FileAccess.Write);
                    sw = new StreamWriter(fileStream);
                }
                // DateTime.Now is turned into text with the current culture, so the timestamp
                // format follows the machine's regional settings.
                sw.WriteLine(DateTime.Now + ": " + info);
            }
            finally
            {
                // Closing the writer also closes the stream beneath it, so the stream calls after
                // it have no further effect.
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                    fileStream.Close();
                    fileStream.Dispose();
                }
            }
        }


        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="infoPath"></param>
        public void CreateDirectory(string infoPath)
        {
            // Creates the folder that would contain infoPath, not a folder named by infoPath
            // itself; for C:\Data\Logs\a.txt it makes C:\Data\Logs.
            DirectoryInfo dir = Directory.GetParent(infoPath);
            if(!dir.Exists)
                dir.Create();
        }
    }
}
