/*
 * Splits the subfolders of an image directory into zip packages of bounded size, each bundled with
 * a copy of an MDB database trimmed to that package's folders. button4_Click walks the top-level
 * subfolders, sums their sizes, and closes a batch once the running total passes the megabyte
 * limit. For each batch, writeToMDB deletes rows for other folders from the live MDB, convertToZIP
 * packs the folders plus the MDB, and a backup copy in the startup folder then restores the MDB.
 * The Excel helpers read sheets through OLEDB or write workbooks through Interop. ShowInfo logs
 * coloured lines, and setting.ini keeps the three paths between runs.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Linq;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;//SharpZipLib
using ICSharpCode.SharpZipLib.Checksum;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace 卷内封面打印
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Used by KillProcess to turn the Excel main window handle into the id of the process that
        /// owns it.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]

        public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);
        [DllImport("kernel32", CharSet = CharSet.Auto)]
        private static extern bool GetDiskFreeSpace([MarshalAs(UnmanagedType.LPTStr)] string rootPathName,
                                                    ref int sectorsPerCluster,
                                                    ref int bytesPerSector,
                                                    ref int numberOfFreeClusters,
                                                    ref int totalNumberOfClusters);
        /// <summary>
        /// Passed for every optional argument of the Interop calls such as Workbooks.Open.
        /// </summary>
        private object missing = Missing.Value;
        /// <summary>
        /// app, wb, ws and ws2 are opened in writeToExcel and released with ReleaseComObject at its
        /// end, then set back to null; they hold state only for the length of that call.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application app = null;
        private Microsoft.Office.Interop.Excel.Workbook wb = null;
        private Microsoft.Office.Interop.Excel.Worksheet ws = null;
        private Microsoft.Office.Interop.Excel.Worksheet ws2 = null;
        private Microsoft.Office.Interop.Excel.Range range = null;


        /// <summary>
        /// getJNArray fills only 档号; the other fields are never assigned.
        /// </summary>
        private struct SH_JN//卷内件
        {
            public string 文件编号;
            public string 档号;
            public string 顺序号;
            public string 责任者;
            public string 文件题名;
            public string 日期;
            public string 页次;
            public string 备注;
            public string 总页数;
        }
        /// <summary>
        /// Static, so it is shared by all instances; getJNArray only appends to it, so repeated
        /// calls add the same numbers again.
        /// </summary>
        private static ArrayList arrSh_OneJN = new ArrayList();

        public Form1()
        {
            InitializeComponent();
        }
        //加载MDB文件
        private void button1_Click(object sender, EventArgs e)
        {
            // Starts the dialog on the path already in the text box; the text box changes only
            // when the user confirms with OK.
            OpenFileDialog aofd = new OpenFileDialog();
            aofd.Filter = "MDB|*.mdb";
            aofd.FileName = this.txtMdbFile.Text;
            if (aofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //直接赋值
                this.txtMdbFile.Text = aofd.FileName;
            }
        }
        /// <summary>
        /// 读取“卷内”工作表，收集不重复的档号。
        /// </summary>
        private void getJNArray(string excelFile)
        {
            // Reads the "卷内" sheet with HDR=NO, so row 0 of the table is the sheet's first row and
            // columns are named F1, F2 and so on.
            DataSet dsJN;
            //卷内件
            dsJN = GetExcelToDataSetBySheet(excelFile, "卷内");
            //立即执行垃圾回收     
            System.GC.Collect();
            //卷内件      
            int beginRow2 = 2;
            int NullLine = 0;
            string currentDH = string.Empty;
            string oldDH = string.Empty;
            // Begins at index 2, the third row of the sheet, so the first two sheet rows are
            // skipped.
            for (int j = beginRow2; j < dsJN.Tables[0].Rows.Count; j++)
            {
                System.Windows.Forms.Application.DoEvents();
                // Only column 0 is read; a non-blank value resets the blank-row counter.
                if (dsJN.Tables[0].Rows[j][0].ToString().Trim().Length > 0)
                {
                    SH_JN oneJN = new SH_JN();
                    currentDH = dsJN.Tables[0].Rows[j][0].ToString().Trim();
                    oneJN.档号 = currentDH;
                    // Only a change from the previous non-blank value adds an entry. Input A, A,
                    // B, A gives A, B, A, so repeats that are not adjacent are added again.
                    if (currentDH.CompareTo(oldDH) != 0)
                    {
                        oldDH = currentDH;
                        arrSh_OneJN.Add(oneJN);
                    }
                    NullLine = 0;
                }
                else
                {
                    NullLine = NullLine + 1;
                }
                // Stops after 18 blank first cells in a row, taken as the end of the data; a gap
                // of 17 blanks or fewer is crossed.
                if (NullLine > 17)
                    break;
            }
        }

        /// <summary>
        /// Picks the output folder; the current text seeds the dialog and is replaced only on OK.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            //直接赋值
            fbd.SelectedPath = txtOutDir.Text;
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtOutDir.Text = fbd.SelectedPath;
            }
        }

        #region  读数据库

        /// <summary>
        /// 通过数据库的方式，获取Excel中指定sheet名的数据
        /// </summary>
        /// <param name="FileFullPath">excel文件的绝对路径</param>
        /// <param name="SheetName">指定的sheet名称</param>
        /// <returns>DataSet</returns>
        public static DataSet GetExcelToDataSetBySheet(string FileFullPath, string SheetName)
        {
            ///Provider：Provider=Microsoft.Jet.OLEDB.4.0，用来访问Excel2003及其以前数据源；     
            ///Provider：Provider=Microsoft.ACE.OLEDB.12.0， 用来访问Excel2007及其以后数据源；      
            ///HDR=YES;代表第一行是标题，不作为数据使用 ，如果用HDR=NO;则表示第一行不是标题，做为数据来使用。系统默认的是YES；     
            ///IMEX=1; 通常我们的Excel文件的列中都会有包含了字母和数字和内容，如果我们设置为IMEX=1那么将混合数据列中的数据作为文本数据      

            //必须安装Microsoft.ACE.OLEDB.12.0
            string strMyConnection = "Provider=Microsoft.Ace.OleDb.12.0" + ";data source=" + FileFullPath + ";Extended Properties='Excel 12.0; HDR=NO; IMEX=1'";

            //建立连接      
            OleDbConnection oleDbConnection = new OleDbConnection(strMyConnection);
            // The ACE 12.0 OLEDB provider must be installed, otherwise Open throws. The sheet is
            // addressed as [name$], so SheetName must be given without the dollar sign.
            oleDbConnection.Open();

            //定义DataSet      
            DataSet ds = new DataSet();

            //通过Select语句，查询指定sheet中的内容。      
            OleDbDataAdapter odda = new OleDbDataAdapter(string.Format("SELECT * FROM [{0}$]", SheetName), oleDbConnection);

            //装载数据     
            odda.Fill(ds, SheetName);
            // The adapter and connection are released only on this path; an exception in Fill
            // leaves the method before these lines run.
            odda.Dispose();
            oleDbConnection.Close();
            return ds;
        }

        /// <summary>
        /// 通过数据库的方式，获取Excel中指定sheet名的数据
        /// </summary>
        /// <param name="FileFullPath">excel文件的绝对路径</param>
        /// <param name="SheetName">指定的sheet名称</param>
        /// <param name="colStr">要查询的列</param>
        /// <returns>DataSet</returns>
        public static DataSet GetExcelToDataSetBySheet(string FileFullPath, string SheetName, string colStr)
        {
            ///Provider：Provider=Microsoft.Jet.OLEDB.4.0，用来访问Excel2003及其以前数据源；     
            ///Provider：Provider=Microsoft.ACE.OLEDB.12.0， 用来访问Excel2007及其以后数据源；      
            ///HDR=YES;代表第一行是标题，不作为数据使用 ，如果用HDR=NO;则表示第一行不是标题，做为数据来使用。系统默认的是YES；     
            ///IMEX=1; 通常我们的Excel文件的列中都会有包含了字母和数字和内容，如果我们设置为IMEX=1那么将混合数据列中的数据作为文本数据      

            //必须安装Microsoft.ACE.OLEDB.12.0
            string strMyConnection = "Provider=Microsoft.Ace.OleDb.12.0" + ";data source=" + FileFullPath + ";Extended Properties='Excel 12.0; HDR=NO; IMEX=1'";

            //建立连接      
            OleDbConnection oleDbConnection = new OleDbConnection(strMyConnection);
            // Same as the overload above, but colStr is put unchanged into the SELECT list, so it
            // must use the provider's column names (F1, F2, ... because HDR=NO).
            oleDbConnection.Open();

            //定义DataSet      
            DataSet ds = new DataSet();

            //通过Select语句，查询指定sheet中的内容。      
            OleDbDataAdapter odda = new OleDbDataAdapter(string.Format("SELECT {1} FROM [{0}$] ", SheetName, colStr), oleDbConnection);

            //装载数据     
            odda.Fill(ds, SheetName);
            odda.Dispose();
            oleDbConnection.Close();
            return ds;
        }

        /// <summary>
        /// 通过数据库的方式，更新Excel中指定sheet的某一个单元格
        /// </summary>
        /// <param name="FileFullPath">excel文件的绝对路径</param>
        /// <param name="SheetName">指定的sheet名称</param>
        /// <returns>bool</returns>
        public static bool updateExcelCell(string FileFullPath, string SheetName, int rowIndex, int colIndex, string value2Write)
        {
            ///Provider：Provider=Microsoft.Jet.OLEDB.4.0，用来访问Excel2003及其以前数据源；     
            ///Provider：Provider=Microsoft.ACE.OLEDB.12.0， 用来访问Excel2007及其以后数据源；      
            ///HDR=YES;代表第一行是标题，不作为数据使用 ，如果用HDR=NO;则表示第一行不是标题，做为数据来使用。系统默认的是YES；     
            ///IMEX=1; 通常我们的Excel文件的列中都会有包含了字母和数字和内容，如果我们设置为IMEX=1那么将混合数据列中的数据作为文本数据      

            //必须安装Microsoft.ACE.OLEDB.12.0
            string strMyConnection = "Provider=Microsoft.Ace.OleDb.12.0" + ";data source=" + FileFullPath + ";Extended Properties='Excel 12.0; HDR=NO; IMEX=4'";

            //建立连接      
            OleDbConnection oleDbConnection = new OleDbConnection(strMyConnection);
            // Unlike the readers, the connection string here uses IMEX=4.
            OleDbCommand cmd = null;
            oleDbConnection.Open();

            string colStringA1Z1 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // colIndex is 0-based into A..Z and rowIndex is the 1-based sheet row. colIndex 2 and
            // rowIndex 5 give "C5". A colIndex above 25 makes Substring throw before the try
            // block.
            string newFlag = colStringA1Z1.Substring(colIndex, 1) + rowIndex.ToString();
            try
            {
                // A one-cell range such as [Sheet1$C5:C5] with HDR=NO has a single column named
                // F1, so Set F1 always writes the target cell.
                string sql = string.Format("update [{0}${1}:{2}] Set F1=?", SheetName, newFlag, newFlag);
                //update [Sheet1$A2:A2] Set F1="5555"
                cmd = new OleDbCommand(sql, oleDbConnection);
                cmd.Parameters.AddWithValue("?", value2Write);
                cmd.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                // SQL errors are only shown in a message box; the method still goes on and returns
                // true.
                MessageBox.Show(err.Message);
            }
            cmd.Dispose();
            oleDbConnection.Close();
            return true;
        }

        /// <summary>
        /// 通过SQL方式，查询EXCEL文件中某一个cell的值
        /// </summary>
        /// <param name="FileFullPath"></param>
        /// <param name="cellName"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static string GetValueByCell(string FileFullPath, string cellName, string sheetName)
        {
            // Stays empty when the range holds no row or the query fails.
            string return_cell_value = "";
            string strMyConnection = "Provider=Microsoft.Ace.OleDb.12.0" + ";data source=" + FileFullPath + ";Extended Properties='Excel 12.0; HDR=NO; IMEX=1'";//HDR=NO
            OleDbConnection oleDbConnection = new OleDbConnection(strMyConnection);
            OleDbCommand cmd = null;
            OleDbDataReader dr = null;
            oleDbConnection.Open();
            // cellName is a single A1-style address such as "B3", used as both ends of the range.
            string sql = string.Format("SELECT * FROM [{0}${1}:{2}]", sheetName, cellName, cellName);
            try
            {
                cmd = new OleDbCommand(sql, oleDbConnection);
                dr = cmd.ExecuteReader();
                // Each read overwrites the value, so the first column of the last returned row is
                // the one kept.
                while (dr.Read())
                {
                    return_cell_value = dr.GetValue(0).ToString();
                }
            }
            catch (Exception err)
            {
                // Errors are reported in a message box and not rethrown, so callers get "" on
                // failure.
                MessageBox.Show(err.Message);
            }
            cmd.Dispose();
            oleDbConnection.Close();
            if (dr != null)
            {
                dr.Close();
                dr.Dispose();
            }
            return return_cell_value;
        }
        #endregion

        #region  目录树
        /// <summary>
        /// 返回文件的大小
        /// </summary>
        /// <param name="filePath">文件的完整路径</param>
        public static long FileSize(string filePath)
        {
            // FileInfo.Length throws FileNotFoundException when the path does not exist.
            FileInfo fi = new FileInfo(filePath);
            return fi.Length;
        }

        /// <summary>
        /// 返回目录的大小
        /// </summary>
        /// <param name="dirPath">目录的完整路径</param>
        public static long GetDirectoryLength(string dirPath)
        {
            //判断给定的路径是否存在,如果不存在则按文件读取大小
            long len = 0;
            // Any path that is not an existing directory is measured as a file, so a missing path
            // ends in FileSize's exception.
            if (!Directory.Exists(dirPath))
            {
                //也可以直接读取文件的大小 带有单位
                len = FileSize(dirPath);
            }
            else
            {
                //定义一个DirectoryInfo对象
                DirectoryInfo di = new DirectoryInfo(dirPath);

                //通过GetFiles方法,获取di目录中的所有文件的大小
                foreach (FileInfo fi in di.GetFiles())
                {
                    // Adds only the files directly in this folder; the recursion below adds the
                    // subfolders, so the result is the total bytes of the whole tree.
                    len += fi.Length;
                }

                //获取di中所有的文件夹,并存到一个新的对象数组中,以进行递归

                DirectoryInfo[] dis = di.GetDirectories();
                if (dis.Length > 0)
                {
                    for (int i = 0; i < dis.Length; i++)
                    {
                        len += GetDirectoryLength(dis[i].FullName);
                    }
                }
            }
            return len;
        }
        #endregion
        //生成
        private void button4_Click(object sender, EventArgs e)
        {
            // Saves the three paths first, so they persist even if the run fails part way.
            this.SaveDat();
            this.progressBar2.Value = 0;
            richTextBox1.Clear();
            string outDir = this.txtOutDir.Text;
            string mdbFile = this.txtMdbFile.Text;
            string imageDir = this.txtImageDir.Text;
            long allLength = 0;
            // Backup location: the startup folder with the MDB's own file name. Each batch copies
            // the MDB here before writeToMDB deletes rows, and copies it back afterwards.
            string mdbFileSrc = System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + Path.GetFileName(mdbFile);
            ArrayList newDH = new ArrayList();
            // Only the direct subfolders of the image folder are units of splitting. Files lying
            // directly in the image folder go into no package.
            DirectoryInfo parentDir = new DirectoryInfo(imageDir);
            DirectoryInfo[] childDir = parentDir.GetDirectories();
            int outZipNum = 1;
            string outZipFileName = string.Empty;
            // The limit is in megabytes; text that is not a number makes int.Parse throw before
            // any file is touched.
            int limitFileSize = int.Parse(this.txtZipSize.Text);
            for (int i = 0; i < childDir.Length; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                progressBar2.Visible = true;
                // Percentage of folders processed, for example folder 1 of 3 gives (1*100)/3 = 33.
                progressBar2.Value = (i + 1) * 100 / childDir.Length;
                // Total size in bytes of this folder's whole tree.
                long eachLength = GetDirectoryLength(childDir[i].FullName);
                //每一个文件夹本身就超过限制大小
                if (eachLength > limitFileSize * 1024L * 1024)
                {
                    // A folder larger than the limit on its own is only reported in red; it is
                    // never added to newDH, so it goes into no zip.
                    ShowInfo("文件夹【" + childDir[i].FullName + "】数据大小已经超过" + limitFileSize.ToString() + "M", 3);
                }
                else
                {
                    // The folder is counted into the running total before the check, so the total
                    // includes the folder that may be too much.
                    allLength += GetDirectoryLength(childDir[i].FullName);
                    ShowInfo("文件夹【" + childDir[i].FullName + "】的大小【" + eachLength.ToString() + "】", 1);
                    // The limit is worked out as long (1500 MB = 1,572,864,000 bytes), so larger
                    // limits do not overflow int. With folders of 800, 600 and 300 MB the total
                    // goes 800, 1400, 1700; at 1700 the batch [800, 600] is written and the 300 MB
                    // folder starts the next batch.
                    if (allLength > limitFileSize * 1024L * 1024)
                    {
                        ShowInfo("将数据折分......", 2);
                        // Packages are named 1.zip, 2.zip, ... in the output folder, in the order
                        // batches close.
                        outZipFileName = outDir + Path.DirectorySeparatorChar + outZipNum.ToString() + ".zip";
                        //准备MDB
                        File.Copy(mdbFile, mdbFileSrc, true);
                        try
                        {
                            System.Windows.Forms.Application.DoEvents();
                            //更新MDB
                            this.writeToMDB(mdbFile, newDH);
                            // The MDB is added after writeToMDB so that its path is not taken as a
                            // folder name there; convertToZIP then finds it is not a directory and
                            // stores it at the archive root.
                            newDH.Add(mdbFile);
                            //压缩
                            this.convertToZIP(newDH, outZipFileName);
                        }
                        finally
                        {
                            //恢复原来的mdb
                            File.Copy(mdbFileSrc, mdbFile, true);
                        }
                        // Starts the next batch with only the current folder, and its size as the
                        // new running total.
                        outZipNum = outZipNum + 1;
                        newDH.Clear();
                        allLength = GetDirectoryLength(childDir[i].FullName);
                        newDH.Add(childDir[i].FullName);
                    }
                    else
                        newDH.Add(childDir[i].FullName);
                }
            }
            // Whatever is left in newDH is always packed as the last numbered zip. If newDH is
            // empty, writeToMDB leaves the MDB untrimmed and the zip holds only the MDB.
            ShowInfo("最后一次数据折分......", 2);
            //最后一个
            outZipFileName = outDir + Path.DirectorySeparatorChar + outZipNum.ToString() + ".zip";
            //准备MDB
            File.Copy(mdbFile, mdbFileSrc, true);
            try
            {
                //更新MDB
                this.writeToMDB(mdbFile, newDH);
                newDH.Add(mdbFile);
                //压缩
                this.convertToZIP(newDH, outZipFileName);
            }
            finally
            {
                //恢复原来的mdb
                File.Copy(mdbFileSrc, mdbFile, true);
            }
            // The restore in finally runs even when trimming or zipping throws, so the original
            // MDB is back before any exception leaves this method.
            System.GC.Collect();

            ShowInfo("生成全部完成，请检查", 1);
            System.Windows.Forms.MessageBox.Show("生成完成，请检查！");
        }

        //准备 MDB
        public void writeToMDB(string mdbFile, ArrayList newDH)
        {
            // newDH holds folder paths to keep; each is reduced to its last path segment, the
            // folder name, which is matched against cdFile.
            ArrayList newDH2 = new ArrayList();
            //newDH是要保留的，也就是删除mdb中其他的
            for (int i = 0; i < newDH.Count; i++)
            {
                string currArr = newDH[i].ToString().Substring(newDH[i].ToString().LastIndexOf(Path.DirectorySeparatorChar) + 1);
                //currArr:文件夹名称（档号）
                newDH2.Add(currArr);
            }
            // With an empty list nothing is deleted and no check runs, so the MDB stays whole.
            if (newDH2.Count > 0)
            {
                //NET.OLEDB访问
                OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbFile);
                // Opens the MDB file itself with the Jet 4.0 provider; rows are deleted in the
                // live file, which is why the caller keeps a backup copy.
                conn.Open();
                string[] strings = (string[])newDH2.ToArray(typeof(string));
                // One placeholder per folder name, joined with AND. For names "X1" and "X2" the
                // SQL is "delete from [database] where cdFile NOT LIKE ? AND cdFile NOT LIKE ?"
                // with parameters "%X1%" and "%X2%".
                string wherepart = string.Join(" AND ", strings.Select(s => "cdFile NOT LIKE ?").ToArray());
                //删除mdb数据表中没有要保留的文件
                string strSql = "delete from [database] where  " + wherepart;
                OleDbCommand cmdCount = new OleDbCommand(strSql, conn);
                foreach (string s in strings)
                    cmdCount.Parameters.AddWithValue("?", "%" + s + "%");
                // OleDb parameters are positional, so the values are added in the same order as
                // the placeholders. A row survives when cdFile contains any of the names as a
                // substring.
                int j = cmdCount.ExecuteNonQuery();

                //得到mdb数据表中数据条数
                strSql = "select count(*) from [database] ";
                cmdCount = new OleDbCommand(strSql, conn);
                // Number of rows left after trimming.
                int cnt = (int)cmdCount.ExecuteScalar();

                conn.Close();
                conn.Dispose();

                //和输出的文件夹个数核对，因为mdb中每一行对应一个文件夹
                if (cnt == 0)
                    ShowInfo("文件夹【" + newDH.Count.ToString() + "】个，MDB表中【" + j.ToString() +
                        "】条，有错误", 3);

                //以下是核对每一个文件夹中的文件数和MDB表中的行数是否相符
                int tmpCount = 0;
                // Counts .pdf and .tif files, any case, in every folder tree of the batch, and
                // compares the total with the remaining row count.
                foreach (var item in newDH)
                {
                    try
                    {
                        // A folder that cannot be listed is skipped silently and counts as zero
                        // files.
                        tmpCount += Directory.GetFiles(item.ToString(), "*", SearchOption.AllDirectories)
                         .Where(file => Path.GetExtension(file).Equals(".pdf", StringComparison.OrdinalIgnoreCase) ||
                                        Path.GetExtension(file).Equals(".tif", StringComparison.OrdinalIgnoreCase))
                          .ToArray().Length;
                    }
                    catch
                    { }
                }
                // A mismatch is only logged in red; the batch is still zipped.
                if (tmpCount != cnt)
                    ShowInfo("文件数【" + tmpCount.ToString() + "】个，MDB表中【" + cnt.ToString() + "】条，不相符", 3);
            }
        }

        //转换 ZIP
        public void convertToZIP(ArrayList newDH, string outFile)
        {
            // File.Create overwrites an existing zip of the same name.
            ZipOutputStream outstream = new ZipOutputStream(File.Create(outFile));
            // Level 6 on SharpZipLib's 0–9 scale.
            outstream.SetLevel(6);//压缩质量和压缩速度的平衡点；设置压缩质量级别（0-9）； 
            for (int i = 0; i < newDH.Count; i++)
            {
                string file = newDH[i].ToString();
                // Directories are added with their files named parent-folder\file; single files
                // such as the MDB go in under their bare file name.
                if (Directory.Exists(file))
                {
                    zip(file, outstream);
                }
                else
                {
                    zipRealFile(file, outstream);
                }
            }
            // Finish writes the zip central directory; without it the archive cannot be read.
            outstream.Finish();
            outstream.Close();

            System.GC.Collect();
        }

        //数据写入EXCEL
        public void writeToExcel(DataSet newANDS, DataSet newJNDS, ArrayList newDH, int beginNum)
        {
            // Each call copies template.xls from the startup folder to <output
            // folder>\<beginNum>.xls and fills that copy.
            string templateFile = System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + "template.xls";
            ShowInfo(" 拆分文件名【" + beginNum.ToString() + ".xls】", 1);
            string colStringA1Z1 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string colJN = beginNum.ToString();
            string fileNameExcel = this.txtOutDir.Text +
                Path.DirectorySeparatorChar + colJN + System.IO.Path.GetExtension(templateFile);
            File.Copy(templateFile, fileNameExcel, true);
            app = new ApplicationClass();
            wb = app.Workbooks.Open(fileNameExcel, false, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            app.Visible = false;

            // Sheet 1 gets the folder-level rows from newANDS; sheet 2 gets the item rows from
            // newJNDS.
            ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets[1];
            ws2 = (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets[2];

            // index2 and index3 start at row 2 and are never reset per folder, so each folder's
            // rows follow the previous folder's rows.
            int index = 1;
            int index2 = index + 1;
            int index3 = index + 1;
            // Letters of the newANDS columns that must not be blank.
            string colStrAn = "ATUCDEFGHIJKMNOP";
            // Letters of the newJNDS columns that must not be blank.
            string colStrJn = "NCIAGH";
            for (int g = 0; g < newDH.Count; g++)
            {
                System.Windows.Forms.Application.DoEvents();
                progressBar1.Visible = true;
                progressBar1.Value = (g + 1) * 100 / newDH.Count;
                //根据文件夹名字得到档号
                string newLine = newDH[g].ToString().Substring(newDH[g].ToString().LastIndexOf(Path.DirectorySeparatorChar) + 1);
                // Single quotes are doubled so a folder name containing ' does not break the
                // DataTable.Select filter string.
                string filterDH = newLine.Replace("'", "''");
                // F20 is the 20th column, T, which is also the value copied into output column B
                // below.
                DataRow[] drs = newANDS.Tables[0].Select("F20='" + filterDH + "'");
                if (drs.Length > 0)
                {
                    for (int i = 0; i < drs.Length; i++)
                    {
                        // Source columns are chosen by letter position, so "A" is column 0 (F1).
                        // Output A gets source A, B gets T, C gets U, and D through U get source B
                        // through S.
                        ws.Cells[index2, 1] = drs[i][colStringA1Z1.IndexOf("A")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("B") + 1] = drs[i][colStringA1Z1.IndexOf("T")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("C") + 1] = drs[i][colStringA1Z1.IndexOf("U")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("D") + 1] = drs[i][colStringA1Z1.IndexOf("B")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("E") + 1] = drs[i][colStringA1Z1.IndexOf("C")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("F") + 1] = drs[i][colStringA1Z1.IndexOf("D")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("G") + 1] = drs[i][colStringA1Z1.IndexOf("E")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("H") + 1] = drs[i][colStringA1Z1.IndexOf("F")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("I") + 1] = drs[i][colStringA1Z1.IndexOf("G")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("J") + 1] = drs[i][colStringA1Z1.IndexOf("H")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("K") + 1] = drs[i][colStringA1Z1.IndexOf("I")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("L") + 1] = drs[i][colStringA1Z1.IndexOf("J")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("M") + 1] = drs[i][colStringA1Z1.IndexOf("K")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("N") + 1] = drs[i][colStringA1Z1.IndexOf("L")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("O") + 1] = drs[i][colStringA1Z1.IndexOf("M")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("P") + 1] = drs[i][colStringA1Z1.IndexOf("N")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("Q") + 1] = drs[i][colStringA1Z1.IndexOf("O")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("R") + 1] = drs[i][colStringA1Z1.IndexOf("P")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("S") + 1] = drs[i][colStringA1Z1.IndexOf("Q")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("T") + 1] = drs[i][colStringA1Z1.IndexOf("R")].ToString();
                        ws.Cells[index2, colStringA1Z1.IndexOf("U") + 1] = drs[i][colStringA1Z1.IndexOf("S")].ToString();
                        //行进加1
                        index2 = index2 + 1;
                        #region 验证数据
                        // The checks only log red messages; the row is written whatever they find.
                        string tmpcolStrAn, cellValue;

                        //案卷目录验证
                        for (int k = 0; k < colStrAn.Length; k++)
                        {
                            tmpcolStrAn = colStrAn.Substring(k, 1);
                            cellValue = drs[i][colStringA1Z1.IndexOf(tmpcolStrAn)].ToString().Trim();
                            if (cellValue.Length == 0)
                            {
                                ShowInfo("在案卷目录【sheet1】表格中档号【" + newLine + "】在【" + tmpcolStrAn + "】列中数据为空", 3);
                            }
                        }

                        //题名
                        string timing = drs[i][colStringA1Z1.IndexOf("C")].ToString();
                        // More than 56 characters, i.e. 57 or more, is reported.
                        if (timing.Length > 56)
                            ShowInfo("在案卷目录【sheet1】表格中档号【" + newLine + "】的题名大于等于57个字符", 3);

                        //责任者
                        string zrz = drs[i][colStringA1Z1.IndexOf("I")].ToString();
                        // More than 19 characters, i.e. 20 or more, is reported.
                        if (zrz.Length > 19)
                            ShowInfo("在案卷目录【sheet1】表格中档号【" + newLine + "】的责任者大于等于20个字符", 3);

                        //日期验证
                        string riqiStart = drs[i][colStringA1Z1.IndexOf("M")].ToString();
                        string riqiEnd = drs[i][colStringA1Z1.IndexOf("K")].ToString();
                        DateTime dtime;
                        // Blank dates are allowed; a non-blank value must parse with
                        // DateTime.TryParse in the current culture.
                        if (riqiStart.Length > 0)
                        {
                            if (!DateTime.TryParse(riqiStart, out dtime))
                            {
                                ShowInfo("在案卷目录【sheet1】表格中档号【" + newLine + "】的M列日期不符合日期逻辑", 3);
                            }
                        }
                        if (riqiEnd.Length > 0)
                        {
                            if (!DateTime.TryParse(riqiEnd, out dtime))
                            {
                                ShowInfo("在案卷目录【sheet1】表格中档号【" + newLine + "】的K列日期不符合日期逻辑", 3);
                            }
                        }
                        #endregion
                    }
                }
                else
                {
                    // A folder name with no matching row is only logged; nothing is written to
                    // sheet 1 for it.
                    ShowInfo("在案卷目录【sheet1】表格中未找到档号【" + newLine + "】的数据", 3);
                }

                //卷内件
                DataRow[] jnds = newJNDS.Tables[0].Select("F14='" + filterDH + "'");
                if (jnds.Length > 0)
                {
                    string preData = string.Empty;//前一行的数据
                    for (int j = 0; j < jnds.Length; j++)
                    {
                        // Sheet 2 columns 1 to 10 take source columns N, C, I, A, B, D, E, F, G, H
                        // in that order.
                        ws2.Cells[index3, 1] = jnds[j][colStringA1Z1.IndexOf("N")].ToString();
                        ws2.Cells[index3, 2] = jnds[j][colStringA1Z1.IndexOf("C")].ToString();
                        ws2.Cells[index3, 3] = jnds[j][colStringA1Z1.IndexOf("I")].ToString();
                        ws2.Cells[index3, 4] = jnds[j][colStringA1Z1.IndexOf("A")].ToString();
                        ws2.Cells[index3, 5] = jnds[j][colStringA1Z1.IndexOf("B")].ToString();
                        ws2.Cells[index3, 6] = jnds[j][colStringA1Z1.IndexOf("D")].ToString();
                        ws2.Cells[index3, 7] = jnds[j][colStringA1Z1.IndexOf("E")].ToString();
                        ws2.Cells[index3, 8] = jnds[j][colStringA1Z1.IndexOf("F")].ToString();
                        ws2.Cells[index3, 9] = jnds[j][colStringA1Z1.IndexOf("G")].ToString();
                        ws2.Cells[index3, 10] = jnds[j][colStringA1Z1.IndexOf("H")].ToString();
                        index3 = index3 + 1;
                        #region 验证数据
                        string tmpcolStrJn;
                        //验证完整性
                        for (int k = 0; k < colStrJn.Length; k++)
                        {
                            tmpcolStrJn = colStrJn.Substring(k, 1);
                            string cellValue2 = jnds[j][colStringA1Z1.IndexOf(tmpcolStrJn)].ToString().Trim();
                            if (cellValue2.Length == 0)
                            {
                                ShowInfo("在案卷目录【sheet2】表格中档号【" + newLine + "】在【" + tmpcolStrJn + "】列中数据为空", 3);
                            }
                        }
                        //附件
                        string fjPath = txtImageDir.Text + Path.DirectorySeparatorChar + jnds[j][colStringA1Z1.IndexOf("J")].ToString();
                        // Column J holds a path relative to the image folder; it is checked
                        // against the file system as it stands.
                        if (!System.IO.File.Exists(fjPath))
                            ShowInfo("在案卷目录【sheet2】表格中档号【" + newLine + "】的J列数据，在实际图像中未找到", 3);
                        //顺序号对比
                        if (j > 0)
                        {
                            if (preData.CompareTo(jnds[j][colStringA1Z1.IndexOf("I")].ToString()) == 0)
                                ShowInfo("在案卷目录【sheet2】表格中档号【" + newLine + "】的I列数据重复", 3);
                        }
                        //题名
                        string timing2 = jnds[j][colStringA1Z1.IndexOf("A")].ToString();
                        // Over 100 characters is reported.
                        if (timing2.Length > 100)
                            ShowInfo("在案卷目录【sheet2】表格中档号【" + newLine + "】的附件题名大于等于100个字符", 3);


                        #endregion
                        // Remembered for the adjacent-duplicate check on the next row.
                        preData = jnds[j][colStringA1Z1.IndexOf("I")].ToString();
                    }
                }
                else
                {
                    ShowInfo("在案卷目录【sheet2】表格中未找到档号【" + newLine + "】的数据", 3);
                }
            }
            // Saves over the copied file, then quits Excel and releases each COM object so the
            // Excel process can end.
            wb.Save();
            wb.Close(null, null, null);
            app.Workbooks.Close();
            app.Application.Quit();
            app.Quit();
            System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(ws2);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(wb);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
            ws = null;
            ws2 = null;
            wb = null;
            app = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Writes a DataTable to a new workbook: column names in row 1, data from row 2, saved to
        /// excelFilePath.
        /// </summary>
        public void OutDataToExcel(System.Data.DataTable srcDataTable, string excelFilePath)
        {
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            System.Object nothing = System.Reflection.Missing.Value;
            try
            {
                if (xlApp == null)
                {
                    System.Windows.Forms.MessageBox.Show("无法创建Excel对象，可能您的电脑未安装Excel!");
                    return;
                }
                Microsoft.Office.Interop.Excel.Workbooks workbooks = xlApp.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                //采用默认的sheet。
                Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];

                xlApp.Visible = false;
                //构建数据    
                object[,] objData = new object[srcDataTable.Rows.Count + 1, srcDataTable.Columns.Count];
                for (int r = 0; r < srcDataTable.Columns.Count; r++)
                {
                    objData[0, r] = srcDataTable.Columns[r].ColumnName;
                }
                if (srcDataTable.Rows.Count > 0)
                {
                    for (int r = 0; r < srcDataTable.Rows.Count; r++)
                    {
                        for (int i = 0; i < srcDataTable.Columns.Count; i++)
                        {
                            objData[r + 1, i] = srcDataTable.Rows[r][i];
                        }
                    }
                }
                //写入Excel   
                //Excel中起始行列默认为1,且Range是以左上角为起点,lastChar为起始列+列数。
                string firstChar = "A";
                // Turns the column count into a letter name for the last column. For 28 columns,
                // 27/26 = 1 gives 'A' and 27%26 = 1 gives 'B', so "AB". For 5 columns the result
                // is "E". Two letters cover up to 702 columns (ZZ).
                int numUpper = (srcDataTable.Columns.Count - 1) / 26;
                string char1 = (numUpper == 0) ? "" : (((char)('A' + numUpper - 1)).ToString()); //26进制，第一位

                string char2 = ((char)('A' + (srcDataTable.Columns.Count - 1) % 26)).ToString();//26进制，第二位
                string lastChar = char1 + char2;//列名，26进制
                
                // The range spans Rows.Count + 1 rows to hold the header row, matching the array's
                // size.
                Excel.Range range = worksheet.get_Range(firstChar + "1", lastChar + (srcDataTable.Rows.Count + 1).ToString());
               
                range.Value2 = objData;
                range.EntireColumn.AutoFit();//设置所有有单元格自动调整宽度  
                
                //设置第一行为粗体  
                worksheet.get_Range(firstChar + "1", char1 + char2 + "1").Font.Bold = 1;

                // With alerts off, SaveAs overwrites an existing file without a prompt.
                xlApp.DisplayAlerts = false;
                xlApp.AlertBeforeOverwriting = false;
                if (worksheet != null)
                {
                    //保存excel文件   
                    worksheet.SaveAs(excelFilePath, nothing, nothing, nothing, nothing, nothing, nothing, nothing, nothing, nothing);
                    // Ends the Excel process straight after saving; the workbook is not closed
                    // first.
                    KillProcess(xlApp);
                }
            }
            catch (Exception ex)
            {
                // Excel is ended before the exception is passed on, so a failed export leaves no
                // Excel process running.
                KillProcess(xlApp);
                throw ex;
            }
        }

        //杀进程   
        public void KillProcess(Microsoft.Office.Interop.Excel.Application xlApp)
        {
            try
            {
                if (xlApp != null)
                {
                    int lpdwProcessId;
                    // Hwnd is the Excel main window handle; the call fills in the id of the
                    // process that owns it, which is then killed.
                    GetWindowThreadProcessId(new IntPtr(xlApp.Hwnd), out lpdwProcessId);
                    System.Diagnostics.Process.GetProcessById(lpdwProcessId).Kill();
                }
            }
            catch (Exception ex)
            {
                // A failure is written only to the console and not passed to the caller.
                Console.WriteLine("Delete Excel Process Error:" + ex.Message);
            }
        }
        //返回该文件夹的所有文件路径（包含名称）
        public ArrayList GetFile(string path, ArrayList FileList)
        {
            //递归读取子文件夹
            DirectoryInfo d = new DirectoryInfo(path);

            // Kept outside the try so the catch can name the folder that failed.
            string fullName = string.Empty;
            try
            {
                fullName = d.FullName;//文件夹名称，用于错误输出

                // Files and subfolders are both listed before anything is added, so a folder that
                // cannot be read adds nothing. A failing subfolder is caught in its own recursive
                // call, and the siblings go on.
                FileInfo[] fis = d.GetFiles();
                DirectoryInfo[] dis = d.GetDirectories();
                foreach (FileInfo fi in fis)
                {
                    FileList.Add(fi.FullName);
                }
                foreach (DirectoryInfo di in dis)
                {
                    GetFile(di.FullName, FileList);
                }
            }
            catch (Exception)
            {
                ShowInfo(fullName + "文件夹下存在不能读取的数据，请检查", 3);
            }

            // Returns the same list it was given, now holding every file path found.
            return FileList;
        }


        /// <summary>
        /// 信息框的输出
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="type"></param>
        private void ShowInfo(string Value, int type)
        {
            // The timestamp is written in grey; SelectionColor set just before AppendText sets the
            // colour of the text appended.
            this.richTextBox1.SelectionColor = Color.Gray;
            // The work runs on the UI thread, so DoEvents lets the log and progress bars repaint
            // during long loops.
            System.Windows.Forms.Application.DoEvents();
            this.richTextBox1.AppendText("[" + DateTime.Now.ToString() + "]:");
            System.Windows.Forms.Application.DoEvents();
            //信息显示颜色的不同
            switch (type)
            {
                // Type 2 is blue, 3 and 4 are red, and any other value is green.
                case 2:
                    this.richTextBox1.SelectionColor = Color.Blue;
                    break;
                case 3:
                    this.richTextBox1.SelectionColor = Color.Red;
                    break;
                case 4:
                    this.richTextBox1.SelectionColor = Color.Red;
                    break;
                default:
                    this.richTextBox1.SelectionColor = Color.Green;
                    break;
            }
            System.Windows.Forms.Application.DoEvents();
            this.richTextBox1.AppendText(Value + "\n");
            // Keeps the newest line in view.
            this.richTextBox1.ScrollToCaret();
        }

        //读取保存的ini文件
        private void Form1_Load(object sender, EventArgs e)
        {
            this.LoadDat();
        }

        private void LoadDat()
        {
            // setting.ini in the startup folder holds three lines: MDB file, image folder and
            // output folder, in the order SaveDat writes them.
            string allSettingPath = System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + "setting.ini";
            if (File.Exists(allSettingPath))
            {
                FileStream fs = new FileStream(allSettingPath, FileMode.Open);
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8);
                try
                {
                    // When the file has fewer lines, ReadLine returns null and Trim throws; the
                    // empty catch ends reading there, and the fields already filled keep their new
                    // values.
                    this.txtMdbFile.Text = sr.ReadLine().Trim();
                    this.txtImageDir.Text = sr.ReadLine().Trim();
                    this.txtOutDir.Text = sr.ReadLine().Trim();
                }
                catch
                {
                }
                sr.Close();
                fs.Close();
            }
        }
        private void SaveDat()
        {
            string allSettingPath = System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + "setting.ini";
            // Writing happens only when setting.ini already exists; this code never creates it.
            // FileMode.Create empties the file before the three lines are written.
            if (File.Exists(allSettingPath))
            {
                FileStream fs = new FileStream(allSettingPath, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
                try
                {
                    sw.WriteLine(this.txtMdbFile.Text);
                    sw.WriteLine(this.txtImageDir.Text);
                    sw.WriteLine(this.txtOutDir.Text);
                }
                catch
                {
                }
                sw.Close();
                fs.Close();
            }
        }

        /// <summary>
        /// 打开图片目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            // Picks the image folder whose subfolders button4_Click splits into packages.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            //直接赋值
            fbd.SelectedPath = this.txtImageDir.Text;
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtImageDir.Text = fbd.SelectedPath;
            }
        }

        #region SharpZipLib压缩解压文件
        //将目录压缩：(srcFiles需要压缩的目录，outstream需要写入的压缩文件流)
        public static void zip(string srcFiles, ZipOutputStream outstream)
        {
            // Appends a trailing separator so the path always ends with it.
            if (srcFiles[srcFiles.Length - 1] != Path.DirectorySeparatorChar)
                srcFiles += Path.DirectorySeparatorChar;
            Crc32 crc = new Crc32();
            // Lists both files and subfolders; subfolders are handled by the recursive call, so
            // the whole tree is added to the same stream.
            string[] filenames = Directory.GetFileSystemEntries(srcFiles);
            foreach (string file in filenames)
            {
                if (Directory.Exists(file))
                {
                    zip(file, outstream); //递归调用 // 不是文件，是文件夹
                }
                else
                {
                    FileStream fileStream = File.OpenRead(file);
                    // Reads the whole file into memory in one buffer so its CRC and size can be
                    // set on the entry before it is written.
                    byte[] buffer = new byte[fileStream.Length];
                    fileStream.Read(buffer, 0, buffer.Length);
                    //实例化一个ZipEntry，这里需要指定在压缩文件中的路径：上级文件夹名\文件名
                    string path = file.Substring(0, file.LastIndexOf(Path.DirectorySeparatorChar));
                    string path1 = Path.GetFileName(file);
                    path = path.Substring(path.LastIndexOf(Path.DirectorySeparatorChar) + 1) + Path.DirectorySeparatorChar + path1;
                    ZipEntry entry = new ZipEntry(path);

                    entry.DateTime = DateTime.Now;
                    entry.Size = fileStream.Length;
                    fileStream.Close();
                    // The CRC and size are set before PutNextEntry, so the entry header carries
                    // the right values.
                    crc.Reset();
                    crc.Update(buffer);
                    entry.Crc = crc.Value;
                    outstream.PutNextEntry(entry);
                    outstream.Write(buffer, 0, buffer.Length);
                }
            }
        }
        /// <summary>
        ///  将单个文件以文件名写入压缩文件流
        /// </summary>
        public void zipRealFile(string file, ZipOutputStream outstream)
        {
            Crc32 crc = new Crc32();
            //这一段代码仿效zip()
            FileStream fileStream = File.OpenRead(file);
            byte[] buffer = new byte[fileStream.Length];
            fileStream.Read(buffer, 0, buffer.Length);

            // The file goes in at the archive root under its bare name, with no folder part.
            ZipEntry entry = new ZipEntry(Path.GetFileName(file));
            entry.DateTime = DateTime.Now;
            entry.Size = fileStream.Length;
            fileStream.Close();
            crc.Reset();
            crc.Update(buffer);
            entry.Crc = crc.Value;
            outstream.PutNextEntry(entry);
            outstream.Write(buffer, 0, buffer.Length);
        }

        ///压缩功能(将目录压缩到指定的压缩文件)  
        ///   
        ///被压缩的目录  
        ///压缩文件路径     
        public void ZipFile(string srcFiles, string strZip)
        {
            // Packs one directory tree into a new zip; the entries are named as in zip().
            ZipOutputStream outstream = null;
            try
            {
                if (srcFiles[srcFiles.Length - 1] != Path.DirectorySeparatorChar)
                    srcFiles += Path.DirectorySeparatorChar;
                outstream = new ZipOutputStream(File.Create(strZip));
                outstream.SetLevel(6);//压缩质量和压缩速度的平衡点；设置压缩质量级别（0-9）； 
                zip(srcFiles, outstream);//逐级创建子目录
                outstream.Finish();
                outstream.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (outstream != null)
                {
                    outstream.Finish();
                    outstream.Close();
                }
            }
        }
        #endregion
    }
}
