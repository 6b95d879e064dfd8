/*
 * Drives Form1 through controls found by name and checks the results: text boxes filled from
 * setting.ini beside the executable, the zip files a split writes, and the log in richTextBox1.
 * Test databases are SQLite files with one table [database] of cdFile paths, so each test can seed
 * rows and read them back sorted. Every test shows the form first and works in new temp folders,
 * but all of them share the one setting.ini.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Mono.Data.Sqlite;
using Xunit;

namespace 卷内封面打印.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Each line of setting.ini must land in its own text box, in the order database, image
        /// folder, output folder.
        /// </summary>
        [Fact]
        public void StartFillsTheFieldsFromSettingIni()
        {
            File.WriteAllLines(Path.Combine(Application.StartupPath, "setting.ini"),
                new[] { "/data/a.mdb", "/data/images", "/data/out" });
            using (var form = new Form1())
            {
                form.Show();
                Assert.Equal("/data/a.mdb", Field(form, "txtMdbFile").Text);
                Assert.Equal("/data/images", Field(form, "txtImageDir").Text);
                Assert.Equal("/data/out", Field(form, "txtOutDir").Text);
            }
        }

        [Fact]
        public void SplitWritesAZipPerGroupWithOnlyItsRows()
        {
            string root = NewFolder(), images = Path.Combine(root, "images"), outDir = NewFolder();
            string mdb = Path.Combine(root, "data.mdb");
            var rows = new List<string>();
            // DH-001 holds 2 × 800 × 512 = 819200 bytes (800 KB), DH-002 650 KB, DH-003 600 KB and
            // DH-BIG 2 MB, so under a 1 MB limit any two small folders together exceed it and
            // DH-BIG exceeds it alone.
            foreach (var folder in new Dictionary<string, int> { { "DH-001", 800 }, { "DH-002", 650 }, { "DH-003", 600 }, { "DH-BIG", 2048 } })
            {
                Directory.CreateDirectory(Path.Combine(images, folder.Key));
                foreach (string name in new[] { "1.pdf", "2.tif" })
                {
                    File.WriteAllBytes(Path.Combine(images, folder.Key, name), new byte[folder.Value * 512]);
                    rows.Add(folder.Key + "\\" + name);
                }
            }
            MakeMdb(mdb, rows.ToArray());
            string log;
            using (var form = new Form1())
            {
                form.Show();
                Field(form, "txtMdbFile").Text = mdb;
                Field(form, "txtImageDir").Text = images;
                // With an output folder that does not exist, the click must throw for both limits
                // and leave the source rows unchanged.
                Field(form, "txtOutDir").Text = Path.Combine(outDir, "missing");
                foreach (string size in new[] { "10", "1" })
                {
                    Field(form, "txtZipSize").Text = size;
                    Assert.Throws<DirectoryNotFoundException>(() => ((Button)Field(form, "button4")).PerformClick());
                    Assert.Equal(rows.OrderBy(n => n), Rows(mdb));
                }
                Field(form, "txtOutDir").Text = outDir;
                // A modal dialog's loop still pumps messages, so this timer clicks the accept
                // button of any other open form and lets PerformClick return.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                        if (open != form && open.AcceptButton != null)
                            open.AcceptButton.PerformClick();
                };
                timer.Start();
                ((Button)Field(form, "button4")).PerformClick();
                timer.Stop();
                log = Field(form, "richTextBox1").Text;
            }

            var zipped = new List<string>();
            foreach (string zip in Directory.GetFiles(outDir))
                using (var zipFile = new ZipFile(zip))
                {
                    // Apart from data.mdb, a zip must hold exactly one folder's two files, named
                    // with '/' where the rows use '\'.
                    string[] files = zipFile.Cast<ZipEntry>().Select(e => e.Name).Where(n => n != "data.mdb").ToArray();
                    string folder = files[0].Split('/')[0];
                    Assert.Equal(new[] { folder + "/1.pdf", folder + "/2.tif" }, files.OrderBy(n => n));
                    // The zipped data.mdb must keep only that folder's rows.
                    string copy = Path.Combine(root, "copy.mdb");
                    using (var output = File.Create(copy))
                        zipFile.GetInputStream(zipFile.GetEntry("data.mdb")).CopyTo(output);
                    Assert.Equal(new[] { folder + "\\1.pdf", folder + "\\2.tif" }, Rows(copy));
                    zipped.Add(folder);
                }
            // With the 1 MB limit left from the loop, each small folder gets its own zip and
            // DH-BIG only a log line. The source keeps all eight rows, and setting.ini holds the
            // three paths.
            Assert.Equal(new[] { "DH-001", "DH-002", "DH-003" }, zipped.OrderBy(n => n));
            Assert.Contains("DH-BIG】数据大小已经超过1M", log);
            Assert.Equal(rows.OrderBy(n => n), Rows(mdb));
            Assert.Equal(new[] { mdb, images, outDir }, File.ReadAllLines(Path.Combine(Application.StartupPath, "setting.ini")));
        }

        [Fact]
        public void WriteToMdbLogsAFolderOrAFileWithoutRows()
        {
            // DH-001 holds two files. A database without a DH-001 row must log the error text, and
            // one with one of its rows must log the mismatch of 2 files against 1 row instead.
            string root = NewFolder(), folder = Path.Combine(root, "DH-001"), mdb = Path.Combine(root, "data.mdb");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "1.pdf"), new byte[1]);
            File.WriteAllBytes(Path.Combine(folder, "2.tif"), new byte[1]);

            MakeMdb(mdb, "DH-002\\1.pdf");
            Assert.Contains("有错误", WriteToMdbLog(mdb, folder));

            MakeMdb(mdb, "DH-001\\1.pdf", "DH-002\\1.pdf");
            string log = WriteToMdbLog(mdb, folder);
            Assert.Contains("文件数【2】个，MDB表中【1】条，不相符", log);
            Assert.DoesNotContain("有错误", log);
        }

        static string WriteToMdbLog(string mdb, string folder)
        {
            using (var form = new Form1())
            {
                form.Show();
                form.writeToMDB(mdb, new ArrayList { folder });
                return Field(form, "richTextBox1").Text;
            }
        }

        /// <summary>
        /// Searches nested controls too; a name with no match throws IndexOutOfRangeException.
        /// </summary>
        static Control Field(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        /// <summary>
        /// Deleting first lets a second call start over. The "?" parameter binds by position, so it
        /// needs no name.
        /// </summary>
        static void MakeMdb(string mdb, params string[] rows)
        {
            File.Delete(mdb);
            using (var connection = new SqliteConnection("Data Source=" + mdb))
            {
                connection.Open();
                new SqliteCommand("create table [database] (cdFile text)", connection).ExecuteNonQuery();
                foreach (string row in rows)
                {
                    var insert = new SqliteCommand("insert into [database] values (?)", connection);
                    insert.Parameters.AddWithValue(null, row);
                    insert.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Sorting makes the comparison independent of insertion order.
        /// </summary>
        static IEnumerable<string> Rows(string mdb)
        {
            var rows = new List<string>();
            using (var connection = new SqliteConnection("Data Source=" + mdb))
            {
                connection.Open();
                using (var reader = new SqliteCommand("select cdFile from [database] order by cdFile", connection).ExecuteReader())
                    while (reader.Read())
                        rows.Add(reader.GetString(0));
            }
            return rows;
        }
    }
}
