/*
 * Finds the disc data for an installed copy and supplies fallback images from the install folder.
 * Construction runs Check_Install, which decides the mode from a marker file in the current
 * directory and, in installed mode, loops on a dialog until a CD-ROM drive with data\lis.csv is
 * found. AppendInstallHeadAndHelp sets the two CD_have flags while merging default images into a
 * page list, and AltanateImagePath reads those flags, so it must run after the merge.
 */
namespace CDviewer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using System.IO;

    class installEnv
    {

        /// <summary>
        /// Left null when RefCD.info is absent, so CD_Data_Dir then returns null.
        /// </summary>
        string CD_lis_csv_Path;
        DateTime CD_lis_csv_Date;
        string Install_Data_Path;

        /// <summary>
        /// CD-ROM内にイメージファイルが存在して、使用するか否か。
        /// フォルダがCD-ROM内にない場合、CD-ROMに画像ファイルがありません、ということで、
        /// _Install<\data>にあるデフォルトのものを使用する。
        /// </summary>
        bool CD_have_Header_Image;

        /// <summary>
        /// CD-ROM内にイメージファイルが存在して、使用するか否か。
        /// フォルダがCD-ROM内にない場合、CD-ROMに画像ファイルがありません、ということで、
        /// _Install<\data>にあるデフォルトのものを使用する。
        /// </summary>
        public bool CD_have_Help_Image;

        public installEnv ()
        {
            // インストールフォルダ直下に、RefCD.infoファイルがあることを確認する。なければランタイム版
            this.インストール版 = Check_Install ();

            if (インストール版) {
                // lis.csvに関する情報をここで確保する。

                FileInfo fileinfo = new FileInfo (CD_lis_csv_Path);
                // This creation time is the baseline IsCDChanged compares against to notice a
                // different disc.
                CD_lis_csv_Date = fileinfo.CreationTime;

                // _HeadImageがCD-ROMになければ、_Install<\data> フォルダにあるデフォルトのものを使用する。
                Install_Data_Path = Path.Combine (Environment.CurrentDirectory, "data");
            }
        }

        /// <summary>
        /// カレントパスにRefCD.infoファイルがあるか否か。を確認するルーチン。
        /// あればインストール版。なければランタイム
        /// </summary>
        /// <returns>Install version or not</returns>
        bool Check_Install ()
        {
            var RefCD_info_path = Environment.CurrentDirectory + "\\RefCD.info";

            if (!File.Exists (RefCD_info_path))
                return false;
            else {

                try {

                    // Drives are enumerated again on every pass so a disc inserted after the
                    // dialog is seen; the path is reset first so a stale value cannot end the
                    // loop.
                    while (true) {
                        DriveInfo[] allDrives = System.IO.DriveInfo.GetDrives ();
                        CD_lis_csv_Path = "";

                        foreach (var d in allDrives) {
                            if (d.DriveType == DriveType.CDRom) {
                                // Only the first CD-ROM drive holding data\lis.csv is used; drives
                                // of other types are skipped.
                                String lis_csv_path = System.IO.Path.Combine (d.Name, "data", "lis.csv");
                                if (File.Exists (lis_csv_path)) {
                                    CD_lis_csv_Path = lis_csv_path;
                                    break;
                                }
                            }
                        }

                        if (CD_lis_csv_Path != "")
                            break;

                        var result = System.Windows.Forms.MessageBox.Show ("青空出版社 縮刷版CD/DVDをセットしてからOKボタンを押してください。\nキャンセルボタンを押すとプログラムを終了します。",
                             "青空出版社 縮刷版",
                            System.Windows.Forms.MessageBoxButtons.OKCancel,
                            System.Windows.Forms.MessageBoxIcon.Error);

                        // Cancel ends the whole process with exit code 0; OK repeats the scan, so
                        // this method returns true only once a disc is found.
                        if (result == System.Windows.Forms.DialogResult.Cancel)
                            Environment.Exit (0);
                    }
                } catch (Exception) {
                    throw;
                }
                return true;
            }
        }

        public bool インストール版 { get; private set; }
        public string CD_Data_Dir ()
        {
            return Path.GetDirectoryName (CD_lis_csv_Path);
        }

        /// <summary>
        /// lis.csvのタイムスタンプが新しくなるまで待機して、新しくなったらtrueを返す
        /// </summary>
        /// <returns>ファイルが新しくなった時 true</returns>

        public bool IsCDChanged ()
        {
            // Blocks the calling thread, checking every 5 seconds; it either returns true or keeps
            // waiting, including while the file is missing.
            do {
                Thread.Sleep (5000);
            } while (!(File.Exists (CD_lis_csv_Path) && new FileInfo (CD_lis_csv_Path).CreationTime != CD_lis_csv_Date));

            return true;
        }

        /// <summary>
        /// The list must be non-empty and sorted so its first and last entries show whether the
        /// disc supplied head or help images; extensions are lowercased before comparison, so
        /// accept_extentions entries need a lowercase leading dot, such as ".jpg".
        /// </summary>
        public void AppendInstallHeadAndHelp (ref List<string> list, List<string> accept_extentions)
        {

            if (list.First ().StartsWith ("_head"))
                CD_have_Header_Image = true;
            else {
                CD_have_Header_Image = false;

                // Bare file names are added to match the list's entries, and the list is sorted
                // again so the help check below reads the new last entry.
                var files = Directory.EnumerateFiles (Install_Data_Path, "_head*.*")
                      .OrderBy (x => x)
                      .Where (x => accept_extentions.Any (y => y == Path.GetExtension (x).ToLower ()))
                      .Select (x => Path.GetFileName (x))
                    .ToList ();

                list.AddRange (files);

                list.Sort ();

            }
            if (list.Last ().StartsWith ("help"))
                CD_have_Help_Image = true;
            else {
                CD_have_Help_Image = false;

                var files2 = Directory.EnumerateFiles (Install_Data_Path, "help*.*")
              .OrderBy (x => x)
              .Where (x => accept_extentions.Any (y => y == Path.GetExtension (x).ToLower ()))
              .Select (x => Path.GetFileName (x))
            .ToList ();
                list.AddRange (files2);

                list.Sort ();

            }
        }



        /// <summary>
        /// Until AppendInstallHeadAndHelp has run both flags are false, so every head or help name
        /// would be redirected to the install data folder; other names return unchanged.
        /// </summary>
        public String AltanateImagePath (string fullPath)
        {
            // if fullPath has CD-Head mark but haven't CD-Head Image, alt path to install _data folder
            var filename = Path.GetFileName (fullPath);

            if (filename.StartsWith ("_head") && !CD_have_Header_Image)
                return Path.Combine (Install_Data_Path, filename);

            if (filename.StartsWith ("help") && !CD_have_Help_Image)
                return Path.Combine (Install_Data_Path, filename);

            return fullPath;
        }


    }
}
