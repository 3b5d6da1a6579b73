/*
 * Wraps the native OCR engine in one object that prepares folders, starts the engine and turns
 * image files into recognized text. Construction runs Init, which first deletes leftover temp
 * images and engine logs, then sets up the engine's data directory and the engine itself and
 * records success in bUsableEngine. FreeRecognize applies one JalvarenOcrProperty to the engine
 * and returns the best-scoring candidate for one image. Recognize runs FreeRecognize over a list
 * of properties whose images are expected as 0.jpg, 1.jpg and so on in the Documents tmpOcr folder
 * that GetCompleteStorePath builds. CloseEngine ends the session.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace JalvarenOcrEngine
{
    public class JalvarenOcrObject
    {
        /// <summary>
        /// This stays false unless Init reaches its last line, and every early return in Init sets
        /// it back to false. IsUableEngine returns this same value.
        /// </summary>
        public bool bUsableEngine = false;
        public JalvarenOcrObject()
        {
            Init();
        }

        public void Init()
        {
            // The cleanup runs on every Init, including the one that Recognize triggers after a
            // failure, so the tmpOcr images are deleted then as well.
            ClearTempFiles();
            try
            {
                // The directory must be set before JalvarenOcrInitialize. If either call returns
                // false, Init returns early with bUsableEngine false.
                string dir = Application.StartupPath + "\\qualeRexJalvarenOcrJp";
                bool bRet = JalvarenOcrEngineAPI.JalvarenOcrInitializeDirectory((dir + "\0").ToCharArray());
                if (!bRet)
                {
                    Console.WriteLine("Can not initialize directory");
                    bUsableEngine = false;
                    return;
                }
                bRet = JalvarenOcrEngineAPI.JalvarenOcrInitialize();
                if (!bRet)
                {
                    Console.WriteLine("Can not initialize engine");
                    bUsableEngine = false;
                    return;
                }
            }
            catch (Exception exp)
            {
                // Exceptions from the native calls, such as a DllNotFoundException when the
                // library cannot be loaded, end up here and leave the engine marked unusable.
                Console.Write("Exception: " + exp);
                bUsableEngine = false;
                return;
            }
            bUsableEngine = true;
        }
		
		public bool IsUableEngine() { return bUsableEngine; }

        /// <summary>
        /// For example, "0.jpg" becomes &lt;Documents&gt;\tmpOcr\0.jpg. The folder is created if it
        /// is missing, but the file itself is neither created nor checked.
        /// </summary>
        public string GetCompleteStorePath(string str)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\tmpOcr\\";
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
            return folder + str;
        }

        private void ClearTempFiles()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\tmpOcr";
            // When tmpOcr does not exist, the method returns here, so the log cleanup further down
            // is skipped as well.
            if (!Directory.Exists(folder)) return;
            List<string> tmpFiles = new List<string>();
            DirectoryInfo dirInfo = new DirectoryInfo(folder);
            // GetFiles lists only the top-level files, so subfolders of tmpOcr and their contents
            // are left in place.
            foreach (FileInfo fInfo in dirInfo.GetFiles())
            {
                // ディレクトリの場合
                if (fInfo.Name == "." || fInfo.Name == "..")
                {
                    continue;
                }
                tmpFiles.Add(fInfo.FullName);
            }
            foreach (string str in tmpFiles)
            {
                // A file that cannot be deleted, for example because it is still open, stays in
                // place, and the loop moves on.
                try {File.Delete(str);}
                catch { }
            }

            FileInfo fInfo2 = new FileInfo(Application.ExecutablePath);
            if (File.Exists(fInfo2.DirectoryName + "\\Ocr\\log\\JalvarenOcrEngine.log"))
            {
                try
                {
                    File.Delete(fInfo2.DirectoryName + "\\Ocr\\log\\JalvarenOcrEngine.log");
                }
                catch { }
            }
            // クリアログ
            if (!Directory.Exists(fInfo2.DirectoryName + "\\qualeRexJalvarenOcrJp\\log")) Directory.CreateDirectory(fInfo2.DirectoryName + "\\qualeRexJalvarenOcrJp\\log");
            else
            {
                // This empties the engine log folder file by file but keeps the folder itself.
                // Files that fail to delete are skipped.
                string[] clearLogs = Directory.GetFiles(fInfo2.DirectoryName + "\\qualeRexJalvarenOcrJp\\log");
                foreach (string log in clearLogs)
                {
                    try
                    {
                        File.Delete(log);
                    }
                    catch { }
                }
            }
        }


        /// <summary>
        /// Calls JalvarenOcrSetPreset once for each listed PresetType, from Preset_Default through
        /// Preset_Count, in that order. FreeRecognize does not use this method and sets its own
        /// single preset after clearing.
        /// </summary>
        public void LoadPreSetType()
        {
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_Default);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_Number);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_FloatNumber);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_English);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_Date);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_PostCode);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_PhoneNumber);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_FullNameInKanji);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_FullNameInKatakana);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_FullNameInHiragana);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_LastNameInKanji);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_LastNameInHiragana);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_FirstNameInKanji);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_FirstNameInKatakana);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_FirstNameInHiragana);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_PrefectureInKanji);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_PrefectureInKatakana);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_PrefectureInHiragana);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_AddressInKanji);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_AddressInKatakana);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_AddressInHiragana);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_Customize);
            JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_Count);
        }


        public string FreeRecognize(string fileName, JalvarenOcrProperty prop = null)
        {
            JalvarenOcrEngineAPI.JalvarenOcrClear();            

            // A null prop falls back to single-line English decoding. That differs from a new
            // JalvarenOcrProperty, whose preset is Preset_Default.
            if (prop != null)
            {
                JalvarenOcrEngineAPI.JalvarenOcrSetDocType(prop.m_docType);
                JalvarenOcrEngineAPI.JalvarenOcrSetPreset(prop.m_presetType);
                // All filters are switched on in both branches, whatever the property says.
                JalvarenOcrEngineAPI.JalvarenOcrSetAllFilters(true);
                JalvarenOcrEngineAPI.JalvarenOcrSetDecodingMode(prop.m_decodingMode);
            }
            else
            {
                JalvarenOcrEngineAPI.JalvarenOcrSetDocType(DocType.Type_SingleLine);
                JalvarenOcrEngineAPI.JalvarenOcrSetPreset(PresetType.Preset_English);
                JalvarenOcrEngineAPI.JalvarenOcrSetAllFilters(true);
                JalvarenOcrEngineAPI.JalvarenOcrSetDecodingMode(DecodingMode.Decode_BeamSearchWithLM);
            }

            int candNum, maxLen;
            JalvarenOcrEngineAPI.JalvarenOcrRecognize((fileName + "\0").ToCharArray(), out candNum, out maxLen);

            string candS = "";
            // Starting at double.MinValue lets the first real score win. The strict comparison
            // keeps the earlier candidate on ties: scores -2.5, -1.0, -1.0 select candidate 1.
            // With candNum at 0 the loop never runs and "" is returned.
            double candD = double.MinValue;
            try
            {
                // One builder is reused for every candidate. A negative maxLen makes this
                // constructor throw ArgumentOutOfRangeException, which the catch turns into an
                // empty result.
                System.Text.StringBuilder candStr = new System.Text.StringBuilder(maxLen);
                for (int i = 0; i < candNum; i++)
                {
                    double candScore;
                    JalvarenOcrEngineAPI.JalvarenOcrGetRecognitionCandidate(i, candStr, out candScore);
                    if (candD < candScore)
                    {
                        candD = candScore;
                        // ToString copies the current text, so refilling candStr for later
                        // candidates does not change candS.
                        candS = candStr.ToString();
                    }
                }
            }
            catch (Exception)
            {
                // A failure partway through the loop still returns the best candidate read so far.
                return candS;
            }
            return candS;
        }

        /// <summary>
        /// Entry i of props pairs with tmpOcr\i.jpg. For three properties, the images 0.jpg, 1.jpg
        /// and 2.jpg are read, and the list returned holds three strings in the same order.
        /// </summary>
        public List<string> Recognize(List<JalvarenOcrProperty> props)
        {
            List<string> retStr = new List<string>();
            try
            {
                for (int i = 0; i < props.Count; i++)
                {
                    string str = this.FreeRecognize(GetCompleteStorePath(i.ToString() + ".jpg"), props[i]);
                    retStr.Add(str);
                }
            }
            catch (Exception)
            {
                // Partial results are dropped, so the caller gets an empty list rather than a
                // short one. The message tells the user the recognition engine is unavailable and
                // will be restarted.
                retStr.Clear();
                MessageBox.Show("文字認識エンジンが使用できません。 文字認識エンジンを再起動します。", Application.ProductName);
                // Init is called without CloseEngine first and also deletes the temp images, so
                // those images have to be saved again before a retry.
                Init();
            }
            return retStr;
        }

        /// <summary>
        /// bUsableEngine is left unchanged here, so it still reads true after the engine is closed.
        /// </summary>
        public void CloseEngine()
        {
            JalvarenOcrEngineAPI.JalvarenOcrClear();
            JalvarenOcrEngineAPI.JalvarenOcrClose();
        }
    }

    [Serializable]
    public class JalvarenOcrProperty
    {
        /// <summary>
        /// FreeRecognize never reads m_strRecoged; only SetProp copies it.
        /// </summary>
        public string m_strRecoged = String.Empty;
        public DocType m_docType = DocType.Type_SingleLine;
        public PresetType m_presetType = PresetType.Preset_Default;
        public DecodingMode m_decodingMode = DecodingMode.Decode_BeamSearchWithLM;

        /// <summary>
        /// Copies all four fields from prop into this instance. A null prop throws
        /// NullReferenceException.
        /// </summary>
        public void SetProp(JalvarenOcrProperty prop)
        {
            m_strRecoged = prop.m_strRecoged;
            m_docType = prop.m_docType;
            m_presetType = prop.m_presetType;
            m_decodingMode = prop.m_decodingMode;
        }
    }
}
