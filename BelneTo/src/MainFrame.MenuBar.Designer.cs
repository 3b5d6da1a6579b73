using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Security.Policy;
using System.Windows.Forms;
using System.Xml.Linq;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using static System.Windows.Forms.LinkLabel;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;

namespace BelneTo
{
    internal partial class MainFrame
        : Form, IMessageFilter
    {
        /// <summary>
        /// Menu, status and separator fields such as menuFileNew and toolStripSeparator65 are not
        /// created here, so must exist before this runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // 
            // toolStripSeparator1
            // 
            ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(251, 6);
            // 
            // toolStripSeparator2
            // 
            ToolStripSeparator toolStripSeparator2 = new ToolStripSeparator();
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(251, 6);
            // 
            // toolStripSeparator3
            // 
            ToolStripSeparator toolStripSeparator3 = new ToolStripSeparator();
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(251, 6);
            // 
            // toolStripSeparator4
            // 
            ToolStripSeparator toolStripSeparator4 = new ToolStripSeparator();
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(251, 6);
            // 
            // toolStripSeparator7
            // 
            ToolStripSeparator toolStripSeparator7 = new ToolStripSeparator();
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new Size(296, 6);
            // 
            // toolStripSeparator8
            // 
            ToolStripSeparator toolStripSeparator8 = new ToolStripSeparator();
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new Size(296, 6);
            // 
            // toolStripSeparator9
            // 
            ToolStripSeparator toolStripSeparator9 = new ToolStripSeparator();
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new Size(296, 6);
            // 
            // toolStripSeparator10
            // 
            ToolStripSeparator toolStripSeparator10 = new ToolStripSeparator();
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new Size(296, 6);
            // 
            // toolStripSeparator51
            // 
            ToolStripSeparator toolStripSeparator51 = new ToolStripSeparator();
            toolStripSeparator51.Name = "toolStripSeparator51";
            toolStripSeparator51.Size = new Size(296, 6);
            // 
            // toolStripSeparator11
            // 
            ToolStripSeparator toolStripSeparator11 = new ToolStripSeparator();
            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new Size(213, 6);
            // 
            // toolStripSeparator12
            // 
            ToolStripSeparator toolStripSeparator12 = new ToolStripSeparator();
            toolStripSeparator12.Name = "toolStripSeparator12";
            toolStripSeparator12.Size = new Size(213, 6);
            // 
            // toolStripSeparator13
            // 
            ToolStripSeparator toolStripSeparator13 = new ToolStripSeparator();
            toolStripSeparator13.Name = "toolStripSeparator13";
            toolStripSeparator13.Size = new Size(213, 6);
            // 
            // toolStripSeparator14
            // 
            ToolStripSeparator toolStripSeparator14 = new ToolStripSeparator();
            toolStripSeparator14.Name = "toolStripSeparator14";
            toolStripSeparator14.Size = new Size(288, 6);
            // 
            // toolStripSeparator15
            // 
            ToolStripSeparator toolStripSeparator15 = new ToolStripSeparator();
            toolStripSeparator15.Name = "toolStripSeparator15";
            toolStripSeparator15.Size = new Size(288, 6);
            // 
            // toolStripSeparator16
            // 
            ToolStripSeparator toolStripSeparator16 = new ToolStripSeparator();
            toolStripSeparator16.Name = "toolStripSeparator16";
            toolStripSeparator16.Size = new Size(288, 6);
            // 
            // toolStripSeparator19
            // 
            ToolStripSeparator toolStripSeparator19 = new ToolStripSeparator();
            toolStripSeparator19.Name = "toolStripSeparator19";
            toolStripSeparator19.Size = new Size(288, 6);
            // 
            // toolStripSeparator20
            // 
            ToolStripSeparator toolStripSeparator20 = new ToolStripSeparator();
            toolStripSeparator20.Name = "toolStripSeparator20";
            toolStripSeparator20.Size = new Size(288, 6);
            // 
            // toolStripSeparator22
            // 
            ToolStripSeparator toolStripSeparator22 = new ToolStripSeparator();
            toolStripSeparator22.Name = "toolStripSeparator22";
            toolStripSeparator22.Size = new Size(287, 6);
            // 
            // toolStripSeparator23
            // 
            ToolStripSeparator toolStripSeparator23 = new ToolStripSeparator();
            toolStripSeparator23.Name = "toolStripSeparator23";
            toolStripSeparator23.Size = new Size(288, 6);
            // 
            // toolStripSeparator24
            // 
            ToolStripSeparator toolStripSeparator24 = new ToolStripSeparator();
            toolStripSeparator24.Name = "toolStripSeparator24";
            toolStripSeparator24.Size = new Size(273, 6);
            // 
            // toolStripSeparator25
            // 
            ToolStripSeparator toolStripSeparator25 = new ToolStripSeparator();
            toolStripSeparator25.Name = "toolStripSeparator25";
            toolStripSeparator25.Size = new Size(273, 6);
            // 
            // toolStripSeparator26
            // 
            ToolStripSeparator toolStripSeparator26 = new ToolStripSeparator();
            toolStripSeparator26.Name = "toolStripSeparator26";
            toolStripSeparator26.Size = new Size(273, 6);
            // 
            // toolStripSeparator27
            // 
            ToolStripSeparator toolStripSeparator27 = new ToolStripSeparator();
            toolStripSeparator27.Name = "toolStripSeparator27";
            toolStripSeparator27.Size = new Size(216, 6);
            // 
            // toolStripSeparator28
            // 
            ToolStripSeparator toolStripSeparator28 = new ToolStripSeparator();
            toolStripSeparator28.Name = "toolStripSeparator28";
            toolStripSeparator28.Size = new Size(216, 6);
            // 
            // toolStripSeparator29
            // 
            ToolStripSeparator toolStripSeparator29 = new ToolStripSeparator();
            toolStripSeparator29.Name = "toolStripSeparator29";
            toolStripSeparator29.Size = new Size(216, 6);
            // 
            // toolStripSeparator30
            // 
            ToolStripSeparator toolStripSeparator30 = new ToolStripSeparator();
            toolStripSeparator30.Name = "toolStripSeparator30";
            toolStripSeparator30.Size = new Size(216, 6);
            // 
            // toolStripSeparator31
            // 
            ToolStripSeparator toolStripSeparator31 = new ToolStripSeparator();
            toolStripSeparator31.Name = "toolStripSeparator31";
            toolStripSeparator31.Size = new Size(347, 6);
            // 
            // toolStripSeparator32
            // 
            ToolStripSeparator toolStripSeparator32 = new ToolStripSeparator();
            toolStripSeparator32.Name = "toolStripSeparator32";
            toolStripSeparator32.Size = new Size(203, 6);
            // 
            // toolStripSeparator33
            // 
            ToolStripSeparator toolStripSeparator33 = new ToolStripSeparator();
            toolStripSeparator33.Name = "toolStripSeparator33";
            toolStripSeparator33.Size = new Size(239, 6);
            // 
            // toolStripSeparator34
            // 
            ToolStripSeparator toolStripSeparator34 = new ToolStripSeparator();
            toolStripSeparator34.Name = "toolStripSeparator34";
            toolStripSeparator34.Size = new Size(203, 6);
            // 
            // toolStripSeparator35
            // 
            ToolStripSeparator toolStripSeparator35 = new ToolStripSeparator();
            toolStripSeparator35.Name = "toolStripSeparator35";
            toolStripSeparator35.Size = new Size(210, 6);

            // 
            // toolStripSeparator65
            // 
            toolStripSeparator65.Name = "toolStripSeparator65";
            toolStripSeparator65.Size = new Size(213, 6);
            // 
            // toolStripSeparator61
            // 
            toolStripSeparator61.Name = "toolStripSeparator61";
            toolStripSeparator61.Size = new Size(213, 6);
            // 
            // toolStripSeparator62
            // 
            toolStripSeparator62.Name = "toolStripSeparator62";
            toolStripSeparator62.Size = new Size(213, 6);
            // 
            // toolStripSeparatorHelpUpdate
            // 
            toolStripSeparatorHelpUpdate.Name = "toolStripSeparatorHelpUpdate";
            toolStripSeparatorHelpUpdate.Size = new Size(239, 6);
            // 
            // toolStripSeparatorHelpUpdateShow
            // 
            toolStripSeparatorHelpUpdateShow.Name = "toolStripSeparatorHelpUpdateShow";
            toolStripSeparatorHelpUpdateShow.Size = new Size(239, 6);
            // 
            // toolStripSeparatorAfterRecent
            // 
            toolStripSeparatorAfterRecent.Name = "toolStripSeparatorAfterRecent";
            toolStripSeparatorAfterRecent.Size = new Size(251, 6);

            // 
            // ステータスバー
            // 
            itiStatusBar.Items.AddRange(new ToolStripItem[] {
            statusHelp,
            statusPaperSize,
            statusImageSize,
            statusImageDPI,
            statusTableSize,
            statusIsKANA,
            statusCAPSLOCK,
            statusNUM,
            statusSCROLL
            });
            itiStatusBar.Location = new System.Drawing.Point(0, 725);
            itiStatusBar.Name = "itiStatusBar";
            itiStatusBar.Size = new System.Drawing.Size(1268, 24);
            itiStatusBar.TabIndex = 2;
            itiStatusBar.Text = "statusStrip1";
            // 
            // statusHelp
            // 
            statusHelp.Name = "statusHelp";
            statusHelp.Size = new System.Drawing.Size(1002, 19);
            statusHelp.Spring = true;
            statusHelp.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusPaperSize
            // 
            statusPaperSize.BorderSides = ToolStripStatusLabelBorderSides.All;
            statusPaperSize.Name = "statusPaperSize";
            statusPaperSize.Size = new Size(223, 19);
            statusPaperSize.Text = "選択用紙サイズ　=　“用紙サイズ” “向き”";
            // 
            // statusImageSize
            // 
            statusImageSize.BorderSides = ToolStripStatusLabelBorderSides.All;
            statusImageSize.Name = "statusImageSize";
            statusImageSize.Size = new Size(4, 19);
            // 
            // statusImageDPI
            // 
            statusImageDPI.BorderSides = ToolStripStatusLabelBorderSides.All;
            statusImageDPI.Name = "statusImageDPI";
            statusImageDPI.Size = new Size(4, 19);
            // 
            // statusTableSize
            // 
            statusTableSize.BorderSides = ToolStripStatusLabelBorderSides.All;
            statusTableSize.Name = "statusTableSize";
            statusTableSize.Size = new Size(4, 19);
            // 
            // statusIsKANA
            // 
            statusIsKANA.BorderSides = ToolStripStatusLabelBorderSides.All;
            statusIsKANA.Name = "statusIsKANA";
            statusIsKANA.Size = new Size(4, 19);
            // 
            // statusCAPSLOCK
            // 
            statusCAPSLOCK.BorderSides = ToolStripStatusLabelBorderSides.All;
            statusCAPSLOCK.Name = "statusCAPSLOCK";
            statusCAPSLOCK.Size = new Size(4, 19);
            // 
            // statusNUM
            // 
            statusNUM.BorderSides = ToolStripStatusLabelBorderSides.All;
            statusNUM.Name = "statusNUM";
            statusNUM.Size = new Size(4, 19);
            // 
            // statusSCROLL
            // 
            statusSCROLL.BorderSides = ToolStripStatusLabelBorderSides.All;
            statusSCROLL.Name = "statusSCROLL";
            statusSCROLL.Size = new Size(4, 19);

            // 
            // ContentPanel
            // 
            ContentPanel.Size = new Size(955, 305);
            // 
            // toolStripSeparator41
            // 
            toolStripSeparator41.Name = "toolStripSeparator41";
            toolStripSeparator41.Size = new Size(6, 31);



            //
            // メインメニューバー
            //
            this.itiMenuBar.Items.AddRange(new ToolStripItem[] {
            menuFile,
            menuEdit,
            menuView,
            menuObject,
            menuBackground,
            menuTable,
            menuSetting,
            menuWindow,
            menuHelp});
            this.itiMenuBar.Location = new Point(0, 0);
            this.itiMenuBar.Name = "itiMenuBar";
            this.itiMenuBar.RightToLeft = RightToLeft.No;
            this.itiMenuBar.ShowItemToolTips = true;
            this.itiMenuBar.Size = new System.Drawing.Size(1268, 24);
            this.itiMenuBar.TabIndex = 0;
            this.itiMenuBar.TabStop = true;
            this.itiMenuBar.Text = "menuStrip1";
            //
            // menuFile
            //
            menuFile.DropDownItems.AddRange(new ToolStripItem[] {
            menuFileNew,
            menuFileOpen,
            toolStripSeparator1,
            menuFileSave,
            menuFileSaveAs,
            menuFileSaveToImage,
            menuFileSaveToPDF,
            menuFileSaveToTemplate,
            toolStripSeparator2,
            menuFileSetTwain,
            toolStripSeparator3,
            menuFilePrintAdjust,
            toolStripSeparator4,
            menuFilePrintWithBackground,
            menuFileSetUpPrint,
            menuFilePrintPreview,
            menuFilePrint,
            menuFilePrintAll,
            menuFilePrintCustom,
            menuFilePrintAllCustom,
            toolStripSeparatorBefereControlPrinter,
            menuControlPrinter,
            toolStripSeparatorBeforeHanko,
            menuFileLaunchHanko,
            toolStripSeparatorBeforeRecent,
            menuFileMRU,
            toolStripSeparatorAfterRecent,
            menuFileAppExit});
            menuFile.Name = "menuFile";
            menuFile.Size = new System.Drawing.Size(70, 20);
            menuFile.Text = "ファイル(&F)";
            menuFile.Click += new System.EventHandler(this.menuParentItem_Click);
            //
            // menuFileNew
            //
            this.menuFileNew.Name = "menuFileNew";
            this.menuFileNew.ShortcutKeys = (Keys.Control | Keys.N);
            this.menuFileNew.Size = new System.Drawing.Size(254, 22);
            this.menuFileNew.Text = "新規作成(&N)";
            this.menuFileNew.ToolTipText = "新規にファイルを作成します。";
            this.menuFileNew.Click +=
                new System.EventHandler(this.menuFileNew_Click_TMP);
            this.menuFileNew.MouseLeave += ShowTooltipsNormal;
            this.menuFileNew.Paint += menuToolTipShow;
            //
            // menuFileOpen
            //
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.ShortcutKeys = (Keys.Control | Keys.O);
            this.menuFileOpen.Size = new System.Drawing.Size(254, 22);
            this.menuFileOpen.Text = "開く(&O)...";
            this.menuFileOpen.ToolTipText = "既存のファイルを開きます｡";
            this.menuFileOpen.Click +=
                new System.EventHandler(this.menuFileOpen_Click);
            this.menuFileOpen.Paint += menuToolTipShow;
            //
            // menuFileSave
            //
            this.menuFileSave.Name = "menuFileSave";
            this.menuFileSave.ShortcutKeys = (Keys.Control | Keys.S);
            this.menuFileSave.Size = new System.Drawing.Size(254, 22);
            this.menuFileSave.Text = "上書き保存(&S)";
            this.menuFileSave.ToolTipText = "作業中のファイルを上書きして保存します｡";
            this.menuFileSave.Click +=
                new System.EventHandler(this.menuFileSave_Click);
            this.menuFileSave.Paint += menuToolTipShow;
            //
            // menuFileSaveAs
            //
            this.menuFileSaveAs.Name = "menuFileSaveAs";
            this.menuFileSaveAs.Size = new System.Drawing.Size(254, 22);
            this.menuFileSaveAs.Text = "名前を付けて保存(&A)...";
            this.menuFileSaveAs.ToolTipText = "作業中のファイルを新しい名前で保存します｡";
            this.menuFileSaveAs.Click +=
                new System.EventHandler(this.menuFileSaveAs_Click);
            this.menuFileSaveAs.MouseLeave += ShowTooltipsNormal;
            this.menuFileSaveAs.Paint += menuToolTipShow;
            //
            // menuFileSaveToImage
            //
            this.menuFileSaveToImage.Name = "menuFileSaveToImage";
            this.menuFileSaveToImage.Size = new System.Drawing.Size(254, 22);
            this.menuFileSaveToImage.Text = "印刷結果を画像で保存(&M)...";
            this.menuFileSaveToImage.ToolTipText =
                "作業中のファイルを画像形式で保存します。";
            this.menuFileSaveToImage.Click +=
                new System.EventHandler(this.menuFileSaveToImage_Click);
            this.menuFileSaveToImage.Paint += menuToolTipShow;
            //
            // menuFileSaveToPDF
            //
            this.menuFileSaveToPDF.Name = "menuFileSaveToPDF";
            this.menuFileSaveToPDF.Size = new System.Drawing.Size(254, 22);
            this.menuFileSaveToPDF.Text = "PDF形式で保存(&D)";
            this.menuFileSaveToPDF.ToolTipText =
                "作業中のファイルをPDF形式で保存します｡";
            this.menuFileSaveToPDF.Click +=
                new System.EventHandler(this.menuFileSaveToPDF_Click);
            this.menuFileSaveToPDF.Paint += menuToolTipShow;
            //
            // menuFileSaveToTemplate
            //
            this.menuFileSaveToTemplate.Name = "menuFileSaveToTemplate";
            this.menuFileSaveToTemplate.Size = new System.Drawing.Size(254, 22);
            this.menuFileSaveToTemplate.Text = "テンプレートとして保存";
            this.menuFileSaveToTemplate.ToolTipText = "作業中のファイルをテンプレートとして保存｡";
            this.menuFileSaveToTemplate.Click +=
                new System.EventHandler(this.menuFileSaveToTemplate_Click);
            this.menuFileSaveToTemplate.Paint += menuToolTipShow;
            //
            // menuFileSetTwain
            //
            this.menuFileSetTwain.Name = "menuFileSetTwain";
            this.menuFileSetTwain.Size = new System.Drawing.Size(254, 22);
            this.menuFileSetTwain.Text = "TWAIN機器設定(&T)...";
            this.menuFileSetTwain.ToolTipText = "TWAIN機器を設定します｡";
            this.menuFileSetTwain.Click +=
                new System.EventHandler(this.menuFileSetTwain_Click);
            this.menuFileSetTwain.Paint += menuToolTipShow;
            //
            // menuFilePrintAdjust
            //
            this.menuFilePrintAdjust.Name = "menuFilePrintAdjust";
            this.menuFilePrintAdjust.Size = new System.Drawing.Size(254, 22);
            this.menuFilePrintAdjust.Text = "印刷位置調整(&J)...";
            this.menuFilePrintAdjust.ToolTipText =
                "印刷位置の手動調整を行います。";
            this.menuFilePrintAdjust.Click +=
                new System.EventHandler(this.menuFilePrintAdjust_Click);
            this.menuFilePrintAdjust.Paint += menuToolTipShow;
            //
            // menuFilePrintWithBackground
            //
            this.menuFilePrintWithBackground.Name =
                "menuFilePrintWithBackground";
            this.menuFilePrintWithBackground.Size = new System.Drawing.Size(254, 22);
            this.menuFilePrintWithBackground.Text = "背景画像も印刷(&I)";
            this.menuFilePrintWithBackground.ToolTipText =
                "印刷時に背景画像を一緒に出力します。";
            this.menuFilePrintWithBackground.Click +=
                new System.EventHandler(this.menuFilePrintWithBackground_Click);
            this.menuFilePrintWithBackground.Paint += menuToolTipShow;
            //
            // menuFileSetUpPrint
            //
            this.menuFileSetUpPrint.Name = "menuFileSetUpPrint";
            this.menuFileSetUpPrint.Size = new System.Drawing.Size(254, 22);
            this.menuFileSetUpPrint.Text = "プリンター設定(&R)...";
            this.menuFileSetUpPrint.ToolTipText =
                "プリンターおよび用紙サイズ・向きの設定を行います。";
            this.menuFileSetUpPrint.Click +=
                new System.EventHandler(this.menuFileSetUpPrint_Click);
            this.menuFileSetUpPrint.Paint += menuToolTipShow;
            //
            // menuFilePrintPreview
            //
            this.menuFilePrintPreview.Name = "menuFilePrintPreview";
            this.menuFilePrintPreview.Size = new System.Drawing.Size(254, 22);
            this.menuFilePrintPreview.Text = "印刷プレビュー(&V)";
            this.menuFilePrintPreview.ToolTipText =
                "印刷時のイメージをプレビュー表示します。";
            this.menuFilePrintPreview.Click +=
                new System.EventHandler(this.menuFilePrintPreview_Click);
            this.menuFilePrintPreview.Paint += menuToolTipShow;
            //
            // menuFilePrint
            //
            this.menuFilePrint.Name = "menuFilePrint";
            this.menuFilePrint.ShortcutKeys = (Keys.Control | Keys.P);
            this.menuFilePrint.Size = new System.Drawing.Size(254, 22);
            this.menuFilePrint.Text = "印刷-作業中の書類(P)";
            this.menuFilePrint.ToolTipText = "作業中の書類を印刷します。";
            this.menuFilePrint.Click +=
                new System.EventHandler(this.menuStripFilePrint_Click);
            this.menuFilePrint.Paint += menuToolTipShow;
            //
            // menuFilePrintAll
            //
            this.menuFilePrintAll.Name = "menuFilePrintAll";
            this.menuFilePrintAll.Size = new System.Drawing.Size(254, 22);
            this.menuFilePrintAll.Text = "印刷-すべての書類";
            this.menuFilePrintAll.ToolTipText =
                "作業中のファイル内にあるすべての書類を印刷します。";
            this.menuFilePrintAll.Click +=
                new System.EventHandler(this.menuFilePrintAll_Click);
            this.menuFilePrintAll.Paint += menuToolTipShow;
            //
            // menuFilePrintCustom
            //
            this.menuFilePrintCustom.Name = "menuFilePrintCustom";
            this.menuFilePrintCustom.Size = new System.Drawing.Size(254, 22);
            this.menuFilePrintCustom.Text = "印刷-書類を選択";
            this.menuFilePrintCustom.ToolTipText =
                "作業中のファイル内にある書類を選択して印刷します。";
            this.menuFilePrintCustom.Click +=
                new System.EventHandler(this.menuFilePrintCustom_Click);
            this.menuFilePrintCustom.Paint += menuToolTipShow;
            //
            // menuFilePrintAllCustom
            //
            this.menuFilePrintAllCustom.Name = "menuFilePrintAllCustom";
            this.menuFilePrintAllCustom.Size = new System.Drawing.Size(254, 22);
            this.menuFilePrintAllCustom.Text = "印刷-すべての書類の一括印刷";
            this.menuFilePrintAllCustom.ToolTipText =
                "作業中のファイル内にあるすべての書類を一括印刷します。";
            this.menuFilePrintAllCustom.Click += new System.EventHandler(menuFilePrintAllCustom_Click);
            this.menuFilePrintAllCustom.Paint += menuToolTipShow;
            // 
            // toolStripSeparatorBefereControlPrinter
            // 
            this.toolStripSeparatorBefereControlPrinter.Name = "toolStripSeparatorBeforeControlPrinter";
            this.toolStripSeparatorBefereControlPrinter.Size = new System.Drawing.Size(251, 6);
            //
            // menuControlPrinter
            //
            this.menuControlPrinter.Name = "menuControlPrinter";
            this.menuControlPrinter.Size = new System.Drawing.Size(254, 22);
            this.menuControlPrinter.Text = "コントロールパネルを開く";
            this.menuControlPrinter.ToolTipText = "コントロールパネルを開きます。";
            this.menuControlPrinter.Click +=
                new System.EventHandler(this.menuControlPrinter_Click);
            this.menuControlPrinter.Paint += menuToolTipShow;
            // 
            // toolStripSeparatorBeforeHanko
            // 
            this.toolStripSeparatorBeforeHanko.Name = "toolStripSeparatorBeforeHanko";
            this.toolStripSeparatorBeforeHanko.Size = new System.Drawing.Size(251, 6);
            // 
            // menuFileLaunchHanko
            // 
            this.menuFileLaunchHanko.Name = "menuFileLaunchHanko";
            this.menuFileLaunchHanko.Size = new System.Drawing.Size(254, 22);
            this.menuFileLaunchHanko.Text = "はんこ作成ツールの起動";
            this.menuFileLaunchHanko.ToolTipText = "はんこ作成ツールを起動します。";
            this.menuFileLaunchHanko.Click +=
                new System.EventHandler(this.menuFileLaunchHanko_Click);
            this.menuFileLaunchHanko.Paint += menuToolTipShow;
            // 
            // toolStripSeparatorBeforeRecent
            // 
            this.toolStripSeparatorBeforeRecent.Name = "toolStripSeparatorBeforeRecent";
            this.toolStripSeparatorBeforeRecent.Size = new System.Drawing.Size(251, 6);
            //
            // menuFileMRU
            //
            this.menuFileMRU.Enabled = false;
            this.menuFileMRU.Name = "menuFileMRU";
            this.menuFileMRU.Size = new System.Drawing.Size(254, 22);
            this.menuFileMRU.Text = "最近使用したファイルのリスト";
            this.menuFileMRU.ToolTipText = "最近使用したファイルのリストです｡";
            this.menuFileMRU.Paint += menuToolTipShow;
            //
            // menuFileAppExit
            //
            this.menuFileAppExit.Name = "menuFileAppExit";
            this.menuFileAppExit.Size = new System.Drawing.Size(254, 22);
            this.menuFileAppExit.Text = "すごい位置合わせPRO17の終了(&X)";
            this.menuFileAppExit.ToolTipText = "すごい位置合わせPRO17を終了します。";
            this.menuFileAppExit.Click +=
                new System.EventHandler(this.menuFileAppExit_Click);
            this.menuFileAppExit.Paint += menuToolTipShow;
            //
            // menuEdit
            //
            this.menuEdit.DropDownItems.AddRange(new ToolStripItem[] {
            menuEditUndo,
            menuEditRedo,
            toolStripSeparator7,
            menuEditCut,
            menuEditCopy,
            menuEditPaste,
            menuEditDelete,
            toolStripSeparator8,
            menuEditCopyText,
            menuEditPasteText,
            menuEditDeleteText,
            toolStripSeparator5,
            menuEditCopyFormat,
            menuEditPasteFormat,
            toolStripSeparator9,
            menuEditFindText,
            menuEditReplaceText,
            toolStripSeparator10,
            menuEditSelectAll,
            menuEditClearSelection,
            menuEditInvertSelection,
            menuEditSelect,
            toolStripSeparator51,
            menuEditGroup });
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.Size = new System.Drawing.Size(59, 20);
            this.menuEdit.Text = "編集(&E)";
            this.menuEdit.Click += new System.EventHandler(this.menuParentItem_Click);
            //
            // menuEditUndo
            //
            this.menuEditUndo.Name =
                "menuEditUndo";
            this.menuEditUndo.ShortcutKeys =
                (Keys.Control | Keys.Z);
            this.menuEditUndo.Size = new System.Drawing.Size(299, 22);
            this.menuEditUndo.Text = "元に戻す(&U)";
            this.menuEditUndo.ToolTipText = "直前に行った操作を元に戻します｡";
            this.menuEditUndo.Click +=
                new System.EventHandler(this.menuEditUndo_Click);
            this.menuEditUndo.Paint += menuToolTipShow;
            //
            // menuEditRedo
            //
            this.menuEditRedo.Name =
                "menuEditRedo";
            this.menuEditRedo.ShortcutKeys =
                (Keys.Shift | Keys.Control | Keys.Z);
            this.menuEditRedo.Size = new System.Drawing.Size(299, 22);
            this.menuEditRedo.Text = "繰り返す(&R)";
            this.menuEditRedo.ToolTipText = "「元に戻す」で戻した操作を再度実行します。";
            this.menuEditRedo.Click +=
                new System.EventHandler(this.menuEditRedo_Click);
            this.menuEditRedo.Paint += menuToolTipShow;
            //
            // menuEditCut
            //
            this.menuEditCut.Name =
                "menuEditCut";
            this.menuEditCut.ShortcutKeys =
                (Keys.Control | Keys.X);
            this.menuEditCut.Size = new System.Drawing.Size(299, 22);
            this.menuEditCut.Text = "切り取り(&T)";
            this.menuEditCut.ToolTipText = "選択したオブジェクトを切り取ります。";
            this.menuEditCut.Click +=
                new System.EventHandler(this.menuEditCut_Click);
            this.menuEditCut.Paint += menuToolTipShow;
            //
            // menuEditCopy
            //
            this.menuEditCopy.Name =
                "menuEditCopy";
            this.menuEditCopy.ShortcutKeys =
                (Keys.Control | Keys.C);
            this.menuEditCopy.Size = new System.Drawing.Size(299, 22);
            this.menuEditCopy.Text = "コピー(&C)";
            this.menuEditCopy.ToolTipText = "選択したオブジェクトをコピーします。";
            this.menuEditCopy.Click +=
                new System.EventHandler(this.menuEditCopy_Click);
            this.menuEditCopy.Paint += menuToolTipShow;
            //
            // menuEditPaste
            //
            this.menuEditPaste.Name =
                "menuEditPaste";
            this.menuEditPaste.ShortcutKeys =
                (Keys.Control | Keys.V);
            this.menuEditPaste.Size = new System.Drawing.Size(299, 22);
            this.menuEditPaste.Text = "貼り付け(&V)";
            this.menuEditPaste.ToolTipText =
                "「切り取り」または「コピー」したオブジェクトを貼り付けます。";
            this.menuEditPaste.Click +=
                new System.EventHandler(this.menuEditPaste_Click);
            this.menuEditPaste.Paint += menuToolTipShow;
            //
            // menuEditDelete
            //
            this.menuEditDelete.Name =
                "menuEditDelete";
            this.menuEditDelete.ShortcutKeys =
                Keys.Delete;
            this.menuEditDelete.Size = new System.Drawing.Size(299, 22);
            this.menuEditDelete.Text = "削除(&D)";
            this.menuEditDelete.ToolTipText =
                "選択したオブジェクトを削除します。";
            this.menuEditDelete.Click +=
                new System.EventHandler(this.menuEditDelete_Click);
            this.menuEditDelete.Paint += menuToolTipShow;
            //
            // menuEditCopyText
            //
            this.menuEditCopyText.Name =
                "menuEditCopyText";
            this.menuEditCopyText.Size = new System.Drawing.Size(299, 22);
            this.menuEditCopyText.Text = "文字のみをコピー";
            this.menuEditCopyText.ToolTipText =
                "選択したオブジェクトの文字列のみをコピーします。";
            this.menuEditCopyText.Click +=
                new System.EventHandler(this.menuEditCopyText_Click);
            this.menuEditCopyText.Paint += menuToolTipShow;
            //
            // menuEditPasteText
            //
            this.menuEditPasteText.Name =
                "menuEditPasteText";
            this.menuEditPasteText.Size = new System.Drawing.Size(299, 22);
            this.menuEditPasteText.Text = "文字のみ貼り付け";
            this.menuEditPasteText.ToolTipText =
                "選択したオブジェクトに文字列のみを貼り付けます。";
            this.menuEditPasteText.Click +=
                new System.EventHandler(this.menuEditPasteText_Click);
            this.menuEditPasteText.Paint += menuToolTipShow;
            //
            // menuEditDeleteText
            //
            this.menuEditDeleteText.Name =
                "menuEditDeleteText";
            this.menuEditDeleteText.Size = new System.Drawing.Size(299, 22);
            this.menuEditDeleteText.Text = "文字のみ削除";
            this.menuEditDeleteText.ToolTipText =
                "選択したオブジェクトの文字列のみを削除します。";
            this.menuEditDeleteText.Click +=
                new System.EventHandler(this.menuEditDeleteText_Click);
            this.menuEditDeleteText.Paint += menuToolTipShow;
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(296, 6);
            //
            // menuEditCopyFormat
            //
            this.menuEditCopyFormat.Name =
                "menuEditCopyFormat";
            this.menuEditCopyFormat.Size = new System.Drawing.Size(299, 22);
            this.menuEditCopyFormat.Text = "書式のコピー";
            this.menuEditCopyFormat.ToolTipText =
                "選択したオブジェクトの書式のみをコピーします。";
            this.menuEditCopyFormat.Click +=
                new System.EventHandler(this.menuEditCopyFormat_Click);
            this.menuEditCopyFormat.Paint += menuToolTipShow;
            //
            // menuEditPasteFormat
            //
            this.menuEditPasteFormat.Name =
                "menuEditPasteFormat";
            this.menuEditPasteFormat.Size = new System.Drawing.Size(299, 22);
            this.menuEditPasteFormat.Text = "書式の貼り付け";
            this.menuEditPasteFormat.ToolTipText =
                "選択したオブジェクトに書式のみを貼り付けます。";
            this.menuEditPasteFormat.Click +=
                new System.EventHandler(this.menuEditPasteFormat_Click);
            this.menuEditPasteFormat.Paint += menuToolTipShow;
            //
            // menuEditFindText
            //
            this.menuEditFindText.Name =
                "menuEditFindText";
            this.menuEditFindText.ShortcutKeys =
                (Keys.Control | Keys.F);
            this.menuEditFindText.Size = new System.Drawing.Size(299, 22);
            this.menuEditFindText.Text = "文字列の検索";
            this.menuEditFindText.ToolTipText = "指定した文字列の検索を行います。";
            this.menuEditFindText.Click +=
                new System.EventHandler(this.menuEditFindText_Click);
            this.menuEditFindText.Paint += menuToolTipShow;
            //
            // menuEditReplaceText
            //
            this.menuEditReplaceText.Name =
                "menuEditReplaceText";
            this.menuEditReplaceText.ShortcutKeys =
                (Keys.Control | Keys.H);
            this.menuEditReplaceText.Size = new System.Drawing.Size(299, 22);
            this.menuEditReplaceText.Text = "文字列の置換";
            this.menuEditReplaceText.ToolTipText =
                "指定した文字列を別の文字列に置換します。";
            this.menuEditReplaceText.Click +=
                new System.EventHandler(this.menuEditReplaceText_Click);
            this.menuEditReplaceText.Paint += menuToolTipShow;
            //
            // menuEditSelectAll
            //
            this.menuEditSelectAll.Name =
                "menuEditSelectAll";
            this.menuEditSelectAll.ShortcutKeys =
                (Keys.Control | Keys.A);
            this.menuEditSelectAll.Size = new System.Drawing.Size(299, 22);
            this.menuEditSelectAll.Text = "オブジェクトをすべて選択(&A)";
            this.menuEditSelectAll.ToolTipText =
                "すべてのオブジェクトを選択状態にします。";
            this.menuEditSelectAll.Click +=
                new System.EventHandler(this.menuEditSelectAll_Click);
            this.menuEditSelectAll.Paint += menuToolTipShow;
            //
            // menuEditClearSelection
            //
            this.menuEditClearSelection.Name =
                "menuEditClearSelection";
            this.menuEditClearSelection.ShortcutKeys =
                (Keys.Control | Keys.D);
            this.menuEditClearSelection.Size = new System.Drawing.Size(299, 22);
            this.menuEditClearSelection.Text = "オブジェクトの選択を解除";
            this.menuEditClearSelection.ToolTipText =
                "現在選択されているオブジェクトの選択状態を解除します。";
            this.menuEditClearSelection.Click +=
                new System.EventHandler(this.menuEditClearSelection_Click);
            this.menuEditClearSelection.Paint += menuToolTipShow;
            //
            // menuEditInvertSelection
            //
            this.menuEditInvertSelection.Name =
                "menuEditInvertSelection";
            this.menuEditInvertSelection.ShortcutKeys =
                (Keys.Shift | Keys.Control | Keys.I);
            this.menuEditInvertSelection.Size = new System.Drawing.Size(299, 22);
            this.menuEditInvertSelection.Text = "オブジェクトの選択状態を反転";
            this.menuEditInvertSelection.ToolTipText =
                "オブジェクトの選択状態を反転します。";
            this.menuEditInvertSelection.Click +=
                new System.EventHandler(this.menuEditInvertSelection_Click);
            this.menuEditInvertSelection.Paint += menuToolTipShow;
            //
            // menuEditSelect
            //
            this.menuEditSelect.DropDownItems.AddRange(new ToolStripItem[] {
            menuEditSelectText,
            menuEditSelectShape,
            menuEditSelectImage,
            menuEditSelectCheck,
            menuEditSelectQrcode,
            menuEditSelectBarcode});
            this.menuEditSelect.Name = "menuEditSelect";
            this.menuEditSelect.Size = new System.Drawing.Size(299, 22);
            this.menuEditSelect.Text = "一括選択";
            //
            // menuEditSelectText
            //
            this.menuEditSelectText.Name = "menuEditSelectText";
            this.menuEditSelectText.Size = new System.Drawing.Size(196, 22);
            this.menuEditSelectText.Text = "文字オブジェクト";
            this.menuEditSelectText.ToolTipText = "文字オブジェクトのみを選択します。";
            this.menuEditSelectText.Click +=
                new System.EventHandler(this.menuEditSelectText_Click);
            this.menuEditSelectText.Paint += menuToolTipShow;
            //
            // menuEditSelectShape
            //
            this.menuEditSelectShape.Name = "menuEditSelectShape";
            this.menuEditSelectShape.Size = new System.Drawing.Size(196, 22);
            this.menuEditSelectShape.Text = "図形オブジェクト";
            this.menuEditSelectShape.ToolTipText = "図形オブジェクトのみを選択します。";
            this.menuEditSelectShape.Click +=
                new System.EventHandler(this.menuEditSelectShape_Click);
            this.menuEditSelectShape.Paint += menuToolTipShow;
            //
            // menuEditSelectImage
            //
            this.menuEditSelectImage.Name = "menuEditSelectImage";
            this.menuEditSelectImage.Size = new System.Drawing.Size(196, 22);
            this.menuEditSelectImage.Text = "画像オブジェクト";
            this.menuEditSelectImage.ToolTipText = "画像オブジェクトのみを選択します。";
            this.menuEditSelectImage.Click +=
                new System.EventHandler(this.menuEditSelectImage_Click);
            this.menuEditSelectImage.Paint += menuToolTipShow;
            //
            // menuEditSelectCheck
            //
            this.menuEditSelectCheck.Name = "menuEditSelectCheck";
            this.menuEditSelectCheck.Size = new System.Drawing.Size(196, 22);
            this.menuEditSelectCheck.Text = "チェックマークオブジェクト";
            this.menuEditSelectCheck.ToolTipText =
                "チェックマークオブジェクトのみを選択します。";
            this.menuEditSelectCheck.Click +=
                new System.EventHandler(this.menuEditSelectCheck_Click);
            this.menuEditSelectCheck.Paint += menuToolTipShow;
            //
            // menuEditSelectQrcode
            //
            this.menuEditSelectQrcode.Name = "menuEditSelectQrcode";
            this.menuEditSelectQrcode.Size = new System.Drawing.Size(196, 22);
            this.menuEditSelectQrcode.Text = "QRコードオブジェクト";
            this.menuEditSelectQrcode.ToolTipText =
                "QRコードオブジェクトのみを選択します。";
            this.menuEditSelectQrcode.Click +=
                new System.EventHandler(this.menuEditSelectQrcode_Click);
            this.menuEditSelectQrcode.Paint += menuToolTipShow;
            //
            // menuEditSelectBarcode
            //
            this.menuEditSelectBarcode.Name = "menuEditSelectBarcode";
            this.menuEditSelectBarcode.Size = new System.Drawing.Size(196, 22);
            this.menuEditSelectBarcode.Text = "バーコードオブジェクト";
            this.menuEditSelectBarcode.ToolTipText =
                "バーコードオブジェクトのみを選択します。";
            this.menuEditSelectBarcode.Click +=
                new System.EventHandler(this.menuEditSelectBarcode_Click);
            this.menuEditSelectBarcode.Paint += menuToolTipShow;
            //
            // menuEditGroup
            //
            this.menuEditGroup.DropDownItems.AddRange(new ToolStripItem[] {
            toolEditGroup,
            toolEditUnGroup});
            this.menuEditGroup.Name = "menuEditGroup";
            this.menuEditGroup.Size = new System.Drawing.Size(299, 22);
            this.menuEditGroup.Text = "グループ化";
            this.menuEditGroup.ToolTipText = "選択オブジェクトをグループ化します。";
            //
            // toolEditGroup
            //
            this.toolEditGroup.Name = "toolEditGroup";
            this.toolEditGroup.Size = new System.Drawing.Size(142, 22);
            this.toolEditGroup.Text = "グループ化";
            this.toolEditGroup.ToolTipText = "選択オブジェクトをグループ化します。";
            this.toolEditGroup.Click +=
                new System.EventHandler(this.toolEditGroup_Click);
            this.toolEditGroup.Paint += menuToolTipShow;
            //
            // toolEditUnGroup
            //
            this.toolEditUnGroup.Name = "toolEditUnGroup";
            this.toolEditUnGroup.Size = new System.Drawing.Size(142, 22);
            this.toolEditUnGroup.Text = "グループ解除";
            this.toolEditUnGroup.ToolTipText = "オブジェクトのグループ化を解除します。";
            this.toolEditUnGroup.Click +=
                new System.EventHandler(this.toolEditUnGroup_Click);
            this.toolEditUnGroup.Paint += menuToolTipShow;
            //
            // menuView
            //
            this.menuView.DropDownItems.AddRange(new ToolStripItem[] {
            menuViewStatusBar,
            toolStripSeparator61,
            menuViewObjectProperty,
            menuViewContinuousPageMode,
            toolStripSeparator62,
            menuViewResetToolbar,
            toolStripSeparator11,
            menuViewRuler,
            menuViewGrid,
            toolStripSeparator12,
            menuViewGuide,
            menuViewNewGuide,
            menuViewDeleteAllGuide,
            menuViewLockGuide,
            toolStripSeparator13,
            menuViewGuideSnap,
            menuViewGrideSnap,
            menuViewGrideSnapDirection, 
            toolStripSeparator65, 
            menuBackgroundZoom });
            this.menuView.Name = "menuView";
            this.menuView.Size = new System.Drawing.Size(60, 20);
            this.menuView.Text = "表示(&V)";
            this.menuView.Click += new System.EventHandler(this.menuParentItem_Click);
            //
            // menuViewStatusBar
            //
            this.menuViewStatusBar.Checked = true;
            this.menuViewStatusBar.CheckOnClick = true;
            this.menuViewStatusBar.CheckState = CheckState.Checked;
            this.menuViewStatusBar.Name = "menuViewStatusBar";
            this.menuViewStatusBar.Size = new System.Drawing.Size(216, 22);
            this.menuViewStatusBar.Text = "ステータスバー(&S)";
            this.menuViewStatusBar.ToolTipText =
                "ステータスバーの表示/非表示を切り替えます。";
            this.menuViewStatusBar.Click +=
                new System.EventHandler(this.menuViewStatusBar_Click);
            this.menuViewStatusBar.Paint += menuToolTipShow;
            // 
            // menuViewObjectProperty
            // 
            this.menuViewObjectProperty.Checked = true;
            this.menuViewObjectProperty.CheckState = CheckState.Checked;
            this.menuViewObjectProperty.Name = "menuViewObjectProperty";
            this.menuViewObjectProperty.Size = new System.Drawing.Size(216, 22);
            this.menuViewObjectProperty.Text = "制御パネルを表示(&P)";
            this.menuViewObjectProperty.ToolTipText = "制御パネルを開閉します。";
            this.menuViewObjectProperty.Click +=
                new System.EventHandler(this.menuViewObjectProperty_Click);
            this.menuViewObjectProperty.Paint += menuToolTipShow;
            // 
            // menuViewContinuousPageMode
            // 
            this.menuViewContinuousPageMode.Checked = true;
            this.menuViewContinuousPageMode.CheckState = CheckState.Checked;
            this.menuViewContinuousPageMode.Name = "menuViewContinuousPageModeProperty";
            this.menuViewContinuousPageMode.Size = new System.Drawing.Size(216, 22);
            this.menuViewContinuousPageMode.Text = "連続帳票モード";
            this.menuViewContinuousPageMode.ToolTipText = "連続帳票モードのON/OFFを切り替えます。";
            this.menuViewContinuousPageMode.Click += 
                new System.EventHandler(this.menuViewContinuousPageMode_Click);
            this.menuViewContinuousPageMode.Paint += menuToolTipShow;
            //
            // menuViewResetToolbar
            //
            this.menuViewResetToolbar.Name = "menuViewResetToolbar";
            this.menuViewResetToolbar.Size = new System.Drawing.Size(216, 22);
            this.menuViewResetToolbar.Text = "画面を初期配置に戻す";
            this.menuViewResetToolbar.ToolTipText =
                "ツールバーや各種ウィンドウの配置を出荷時の状態に戻します。";
            this.menuViewResetToolbar.Click +=
                new System.EventHandler(this.menuViewResetToolbar_Click);
            this.menuViewResetToolbar.Paint += menuToolTipShow;
            //
            // menuViewRuler
            //
            this.menuViewRuler.Checked = true;
            this.menuViewRuler.CheckOnClick = true;
            this.menuViewRuler.CheckState = CheckState.Checked;
            this.menuViewRuler.Name = "menuViewRuler";
            this.menuViewRuler.Size = new System.Drawing.Size(216, 22);
            this.menuViewRuler.Text = "定規表示(&R)";
            this.menuViewRuler.ToolTipText = "定規の表示/非表示を切り替えます。";
            this.menuViewRuler.Click +=
                new System.EventHandler(this.menuViewRuler_Click);
            this.menuViewRuler.Paint += menuToolTipShow;
            //
            // menuViewGrid
            //
            this.menuViewGrid.Name = "menuViewGrid";
            this.menuViewGrid.Size = new System.Drawing.Size(216, 22);
            this.menuViewGrid.Text = "グリッド表示(&G)";
            this.menuViewGrid.ToolTipText =
                "グリッドの表示/非表示を切り替えます。";
            this.menuViewGrid.Click +=
                new System.EventHandler(this.menuViewGrid_Click);
            this.menuViewGrid.Paint += menuToolTipShow;
            //
            // menuViewGuide
            //
            this.menuViewGuide.CheckOnClick = true;
            this.menuViewGuide.Name = "menuViewGuide";
            this.menuViewGuide.Size = new System.Drawing.Size(216, 22);
            this.menuViewGuide.Text = "ガイドの表示(&V)";
            this.menuViewGuide.ToolTipText = "ガイドの表示/非表示を切り替えます。";
            this.menuViewGuide.Click +=
                new System.EventHandler(this.menuViewGuide_Click);
            this.menuViewGuide.Paint += menuToolTipShow;
            //
            // menuViewNewGuide
            //
            this.menuViewNewGuide.Name = "menuViewNewGuide";
            this.menuViewNewGuide.Size = new System.Drawing.Size(216, 22);
            this.menuViewNewGuide.Text = "ガイドの作成(&C)...";
            this.menuViewNewGuide.ToolTipText = "新規にガイドを作成します。";
            this.menuViewNewGuide.Click +=
                new System.EventHandler(this.menuViewNewGuide_Click);
            this.menuViewNewGuide.Paint += menuToolTipShow;
            //
            // menuViewDeleteAllGuide
            //
            this.menuViewDeleteAllGuide.Name = "menuViewDeleteAllGuide";
            this.menuViewDeleteAllGuide.Size = new System.Drawing.Size(216, 22);
            this.menuViewDeleteAllGuide.Text = "すべてのガイドの消去(&A)";
            this.menuViewDeleteAllGuide.ToolTipText =
                "すべてのガイドを削除します。";
            this.menuViewDeleteAllGuide.Click +=
                new System.EventHandler(this.menuViewDeleteAllGuide_Click);
            this.menuViewDeleteAllGuide.Paint += menuToolTipShow;
            //
            // menuViewLockGuide
            //
            this.menuViewLockGuide.Name = "menuViewLockGuide";
            this.menuViewLockGuide.Size = new System.Drawing.Size(216, 22);
            this.menuViewLockGuide.Text = "ガイドのロック(&L)";
            this.menuViewLockGuide.ToolTipText =
                "すべてのガイドをロックします。";
            this.menuViewLockGuide.Click +=
                new System.EventHandler(this.menuViewLockGuide_Click);
            this.menuViewLockGuide.Paint += menuToolTipShow;
            //
            // menuViewGuideSnap
            //
            this.menuViewGuideSnap.CheckOnClick = true;
            this.menuViewGuideSnap.Name = "menuViewGuideSnap";
            this.menuViewGuideSnap.Size = new System.Drawing.Size(216, 22);
            this.menuViewGuideSnap.Text = "ガイドにスナップ(&N)";
            this.menuViewGuideSnap.ToolTipText =
                "ガイドにスナップのオン/オフを切り替えます。";
            this.menuViewGuideSnap.Click +=
                new System.EventHandler(this.menuViewGuideSnap_Click);
            this.menuViewGuideSnap.Paint += menuToolTipShow;
            //
            // menuViewGrideSnap
            //
            this.menuViewGrideSnap.CheckOnClick = true;
            this.menuViewGrideSnap.Name = "menuViewGrideSnap";
            this.menuViewGrideSnap.Size = new System.Drawing.Size(216, 22);
            this.menuViewGrideSnap.Text = "グリッドにスナップ(&P)";
            this.menuViewGrideSnap.ToolTipText =
                "グリッドにスナップのオン/オフを切り替えます。";
            this.menuViewGrideSnap.Click +=
                new System.EventHandler(this.menuViewGrideSnap_Click);
            this.menuViewGrideSnap.Paint += menuToolTipShow;
            // 
            // menuViewGrideSnapDirection
            // 
            this.menuViewGrideSnapDirection.DropDownItems.AddRange(new ToolStripItem[] {
            menuViewGrideSnapDirectionLeftTop,
            menuViewGrideSnapDirectionRightTop,
            menuViewGrideSnapDirectionLeftBottom,
            menuViewGrideSnapDirectionRightBottom});
            this.menuViewGrideSnapDirection.Name = "menuViewGrideSnapDirection";
            this.menuViewGrideSnapDirection.Size = new System.Drawing.Size(216, 22);
            this.menuViewGrideSnapDirection.Text = "グリッドにスナップの方向";
            // 
            // menuViewGrideSnapDirectionLeftTop
            // 
            this.menuViewGrideSnapDirectionLeftTop.Name = "menuViewGrideSnapDirectionLeftTop";
            this.menuViewGrideSnapDirectionLeftTop.Size = new System.Drawing.Size(100, 22);
            this.menuViewGrideSnapDirectionLeftTop.Text = "左上";
            this.menuViewGrideSnapDirectionLeftTop.ToolTipText =
                "グリッドにスナップする基点を左上に設定します。";
            this.menuViewGrideSnapDirectionLeftTop.Click +=
                new System.EventHandler(this.menuViewGrideSnapDirectionLeftTop_Click);
            this.menuViewGrideSnapDirectionLeftTop.Paint += menuToolTipShow;
            // 
            // menuViewGrideSnapDirectionRightTop
            // 
            this.menuViewGrideSnapDirectionRightTop.Name = "menuViewGrideSnapDirectionRightTop";
            this.menuViewGrideSnapDirectionRightTop.Size = new System.Drawing.Size(100, 22);
            this.menuViewGrideSnapDirectionRightTop.Text = "右上";
            this.menuViewGrideSnapDirectionRightTop.ToolTipText =
                "グリッドにスナップする基点を右上に設定します。";
            this.menuViewGrideSnapDirectionRightTop.Click +=
                new System.EventHandler(this.menuViewGrideSnapDirectionRightTop_Click);
            this.menuViewGrideSnapDirectionRightTop.Paint += menuToolTipShow;
            // 
            // menuViewGrideSnapDirectionLeftBottom
            // 
            this.menuViewGrideSnapDirectionLeftBottom.Name = "menuViewGrideSnapDirectionLeftBottom";
            this.menuViewGrideSnapDirectionLeftBottom.Size = new System.Drawing.Size(100, 22);
            this.menuViewGrideSnapDirectionLeftBottom.Text = "左下";
            this.menuViewGrideSnapDirectionLeftBottom.ToolTipText =
                "グリッドにスナップする基点を左下に設定します。";
            this.menuViewGrideSnapDirectionLeftBottom.Click +=
                new System.EventHandler(this.menuViewGrideSnapDirectionLeftBottom_Click);
            this.menuViewGrideSnapDirectionLeftBottom.Paint += menuToolTipShow;
            // 
            // menuViewGrideSnapDirectionRightBottom
            // 
            this.menuViewGrideSnapDirectionRightBottom.Name = "menuViewGrideSnapDirectionRightBottom";
            this.menuViewGrideSnapDirectionRightBottom.Size = new System.Drawing.Size(100, 22);
            this.menuViewGrideSnapDirectionRightBottom.Text = "右下";
            this.menuViewGrideSnapDirectionRightBottom.ToolTipText =
                "グリッドにスナップする基点を右下に設定します。";
            this.menuViewGrideSnapDirectionRightBottom.Click +=
                new System.EventHandler(this.menuViewGrideSnapDirectionRightBottom_Click);
            this.menuViewGrideSnapDirectionRightBottom.Paint += menuToolTipShow;
            // 
            // menuBackgroundZoom
            // 
            this.menuBackgroundZoom.DropDownItems.AddRange(new ToolStripItem[] {
            menuBackgroundZoomIn,
            menuBackgroundZoomOut,
            menuBackgroundZoomNormal,
            menuBackgroundZoomAll});
            this.menuBackgroundZoom.Name = "menuBackgroundZoom";
            this.menuBackgroundZoom.Size = new System.Drawing.Size(216, 22);
            this.menuBackgroundZoom.Text = "編集画面の拡大縮小(&I)";
            // 
            // menuBackgroundZoomIn
            // 
            this.menuBackgroundZoomIn.Name = "menuBackgroundZoomIn";
            this.menuBackgroundZoomIn.Size = new System.Drawing.Size(191, 22);
            this.menuBackgroundZoomIn.Text = "編集画面の拡大表示";
            this.menuBackgroundZoomIn.ToolTipText =
                "編集画面を拡大表示します。";
            this.menuBackgroundZoomIn.Click +=
                new System.EventHandler(this.toolStripBackgroundZoomIn_Click);
            this.menuBackgroundZoomIn.Paint += menuToolTipShow;
            // 
            // menuBackgroundZoomOut
            // 
            this.menuBackgroundZoomOut.Name = "menuBackgroundZoomOut";
            this.menuBackgroundZoomOut.Size = new System.Drawing.Size(191, 22);
            this.menuBackgroundZoomOut.Text = "編集画面の縮小表示";
            this.menuBackgroundZoomOut.ToolTipText =
                "編集画面を縮小表示します。";
            this.menuBackgroundZoomOut.Click +=
                new System.EventHandler(this.toolStripBackgroundZoomOut_Click);
            this.menuBackgroundZoomOut.Paint += menuToolTipShow;
            // 
            // menuBackgroundZoomNormal
            // 
            this.menuBackgroundZoomNormal.Name = "menuBackgroundZoomNormal";
            this.menuBackgroundZoomNormal.Size = new System.Drawing.Size(191, 22);
            this.menuBackgroundZoomNormal.Text = "背景画像の100%表示";
            this.menuBackgroundZoomNormal.ToolTipText =
                "背景画像を100%表示します。";
            this.menuBackgroundZoomNormal.Click +=
                new System.EventHandler(this.toolStripBackgroundZoomNormal_Click);
            this.menuBackgroundZoomNormal.Paint += menuToolTipShow;
            // 
            // menuBackgroundZoomAll
            // 
            this.menuBackgroundZoomAll.Name = "menuBackgroundZoomAll";
            this.menuBackgroundZoomAll.Size = new System.Drawing.Size(191, 22);
            this.menuBackgroundZoomAll.Text = "背景画像の全体表示";
            this.menuBackgroundZoomAll.ToolTipText =
                "背景画像を全体表示します。";
            this.menuBackgroundZoomAll.Click +=
                new System.EventHandler(this.toolStripBackgroundZoomAll_Click);
            this.menuBackgroundZoomAll.Paint += menuToolTipShow;

            //
            // menuObject
            //
            this.menuObject.DropDownItems.AddRange(new ToolStripItem[] {
            menuObjectNewAI,
            menuObjectNewMatrix,
            toolStripSeparator100,
            menuObjectNewText,
            menuObjectNewShape,
            menuObjectNewImage,
            menuObjectNewTableLinker,
            menuObjectNewCheck,
            menuObjectNewLabelTableLnk,
            menuObjectNewQrcode,
            menuObjectNewBarcode,
            menuObjectSelectObject,
            toolStripSeparator50,
            menuObjectManager,
            menuRectObjectManager,
            toolStripSeparator14,
            menuObjectTransparency,
            menuObjectLock,
            toolStripSeparator15,
            menuObjectRotateImage, 
            toolStripSeparator16,
            menuObjectAlign,
            toolStripSeparator19,
            menuObjectFieldInfo,
            menuObjectLockAll,
            menuObectTransparentAll,
            toolStripSeparator20,
            menuObjectOrderTop,
            menuObjectOrderBottom,
            menuObjectOrderFront,
            menuObjectOrderBack,   
            toolStripSeparator21,
            menuObjectRecognizeTable,
            menuObjectNewRecogRegion,
            toolStripSeparator23,
            menuObjectDeleteOutdoor
            } );
            this.menuObject.Name = "menuObject";
            this.menuObject.Size = new System.Drawing.Size(93, 20);
            this.menuObject.Text = "オブジェクト(&O)";
            this.menuObject.Click +=
                new System.EventHandler(this.menuParentItem_Click);
            //
            // menuObjectNewAI
            //
            this.menuObjectNewAI.Name = "menuObjectNewAI";
            this.menuObjectNewAI.Size = new System.Drawing.Size(291, 22);
            this.menuObjectNewAI.Text = "AI手書き枠認識(&A)";
            this.menuObjectNewAI.ToolTipText = "AI手書き枠認識を実行します。";
            this.menuObjectNewAI.Click +=
                new System.EventHandler(this.menuObjectSemiauto_Click);
            this.menuObjectNewAI.Paint += menuToolTipShow;
            //
            // menuObjectNewMatrix
            //
            this.menuObjectNewMatrix.Name = "menuObjectNewMatrix";
            this.menuObjectNewMatrix.Size = new System.Drawing.Size(291, 22);
            this.menuObjectNewMatrix.Text = "一括文字オブジェクト作成(&M)";
            this.menuObjectNewMatrix.ToolTipText =
                "新規に文字オブジェクトを一括作成します。";
            this.menuObjectNewMatrix.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectNewMatrix.Paint += menuToolTipShow;
            //
            // toolStripSeparator100
            //
            this.toolStripSeparator100.Name =
                "toolStripSeparator100";
            this.toolStripSeparator100.Size = new System.Drawing.Size(288, 6);
            //
            // menuObjectNewText
            //
            this.menuObjectNewText.Name = "menuObjectNewText";
            this.menuObjectNewText.Size = new System.Drawing.Size(291, 22);
            this.menuObjectNewText.Text = "文字オブジェクト作成(&T)";
            this.menuObjectNewText.ToolTipText =
                "新規に文字オブジェクトを作成します｡";
            this.menuObjectNewText.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectNewText.Paint += menuToolTipShow;
            //
            // menuObjectNewShape
            //
            this.menuObjectNewShape.DropDownItems.AddRange(new ToolStripItem[] {
            menuObjectShapeNewLine,
            menuObjectShapeRect,
            menuObjectShapeRound,
            menuObjectShapeRoundRect,
            menuObjectShapeStar,
            menuObjectShapeDiamond,
            menuObjectShapeHeart, 
            menuObjectShapeCheck1,
            menuObjectShapeCheck2});
            this.menuObjectNewShape.Name = "menuObjectNewShape";
            this.menuObjectNewShape.Size = new System.Drawing.Size(291, 22);
            this.menuObjectNewShape.Text = "図形オブジェクト作成(&Q)";
            this.menuObjectNewShape.ToolTipText =
                "新規に図形オブジェクトを作成します｡";
            this.menuObjectNewShape.Paint += menuToolTipShow;
            //
            // menuObjectShapeNewLine
            //
            this.menuObjectShapeNewLine.Name =
                "menuObjectShapeNewLine";
            this.menuObjectShapeNewLine.Size = new System.Drawing.Size(152, 22);
            this.menuObjectShapeNewLine.Text = "直線";
            this.menuObjectShapeNewLine.ToolTipText =
                "新規に図形オブジェクト（直線）を作成します。";
            this.menuObjectShapeNewLine.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectShapeNewLine.Paint += menuToolTipShow;
            //
            // menuObjectShapeRect
            //
            this.menuObjectShapeRect.Name = "menuObjectShapeRect";
            this.menuObjectShapeRect.Size = new System.Drawing.Size(152, 22);
            this.menuObjectShapeRect.Text = "四角形";
            this.menuObjectShapeRect.ToolTipText =
                "新規に図形オブジェクト（四角形）を作成します。";
            this.menuObjectShapeRect.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectShapeRect.Paint += menuToolTipShow;
            //
            // menuObjectShapeRound
            //
            this.menuObjectShapeRound.Name = "menuObjectShapeRound";
            this.menuObjectShapeRound.Size = new System.Drawing.Size(152, 22);
            this.menuObjectShapeRound.Text = "楕円";
            this.menuObjectShapeRound.ToolTipText =
                "新規に図形オブジェクト（楕円）を作成します。";
            this.menuObjectShapeRound.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectShapeRound.Paint += menuToolTipShow;
            //
            // menuObjectShapeRoundRect
            //
            this.menuObjectShapeRoundRect.Name = "menuObjectShapeRoundRect";
            this.menuObjectShapeRoundRect.Size = new System.Drawing.Size(152, 22);
            this.menuObjectShapeRoundRect.Text = "角丸四角形";
            this.menuObjectShapeRoundRect.ToolTipText =
                "新規に図形オブジェクト（角丸四角形）を作成します。";
            this.menuObjectShapeRoundRect.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectShapeRoundRect.Paint += menuToolTipShow;
            //
            // menuObjectShapeStar
            //
            this.menuObjectShapeStar.Name = "menuObjectShapeStar";
            this.menuObjectShapeStar.Size = new System.Drawing.Size(152, 22);
            this.menuObjectShapeStar.Text = "星形";
            this.menuObjectShapeStar.ToolTipText =
                "新規に図形オブジェクト（星形）を作成します。";
            this.menuObjectShapeStar.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectShapeStar.Paint += menuToolTipShow;
            //
            // menuObjectShapeDiamond
            //
            this.menuObjectShapeDiamond.Name = "menuObjectShapeDiamond";
            this.menuObjectShapeDiamond.Size = new System.Drawing.Size(152, 22);
            this.menuObjectShapeDiamond.Text = "菱形";
            this.menuObjectShapeDiamond.ToolTipText =
                "新規に図形オブジェクト（菱形）を作成します。";
            this.menuObjectShapeDiamond.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectShapeDiamond.Paint += menuToolTipShow;
            //
            // menuObjectShapeHeart
            //
            this.menuObjectShapeHeart.Name = "menuObjectShapeHeart";
            this.menuObjectShapeHeart.Size = new System.Drawing.Size(152, 22);
            this.menuObjectShapeHeart.Text = "ハート形";
            this.menuObjectShapeHeart.ToolTipText =
                "新規に図形オブジェクト（ハート形）を作成します。";
            this.menuObjectShapeHeart.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectShapeHeart.Paint += menuToolTipShow;
            //
            // menuObjectShapeCheck1
            //
            this.menuObjectShapeCheck1.Name =
                "menuObjectShapeCheck1";
            this.menuObjectShapeCheck1.Size = new System.Drawing.Size(152, 22);
            this.menuObjectShapeCheck1.Text = "チェックマーク１";
            this.menuObjectShapeCheck1.ToolTipText =
                "新規に図形オブジェクト（チェックマーク１）を作成します。";
            this.menuObjectShapeCheck1.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectShapeCheck1.Paint += menuToolTipShow;
            //
            // menuObjectShapeCheck2
            //
            this.menuObjectShapeCheck2.Name =
                "menuObjectShapeCheck2";
            this.menuObjectShapeCheck2.Size = new System.Drawing.Size(152, 22);
            this.menuObjectShapeCheck2.Text = "チェックマーク２";
            this.menuObjectShapeCheck2.ToolTipText =
                "新規に図形オブジェクト（チェックマーク２）を作成します。";
            this.menuObjectShapeCheck2.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectShapeCheck2.Paint += menuToolTipShow;
            //
            // menuObjectNewImage
            //
            this.menuObjectNewImage.Name = "menuObjectNewImage";
            this.menuObjectNewImage.Size = new System.Drawing.Size(291, 22);
            this.menuObjectNewImage.Text = "画像オブジェクト作成(&I)";
            this.menuObjectNewImage.ToolTipText =
                "新規に画像オブジェクトを作成します｡";
            this.menuObjectNewImage.Click +=
                new System.EventHandler(this.menuObjectNewImage_Click);
            this.menuObjectNewImage.Paint += menuToolTipShow;
            //
            // menuObjectNewTableLinker
            //
            this.menuObjectNewTableLinker.Name = "menuObjectNewTableLinker";
            this.menuObjectNewTableLinker.Size = new System.Drawing.Size(291, 22);
            this.menuObjectNewTableLinker.Text = "表オブジェクト作成(&K)";
            this.menuObjectNewTableLinker.ToolTipText =
                "新規に表オブジェクトを作成します｡";
            this.menuObjectNewTableLinker.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectNewTableLinker.Paint += menuToolTipShow;
            //
            // menuObjectNewCheck
            //
            this.menuObjectNewCheck.Name = "menuObjectNewCheck";
            this.menuObjectNewCheck.Size = new System.Drawing.Size(291, 22);
            this.menuObjectNewCheck.Text = "チェックマークオブジェクト作成(&H)";
            this.menuObjectNewCheck.ToolTipText =
                "新規にチェックマークオブジェクトを作成します｡";
            this.menuObjectNewCheck.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectNewCheck.Paint += menuToolTipShow;
            //
            // menuObjectNewLabelTableLnk
            //
            this.menuObjectNewLabelTableLnk.Name = "menuObjectNewLabelTableLnk";
            this.menuObjectNewLabelTableLnk.Size = new System.Drawing.Size(291, 22);
            this.menuObjectNewLabelTableLnk.Text = "ラベルオブジェクト作成(&P)";
            this.menuObjectNewLabelTableLnk.ToolTipText =
                "新規にラベルオブジェクトを作成します。";
            this.menuObjectNewLabelTableLnk.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectNewLabelTableLnk.Paint += menuToolTipShow;
            //
            // menuObjectNewQrcode
            //
            this.menuObjectNewQrcode.Name = "menuObjectNewQrcode";
            this.menuObjectNewQrcode.Size = new System.Drawing.Size(291, 22);
            this.menuObjectNewQrcode.Text = "QRコードオブジェクト作成(&P)";
            this.menuObjectNewQrcode.ToolTipText =
                "新規にQRコードオブジェクトを作成します。";
            this.menuObjectNewQrcode.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectNewQrcode.Paint += menuToolTipShow;
            //
            // menuObjectNewBarcode
            //
            this.menuObjectNewBarcode.Name = "menuObjectNewBarcode";
            this.menuObjectNewBarcode.Size = new System.Drawing.Size(291, 22);
            this.menuObjectNewBarcode.Text = "バーコードオブジェクト作成(&P)";
            this.menuObjectNewBarcode.ToolTipText =
                "新規にバーコードオブジェクトを作成します。";
            this.menuObjectNewBarcode.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectNewBarcode.Paint += menuToolTipShow;
            //
            // menuObjectSelectObject
            //
            this.menuObjectSelectObject.Name = "menuObjectSelectObject";
            this.menuObjectSelectObject.Size = new System.Drawing.Size(291, 22);
            this.menuObjectSelectObject.Text = "オブジェクト選択(&S)";
            this.menuObjectSelectObject.ToolTipText = "オブジェクトの選択を行います。";
            this.menuObjectSelectObject.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectSelectObject.Paint += menuToolTipShow;
            // 
            // toolStripSeparator50
            // 
            this.toolStripSeparator50.Name = "toolStripSeparator50";
            this.toolStripSeparator50.Size = new System.Drawing.Size(288, 6);
            //
            // menuObjectManager
            //
            this.menuObjectManager.Name = "menuObjectManager";
            this.menuObjectManager.Size = new System.Drawing.Size(291, 22);
            this.menuObjectManager.Text = "オブジェクトリストの表示(&O)";
            this.menuObjectManager.ToolTipText =
                "オブジェクトリストの表示/非表示を切り替えます。";
            this.menuObjectManager.Click +=
                new System.EventHandler(this.menuObjectManager_Click);
            this.menuObjectManager.Paint += menuToolTipShow;
            // 
            // menuRectObjectManager
            // 
            this.menuRectObjectManager.Name = "menuRectObjectManager";
            this.menuRectObjectManager.Size = new System.Drawing.Size(291, 22);
            this.menuRectObjectManager.Text = "文字オブジェクト入力データ一覧の表示(&E)";
            this.menuRectObjectManager.ToolTipText =
                "文字オブジェクト入力データ一覧の表示/非表示を切り替えます。";
            this.menuRectObjectManager.Click +=
                new System.EventHandler(this.menuRectObjectManager_Click);
            this.menuRectObjectManager.Paint += menuToolTipShow;
            //
            // menuObjectTransparency
            //
            this.menuObjectTransparency.Name = "menuObjectTransparency";
            this.menuObjectTransparency.Size = new System.Drawing.Size(291, 22);
            this.menuObjectTransparency.Text = "オブジェクトの透過表示(&V)";
            this.menuObjectTransparency.ToolTipText =
                "文字オブジェクトの背景色を透過表示します。";
            this.menuObjectTransparency.Click +=
                new System.EventHandler(this.menuObjectTransparency_Click);
            this.menuObjectTransparency.Paint += menuToolTipShow;
            //
            // menuObjectLock
            //
            this.menuObjectLock.Name = "menuObjectLock";
            this.menuObjectLock.Size = new System.Drawing.Size(291, 22);
            this.menuObjectLock.Text = "オブジェクトの固定(&X)";
            this.menuObjectLock.ToolTipText =
                "選択されたオブジェクトを固定/非固定にします｡";
            this.menuObjectLock.Click +=
                new System.EventHandler(this.menuObjectLock_Click);
            this.menuObjectLock.Paint += menuToolTipShow;
            //
            // menuObjectRotateImage
            //
            this.menuObjectRotateImage.DropDownItems.AddRange(new ToolStripItem[] {
            menuObjectRotateImageCCW90,
            menuObjectRotateImageFlip,
            menuObjectRotateCW90});
            this.menuObjectRotateImage.Name =
                "menuObjectRotateImage";
            this.menuObjectRotateImage.Size = new System.Drawing.Size(291, 22);
            this.menuObjectRotateImage.Text = "オブジェクトの回転";
            //
            // menuObjectRotateImageCCW90
            //
            this.menuObjectRotateImageCCW90.Name =
                "menuObjectRotateImageCCW90";
            this.menuObjectRotateImageCCW90.Size = new System.Drawing.Size(132, 22);
            this.menuObjectRotateImageCCW90.Text = "左90ﾟ回転";
            this.menuObjectRotateImageCCW90.ToolTipText =
                "オブジェクトを左90ﾟ回転させます。";
            this.menuObjectRotateImageCCW90.Click +=
                new System.EventHandler(this.toolStripObjectRotateImageCCW90_Click);
            this.menuObjectRotateImageCCW90.Paint += menuToolTipShow;
            //
            // menuObjectRotateImageFlip
            //
            this.menuObjectRotateImageFlip.Name =
                "menuObjectRotateImageFlip";
            this.menuObjectRotateImageFlip.Size = new System.Drawing.Size(132, 22);
            this.menuObjectRotateImageFlip.Text = "180ﾟ回転";
            this.menuObjectRotateImageFlip.ToolTipText =
                "オブジェクトを180ﾟ回転させます。";
            this.menuObjectRotateImageFlip.Click +=
                new System.EventHandler(this.toolStripObjectRotateImageFlip_Click);
            this.menuObjectRotateImageFlip.Paint += menuToolTipShow;
            //
            // menuObjectRotateCW90
            //
            this.menuObjectRotateCW90.Name =
                "menuObjectRotateCW90";
            this.menuObjectRotateCW90.Size = new System.Drawing.Size(132, 22);
            this.menuObjectRotateCW90.Text = "右90ﾟ回転";
            this.menuObjectRotateCW90.ToolTipText =
                "オブジェクトを右90ﾟ回転させます。";
            this.menuObjectRotateCW90.Click +=
                new System.EventHandler(this.toolStripObjectRotateCW90_Click);
            this.menuObjectRotateCW90.Paint += menuToolTipShow;
            //
            // menuObjectAlign
            //
            this.menuObjectAlign.DropDownItems.AddRange(new ToolStripItem[] {
            menuObjectAlignTop,
            menuObjectAlignBottom,
            menuObjectAlignLeft,
            menuObjectAlignRight,
            menuObjectAlignCenter,
            menuObjectAlignMiddle,
            toolStripSeparator17,
            menuObjectAlignEqualizeVertSpace,
            menuObjectAlignEqualizeHorzSpace,
            toolStripSeparator18,
            menuObjectAlignEqualizeHeight,
            menuObjectAlignEqualizeWidth,
            menuObjectAlignEqualizeSize });
            this.menuObjectAlign.Name = "menuObjectAlign";
            this.menuObjectAlign.Size = new System.Drawing.Size(291, 22);
            this.menuObjectAlign.Text = "オブジェクト整列";
            //
            // menuObjectAlignTop
            //
            this.menuObjectAlignTop.Name = "menuObjectAlignTop";
            this.menuObjectAlignTop.Size = new System.Drawing.Size(187, 22);
            this.menuObjectAlignTop.Text = "上端合わせ(&U)";
            this.menuObjectAlignTop.ToolTipText =
                "選択されたオブジェクトの上端を合わせます｡";
            this.menuObjectAlignTop.Click +=
                new System.EventHandler(this.menuObjectAlignTop_Click);
            this.menuObjectAlignTop.Paint += menuToolTipShow;
            //
            // menuObjectAlignBottom
            //
            this.menuObjectAlignBottom.Name = "menuObjectAlignBottom";
            this.menuObjectAlignBottom.Size = new System.Drawing.Size(187, 22);
            this.menuObjectAlignBottom.Text = "下端合わせ(&B)";
            this.menuObjectAlignBottom.ToolTipText =
                "選択されたオブジェクトの下端を合わせます｡";
            this.menuObjectAlignBottom.Click +=
                new System.EventHandler(this.menuObjectAlignBottom_Click);
            this.menuObjectAlignBottom.Paint += menuToolTipShow;
            //
            // menuObjectAlignLeft
            //
            this.menuObjectAlignLeft.Name = "menuObjectAlignLeft";
            this.menuObjectAlignLeft.Size = new System.Drawing.Size(187, 22);
            this.menuObjectAlignLeft.Text = "左端合わせ(&L)";
            this.menuObjectAlignLeft.ToolTipText =
                "選択されたオブジェクトの左端を合わせます｡";
            this.menuObjectAlignLeft.Click +=
                new System.EventHandler(this.menuObjectAlignLeft_Click);
            this.menuObjectAlignLeft.Paint += menuToolTipShow;
            //
            // menuObjectAlignRight
            //
            this.menuObjectAlignRight.Name = "menuObjectAlignRight";
            this.menuObjectAlignRight.Size = new System.Drawing.Size(187, 22);
            this.menuObjectAlignRight.Text = "右端合わせ(&R)";
            this.menuObjectAlignRight.ToolTipText =
                "選択されたオブジェクトの右端を合わせます｡";
            this.menuObjectAlignRight.Click +=
                new System.EventHandler(this.menuObjectAlignRight_Click);
            this.menuObjectAlignRight.Paint += menuToolTipShow;
            //
            // menuObjectAlignCenter
            //
            this.menuObjectAlignCenter.Name = "menuObjectAlignCenter";
            this.menuObjectAlignCenter.Size = new System.Drawing.Size(187, 22);
            this.menuObjectAlignCenter.Text = "垂直方向中央合わせ";
            this.menuObjectAlignCenter.ToolTipText = "垂直方向中央合わせをします｡";
            this.menuObjectAlignCenter.Click +=
                new System.EventHandler(this.menuObjectAlignCenter_Click);
            this.menuObjectAlignCenter.Paint += menuToolTipShow;
            //
            // menuObjectAlignMiddle
            //
            this.menuObjectAlignMiddle.Name = "menuObjectAlignMiddle";
            this.menuObjectAlignMiddle.Size = new System.Drawing.Size(187, 22);
            this.menuObjectAlignMiddle.Text = "水平方向中央合わせ";
            this.menuObjectAlignMiddle.ToolTipText = "水平方向中央合わせをします｡";
            this.menuObjectAlignMiddle.Click +=
                new System.EventHandler(this.menuObjectAlignMiddle_Click);
            this.menuObjectAlignMiddle.Paint += menuToolTipShow;
            //
            // toolStripSeparator17
            //
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(184, 6);
            //
            // menuObjectAlignEqualizeVertSpace
            //
            this.menuObjectAlignEqualizeVertSpace.Name = "menuObjectAlignEqualizeVertSpace";
            this.menuObjectAlignEqualizeVertSpace.Size = new System.Drawing.Size(187, 22);
            this.menuObjectAlignEqualizeVertSpace.Text = "垂直方向均等分布";
            this.menuObjectAlignEqualizeVertSpace.ToolTipText =
                "垂直方向に均等に整列します｡";
            this.menuObjectAlignEqualizeVertSpace.Click +=
                new System.EventHandler(this.menuObjectAlignEqualizeVertSpace_Click);
            this.menuObjectAlignEqualizeVertSpace.Paint += menuToolTipShow;
            //
            // menuObjectAlignEqualizeHorzSpace
            //
            this.menuObjectAlignEqualizeHorzSpace.Name = "menuObjectAlignEqualizeHorzSpace";
            this.menuObjectAlignEqualizeHorzSpace.Size = new System.Drawing.Size(187, 22);
            this.menuObjectAlignEqualizeHorzSpace.Text = "水平方向均等分布";
            this.menuObjectAlignEqualizeHorzSpace.ToolTipText =
                "水平方向に均等に整列します｡";
            this.menuObjectAlignEqualizeHorzSpace.Click +=
                new System.EventHandler(this.menuObjectAlignEqualizeHorzSpace_Click);
            this.menuObjectAlignEqualizeHorzSpace.Paint += menuToolTipShow;
            //
            // toolStripSeparator18
            //
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(184, 6);
            //
            // menuObjectAlignEqualizeHeight
            //
            this.menuObjectAlignEqualizeHeight.Name =
                "menuObjectAlignEqualizeHeight";
            this.menuObjectAlignEqualizeHeight.Size = new System.Drawing.Size(187, 22);
            this.menuObjectAlignEqualizeHeight.Text = "高さ合わせ(&H)";
            this.menuObjectAlignEqualizeHeight.ToolTipText =
                "選択されたオブジェクトの高さを揃えます｡";
            this.menuObjectAlignEqualizeHeight.Click +=
                new System.EventHandler(this.menuObjectAlignEqualizeHeight_Click);
            this.menuObjectAlignEqualizeHeight.Paint += menuToolTipShow;
            //
            // menuObjectAlignEqualizeWidth
            //
            this.menuObjectAlignEqualizeWidth.Name =
                "menuObjectAlignEqualizeWidth";
            this.menuObjectAlignEqualizeWidth.Size = new System.Drawing.Size(187, 22);
            this.menuObjectAlignEqualizeWidth.Text = "幅合わせ(&W)";
            this.menuObjectAlignEqualizeWidth.ToolTipText =
                "選択されたオブジェクトの幅を揃えます｡";
            this.menuObjectAlignEqualizeWidth.Click +=
                new System.EventHandler(this.menuObjectAlignEqualizeWidth_Click);
            this.menuObjectAlignEqualizeWidth.Paint += menuToolTipShow;
            //
            // menuObjectAlignEqualizeSize
            //
            this.menuObjectAlignEqualizeSize.Name =
                "menuObjectAlignEqualizeSize";
            this.menuObjectAlignEqualizeSize.Size = new System.Drawing.Size(187, 22);
            this.menuObjectAlignEqualizeSize.Text = "大きさ合わせ(&S)";
            this.menuObjectAlignEqualizeSize.ToolTipText =
                "選択されたオブジェクトのサイズを揃えます。";
            this.menuObjectAlignEqualizeSize.Click +=
                new System.EventHandler(this.menuObjectAlignEqualizeSize_Click);
            this.menuObjectAlignEqualizeSize.Paint += menuToolTipShow;
            //
            // menuObjectFieldInfo
            //
            this.menuObjectFieldInfo.Name = "menuObjectFieldInfo";
            this.menuObjectFieldInfo.Size = new System.Drawing.Size(291, 22);
            this.menuObjectFieldInfo.Text = "フィールド情報の表示(&N)";
            this.menuObjectFieldInfo.ToolTipText =
                "フィールド情報の表示/非表示を切り替えます。";
            this.menuObjectFieldInfo.Click +=
                new System.EventHandler(this.menuObjectNew_Click);
            this.menuObjectFieldInfo.Paint += menuToolTipShow;
            //
            // menuObjectLockAll
            //
            this.menuObjectLockAll.Name = "menuObjectLockAll";
            this.menuObjectLockAll.Size = new System.Drawing.Size(291, 22);
            this.menuObjectLockAll.Text = "オブジェクトの一括固定(&A)";
            this.menuObjectLockAll.ToolTipText =
                "すべてのオブジェクトの固定/非固定を一括で切り替えます。";
            this.menuObjectLockAll.Click +=
                new System.EventHandler(this.menuObjectLockAll_Click);
            this.menuObjectLockAll.Paint += menuToolTipShow;
            //
            // menuObectTransparentAll
            //
            this.menuObectTransparentAll.Name = "menuObectTransparentAll";
            this.menuObectTransparentAll.Size = new System.Drawing.Size(291, 22);
            this.menuObectTransparentAll.Text = "オブジェクトの一括透過(&C)";
            this.menuObectTransparentAll.ToolTipText =
                "すべてのオブジェクト背景色の透過/非透過を一括で切り替えます。";
            this.menuObectTransparentAll.Click +=
                new System.EventHandler(this.menuObectTransparentAll_Click);
            this.menuObectTransparentAll.Paint += menuToolTipShow;
            //
            // menuObjectOrderTop
            //
            this.menuObjectOrderTop.Name = "menuObjectOrderTop";
            this.menuObjectOrderTop.Size = new System.Drawing.Size(291, 22);
            this.menuObjectOrderTop.Text = "最前面へ移動(&F)";
            this.menuObjectOrderTop.ToolTipText =
                "選択されたオブジェクトを最前面へ移動します。";
            this.menuObjectOrderTop.Click +=
                new System.EventHandler(this.menuObjectOrderTop_Click);
            this.menuObjectOrderTop.Paint += menuToolTipShow;
            //
            // menuObjectOrderBottom
            //
            this.menuObjectOrderBottom.Name = "menuObjectOrderBottom";
            this.menuObjectOrderBottom.Size = new System.Drawing.Size(291, 22);
            this.menuObjectOrderBottom.Text = "最背面へ移動(&B)";
            this.menuObjectOrderBottom.ToolTipText =
                "選択されたオブジェクトを最後面へ移動します。";
            this.menuObjectOrderBottom.Click +=
                new System.EventHandler(this.menuObjectOrderBottom_Click);
            this.menuObjectOrderBottom.Paint += menuToolTipShow;
            //
            // menuObjectOrderFront
            //
            this.menuObjectOrderFront.Name = "menuObjectOrderFront";
            this.menuObjectOrderFront.Size = new System.Drawing.Size(291, 22);
            this.menuObjectOrderFront.Text = "前面へ移動";
            this.menuObjectOrderFront.ToolTipText =
                "選択されたオブジェクトを前面へ移動します。";
            this.menuObjectOrderFront.Click +=
                new System.EventHandler(this.menuObjectOrderFront_Click);
            this.menuObjectOrderFront.Paint += menuToolTipShow;
            //
            // menuObjectOrderBack
            //
            this.menuObjectOrderBack.Name = "menuObjectOrderBack";
            this.menuObjectOrderBack.Size = new System.Drawing.Size(291, 22);
            this.menuObjectOrderBack.Text = "背面へ移動";
            this.menuObjectOrderBack.ToolTipText =
                "選択されたオブジェクトを背面へ移動します。";
            this.menuObjectOrderBack.Click +=
                new System.EventHandler(this.menuObjectOrderBack_Click);
            this.menuObjectOrderBack.Paint += menuToolTipShow;
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(288, 6);
            //
            // menuObjectRecognizeTable
            //
            this.menuObjectRecognizeTable.Name = "menuObjectRecognizeTable";
            this.menuObjectRecognizeTable.Size = new System.Drawing.Size(291, 22);
            this.menuObjectRecognizeTable.Text = "自動表認識(&R)";
            this.menuObjectRecognizeTable.ToolTipText =
                "背景画像の表を認識し文字オブジェクトを一括で自動作成します。";
            this.menuObjectRecognizeTable.Click +=
                new System.EventHandler(this.toolStripObjectRecogRegion_Click);
            this.menuObjectRecognizeTable.Paint += menuToolTipShow;
            //
            // menuObjectNewRecogRegion
            //
            this.menuObjectNewRecogRegion.Name =
                "menuObjectNewRecogRegion";
            this.menuObjectNewRecogRegion.Size = new System.Drawing.Size(291, 22);
            this.menuObjectNewRecogRegion.Text = "範囲指定して自動表認識";
            this.menuObjectNewRecogRegion.ToolTipText =
                "範囲指定して自動表認識を行います。";
            this.menuObjectNewRecogRegion.Click +=
                new System.EventHandler(this.menuObjectNewRecogRegion_Click);
            this.menuObjectNewRecogRegion.Paint += menuToolTipShow;
            //
            // menuObjectDeleteOutdoor
            //
            this.menuObjectDeleteOutdoor.Name =
                "menuObjectDeleteOutdoor";
            this.menuObjectDeleteOutdoor.Size = new System.Drawing.Size(291, 22);
            this.menuObjectDeleteOutdoor.Text =
                "背景画像の外にあるオブジェクトの削除";
            this.menuObjectDeleteOutdoor.ToolTipText =
                "背景画像の外にあるオブジェクトをすべて削除します。";
            this.menuObjectDeleteOutdoor.Click +=
                new System.EventHandler(this.menuObjectDeleteOutdoor_Click);
            this.menuObjectDeleteOutdoor.Paint += menuToolTipShow;
            //
            // menuBackground
            //
            this.menuBackground.DropDownItems.AddRange(new ToolStripItem[] {
            menuBackgroundInitAngle,
            menuBackgroundAdjustAngle,
            toolStripSeparator24,
            menuBackgroundFromScanner,
            menuBackgroundFromScannerRenzoku,
            menuBackgroundFromFile,
            menuBackgroundExpert,
            toolStripSeparator25,
            menuBackgroundEdit, 
            menuBackgroundRotate, 
            toolStripSeparator26,
            menuBackgroundSetDPI });
            this.menuBackground.Name = "menuBackground";
            this.menuBackground.Size = new System.Drawing.Size(82, 20);
            this.menuBackground.Text = "背景画像(&I)";
            this.menuBackground.Click +=
                new System.EventHandler(this.menuParentItem_Click);
            //
            // menuBackgroundInitAngle
            //
            this.menuBackgroundInitAngle.Name = "menuBackgroundInitAngle";
            this.menuBackgroundInitAngle.Size = new System.Drawing.Size(276, 22);
            this.menuBackgroundInitAngle.Text = "傾き補正の初期化(&U)";
            this.menuBackgroundInitAngle.ToolTipText =
                "傾き補正で修正した背景画像を元の状態に戻します。";
            this.menuBackgroundInitAngle.Click +=
                new System.EventHandler(this.menuBackgroundInitAngle_Click);
            this.menuBackgroundInitAngle.Paint += menuToolTipShow;
            //
            // menuBackgroundAdjustAngle
            //
            this.menuBackgroundAdjustAngle.Name = "menuBackgroundAdjustAngle";
            this.menuBackgroundAdjustAngle.Size = new System.Drawing.Size(276, 22);
            this.menuBackgroundAdjustAngle.Text = "傾き補正...(&A)";
            this.menuBackgroundAdjustAngle.ToolTipText =
                "傾き角度４５度以内の範囲で､背景画像の傾きを手動補正します｡";
            this.menuBackgroundAdjustAngle.Click +=
                new System.EventHandler(this.menuBackgroundAdjustAngle_Click);
            this.menuBackgroundAdjustAngle.Paint += menuToolTipShow;
            //
            // menuBackgroundFromScanner
            //
            this.menuBackgroundFromScanner.Name = "menuBackgroundFromScanner";
            this.menuBackgroundFromScanner.Size = new System.Drawing.Size(276, 22);
            this.menuBackgroundFromScanner.Text = "スキャナーから読み込み(&S)...";
            this.menuBackgroundFromScanner.ToolTipText =
                "背景画像をスキャナーから読み込みます。";
            this.menuBackgroundFromScanner.Click +=
                new System.EventHandler(this.toolStripBackgroundFromScanner_Click);
            this.menuBackgroundFromScanner.Paint += menuToolTipShow;
            //
            // menuBackgroundFromScannerRenzoku
            //
            this.menuBackgroundFromScannerRenzoku.Name =
                "menuBackgroundFromScannerRenzoku";
            this.menuBackgroundFromScannerRenzoku.Size = new System.Drawing.Size(276, 22);
            this.menuBackgroundFromScannerRenzoku.Text = "スキャナーから繰り返して読み込み(&C)... ";
            this.menuBackgroundFromScannerRenzoku.ToolTipText =
                "背景画像をスキャナーから連続で取り込みます。";
            this.menuBackgroundFromScannerRenzoku.Click +=
                new System.EventHandler(this.toolStripBackgroundFromScannerRenzoku_Click);
            //
            // menuBackgroundFromFile
            //
            this.menuBackgroundFromFile.Name = "menuBackgroundFromFile";
            this.menuBackgroundFromFile.Size = new System.Drawing.Size(276, 22);
            this.menuBackgroundFromFile.Text = "ファイルから読み込み(&F)...";
            this.menuBackgroundFromFile.ToolTipText =
                "背景画像をファイルから読み込みます。";
            this.menuBackgroundFromFile.Click +=
                new System.EventHandler(this.menuBackgroundFromFile_Click);
            this.menuBackgroundFromFile.Paint += menuToolTipShow;
            //
            // menuBackgroundExpert
            //
            this.menuBackgroundExpert.Name = "menuBackgroundExpert";
            this.menuBackgroundExpert.Size = new System.Drawing.Size(276, 22);
            this.menuBackgroundExpert.Text = "背景画像の保存(&E)...";
            this.menuBackgroundExpert.ToolTipText =
                "作業中の背景画像を新しい名前で保存します。";
            this.menuBackgroundExpert.Click +=
                new System.EventHandler(this.menuBackgroundExpert_Click);
            this.menuBackgroundExpert.Paint += menuToolTipShow;
            //
            // menuBackgroundEdit
            //
            this.menuBackgroundEdit.Name = "menuBackgroundEdit";
            this.menuBackgroundEdit.Size = new System.Drawing.Size(276, 22);
            this.menuBackgroundEdit.Text = "背景画像の修正";
            this.menuBackgroundEdit.ToolTipText =
                "背景画像の簡易修正を行います。";
            this.menuBackgroundEdit.Click +=
                new System.EventHandler(this.menuBackgroundEdit_Click);
            this.menuBackgroundEdit.Paint += menuToolTipShow;
            // 
            // menuBackgroundRotate
            // 
            this.menuBackgroundRotate.DropDownItems.AddRange(new ToolStripItem[] {
            menuBackgroundRotateCCW,
            menuBackgroundRotateFlip,
            menuBackgroundRotateCW});
            this.menuBackgroundRotate.Name = "menuBackgroundRotate";
            this.menuBackgroundRotate.Size = new System.Drawing.Size(276, 22);
            this.menuBackgroundRotate.Text = "背景画像の回転";
            // 
            // menuBackgroundRotateCCW
            // 
            this.menuBackgroundRotateCCW.Name = "menuBackgroundRotateCCW";
            this.menuBackgroundRotateCCW.Size = new System.Drawing.Size(132, 22);
            this.menuBackgroundRotateCCW.Text = "左90ﾟ回転";
            this.menuBackgroundRotateCCW.ToolTipText =
                "背景画像を左90ﾟ回転させます。";
            this.menuBackgroundRotateCCW.Click +=
                new System.EventHandler(this.menuBackgroundRotateCCW_Click);
            this.menuBackgroundRotateCCW.Paint += menuToolTipShow;
            // 
            // menuBackgroundRotateFlip
            // 
            this.menuBackgroundRotateFlip.Name = "menuBackgroundRotateFlip";
            this.menuBackgroundRotateFlip.Size = new System.Drawing.Size(132, 22);
            this.menuBackgroundRotateFlip.Text = "180ﾟ回転";
            this.menuBackgroundRotateFlip.ToolTipText =
                "背景画像を１８０ﾟ回転させます。";
            this.menuBackgroundRotateFlip.Click +=
                new System.EventHandler(this.menuBackgroundRotateFlip_Click);
            this.menuBackgroundRotateFlip.Paint += menuToolTipShow;
            // 
            // menuBackgroundRotateCW
            // 
            this.menuBackgroundRotateCW.Name = "menuBackgroundRotateCW";
            this.menuBackgroundRotateCW.Size = new System.Drawing.Size(132, 22);
            this.menuBackgroundRotateCW.Text = "右90ﾟ回転";
            this.menuBackgroundRotateCW.ToolTipText =
                "背景画像を右90ﾟ回転させます。";
            this.menuBackgroundRotateCW.Click +=
                new System.EventHandler(this.menuBackgroundRotateCW_Click);
            this.menuBackgroundRotateCW.Paint += menuToolTipShow;
            //
            // menuBackgroundSetDPI
            //
            this.menuBackgroundSetDPI.Name = "menuBackgroundSetDPI";
            this.menuBackgroundSetDPI.Size = new System.Drawing.Size(276, 22);
            this.menuBackgroundSetDPI.Text = "解像度(dpi)設定...";
            this.menuBackgroundSetDPI.ToolTipText =
                "背景画像の解像度を設定します。";
            this.menuBackgroundSetDPI.Click +=
                new System.EventHandler(this.menuBackgroundSetDPI_Click);
            this.menuBackgroundSetDPI.Paint += menuToolTipShow;
            //
            // menuTable
            //
            this.menuTable.DropDownItems.AddRange(new ToolStripItem[] {
            menuTableNew,
            menuTableOpen,
            menuTableSave,
            menuTableInit,
            menuTableLink,
            menuTableLinkUpdate,
            toolStripSeparator27,
            menuTableAutoSize,
            menuTableSize,
            toolStripSeparator28,
            menuTableZoomOut,
            menuTableZoomIn,
            menuTableMovingDirection,
            toolStripSeparator29,
            menuTableViewField,
            menuTableUseSeperator,
            toolStripSeparator30,
            menuTableSetUpPrint,
            menuTablePrintPreview,
            menuTablePrint});
            this.menuTable.Name = "menuTable";
            this.menuTable.Size = new System.Drawing.Size(66, 20);
            this.menuTable.Text = "データ(&D)";
            this.menuTable.Click +=
                new System.EventHandler(this.menuParentItem_Click);
            //
            // menuTableNew
            //
            this.menuTableNew.Name = "menuTableNew";
            this.menuTableNew.Size = new System.Drawing.Size(219, 22);
            this.menuTableNew.Text = "新規作成(&N)...";
            this.menuTableNew.ToolTipText = "新規に表データを作成します。";
            this.menuTableNew.Click +=
                new System.EventHandler(this.toolStripTableNew_Click);
            this.menuTableNew.Paint += menuToolTipShow;
            //
            // menuTableOpen
            //
            this.menuTableOpen.Name = "menuTableOpen";
            this.menuTableOpen.Size = new System.Drawing.Size(219, 22);
            this.menuTableOpen.Text = "表データの読み込み(&T)...";
            this.menuTableOpen.ToolTipText =
                "表データをファイルから読み込みます｡";
            this.menuTableOpen.Click +=
                new System.EventHandler(this.toolStripTableOpen_Click);
            this.menuTableOpen.Paint += menuToolTipShow;
            //
            // menuTableSave
            //
            this.menuTableSave.Name = "menuTableSave";
            this.menuTableSave.Size = new System.Drawing.Size(219, 22);
            this.menuTableSave.Text = "表データの保存(&E)...";
            this.menuTableSave.ToolTipText =
                "作業中の表データを新しい名前で保存します。";
            this.menuTableSave.Click +=
                new System.EventHandler(this.toolStripTableSave_Click);
            this.menuTableSave.Paint += menuToolTipShow;
            //
            // menuTableInit
            //
            this.menuTableInit.Name = "menuTableInit";
            this.menuTableInit.Size = new System.Drawing.Size(219, 22);
            this.menuTableInit.Text = "表データの初期化";
            this.menuTableInit.ToolTipText = "表データを初期化します｡";
            this.menuTableInit.Click +=
                new System.EventHandler(this.menuTableInit_Click);
            this.menuTableInit.Paint += menuToolTipShow;
            //
            // menuTableLink
            //
            this.menuTableLink.Name = "menuTableLink";
            this.menuTableLink.Size = new System.Drawing.Size(219, 22);
            this.menuTableLink.Text = "表データのリンク(&R)";
            this.menuTableLink.ToolTipText =
                "外部の表データファイルとリンクします。";
            this.menuTableLink.Click +=
                new System.EventHandler(this.menuTableLink_Click);
            this.menuTableLink.Paint += menuToolTipShow;
            //
            // menuTableLinkUpdate
            //
            this.menuTableLinkUpdate.Name = "menuTableLinkUpdate";
            this.menuTableLinkUpdate.Size = new System.Drawing.Size(219, 22);
            this.menuTableLinkUpdate.Text = "表データの更新(&U)";
            this.menuTableLinkUpdate.ToolTipText =
                "リンクした表データの内容を最新状態に更新します。";
            this.menuTableLinkUpdate.Click +=
                new System.EventHandler(this.menuTableLinkUpdate_Click);
            this.menuTableLinkUpdate.Paint += menuToolTipShow;
            //
            // menuTableAutoSize
            //
            this.menuTableAutoSize.Name = "menuTableAutoSize";
            this.menuTableAutoSize.Size = new System.Drawing.Size(219, 22);
            this.menuTableAutoSize.Text = "セルサイズの自動調整(&A)";
            this.menuTableAutoSize.ToolTipText =
                "セルのサイズを自動調整します｡";
            this.menuTableAutoSize.Click +=
                new System.EventHandler(this.toolStripTableAutoSize_Click);
            this.menuTableAutoSize.Paint += menuToolTipShow;
            //
            // menuTableSize
            //
            this.menuTableSize.Name = "menuTableSize";
            this.menuTableSize.Size = new System.Drawing.Size(219, 22);
            this.menuTableSize.Text = "セルサイズの手動調整(&M)...";
            this.menuTableSize.ToolTipText =
                "セルのサイズを手動調整します｡";
            this.menuTableSize.Click +=
                new System.EventHandler(this.toolStripTableSize_Click);
            this.menuTableSize.Paint += menuToolTipShow;
            //
            // menuTableZoomOut
            //
            this.menuTableZoomOut.Name = "menuTableZoomOut";
            this.menuTableZoomOut.Size = new System.Drawing.Size(219, 22);
            this.menuTableZoomOut.Text = "表データ拡大表示(&I)";
            this.menuTableZoomOut.ToolTipText =
                "表データを拡大表示します｡";
            this.menuTableZoomOut.Click +=
                new System.EventHandler(this.menuTableZoomIn_Click);
            this.menuTableZoomOut.Paint += menuToolTipShow;
            //
            // menuTableZoomIn
            //
            this.menuTableZoomIn.Name = "menuTableZoomIn";
            this.menuTableZoomIn.Size = new System.Drawing.Size(219, 22);
            this.menuTableZoomIn.Text = "表データ縮小表示(&D)";
            this.menuTableZoomIn.ToolTipText =
                "表データを縮小表示します｡";
            this.menuTableZoomIn.Click +=
                new System.EventHandler(this.menuTableZoomOut_Click);
            this.menuTableZoomIn.Paint += menuToolTipShow;
            //
            // menuTableMovingDirection
            //
            this.menuTableMovingDirection.DropDownItems.AddRange(new ToolStripItem[] {
            menuTableMovingDirectionDown,
            menuTableMovingDirectionRight,
            menuTableMovingDirectionUp,
            menuTableMovingDirectionLeft});
            this.menuTableMovingDirection.Name = "menuTableMovingDirection";
            this.menuTableMovingDirection.Size = new System.Drawing.Size(219, 22);
            this.menuTableMovingDirection.Text = "入力後セルの移動方向";
            //
            // menuTableMovingDirectionDown
            //
            this.menuTableMovingDirectionDown.Name = "menuTableMovingDirectionDown";
            this.menuTableMovingDirectionDown.Size = new System.Drawing.Size(87, 22);
            this.menuTableMovingDirectionDown.Text = "下";
            this.menuTableMovingDirectionDown.ToolTipText =
                "データ入力後、下のセルへ移動します。";
            this.menuTableMovingDirectionDown.Click +=
                new System.EventHandler(this.menuTableMovingDirectionDown_Click);
            this.menuTableMovingDirectionDown.Paint += menuToolTipShow;
            //
            // menuTableMovingDirectionRight
            //
            this.menuTableMovingDirectionRight.Name = "menuTableMovingDirectionRight";
            this.menuTableMovingDirectionRight.Size = new System.Drawing.Size(87, 22);
            this.menuTableMovingDirectionRight.Text = "右";
            this.menuTableMovingDirectionRight.ToolTipText =
                "データ入力後、右のセルへ移動します。";
            this.menuTableMovingDirectionRight.Click +=
                new System.EventHandler(this.menuTableMovingDirectionRight_Click);
            this.menuTableMovingDirectionRight.Paint += menuToolTipShow;
            //
            // menuTableMovingDirectionUp
            //
            this.menuTableMovingDirectionUp.Name = "menuTableMovingDirectionUp";
            this.menuTableMovingDirectionUp.Size = new System.Drawing.Size(87, 22);
            this.menuTableMovingDirectionUp.Text = "上";
            this.menuTableMovingDirectionUp.ToolTipText =
                "データ入力後、上のセルへ移動します。";
            this.menuTableMovingDirectionUp.Click +=
                new System.EventHandler(this.menuTableMovingDirectionUp_Click);
            this.menuTableMovingDirectionUp.Paint += menuToolTipShow;
            //
            // menuTableMovingDirectionLeft
            //
            this.menuTableMovingDirectionLeft.Name = "menuTableMovingDirectionLeft";
            this.menuTableMovingDirectionLeft.Size = new System.Drawing.Size(87, 22);
            this.menuTableMovingDirectionLeft.Text = "左";
            this.menuTableMovingDirectionLeft.ToolTipText =
                "データ入力後、左のセルへ移動します。";
            this.menuTableMovingDirectionLeft.Click +=
                new System.EventHandler(this.menuTableMovingDirectionLeft_Click);
            this.menuTableMovingDirectionLeft.Paint += menuToolTipShow;
            //
            // menuTableViewField
            //
            this.menuTableViewField.Name = "menuTableViewField";
            this.menuTableViewField.Size = new System.Drawing.Size(219, 22);
            this.menuTableViewField.Text = "一番上を項目名にする(&N)";
            this.menuTableViewField.ToolTipText =
                "1行目のデータを項目名として使用します。";
            this.menuTableViewField.Click +=
                new System.EventHandler(this.menuTableViewField_Click);
            this.menuTableViewField.Paint += menuToolTipShow;
            //
            // menuTableUseSeperator
            //
            this.menuTableUseSeperator.Name = "menuTableUseSeperator";
            this.menuTableUseSeperator.Size = new System.Drawing.Size(219, 22);
            this.menuTableUseSeperator.Text = "桁区切り記号を表示する";
            this.menuTableUseSeperator.ToolTipText =
                "入力されいる数字データに桁区切りのカンマを表示します。";
            this.menuTableUseSeperator.Click +=
                new System.EventHandler(this.menuTableUseSeperator_Click);
            this.menuTableUseSeperator.Paint += menuToolTipShow;
            //
            // menuTableSetUpPrint
            //
            this.menuTableSetUpPrint.Name = "menuTableSetUpPrint";
            this.menuTableSetUpPrint.Size = new System.Drawing.Size(219, 22);
            this.menuTableSetUpPrint.Text = "表データの印刷設定(&S)";
            this.menuTableSetUpPrint.ToolTipText =
                "表データの印刷設定を行います。";
            this.menuTableSetUpPrint.Click +=
                new System.EventHandler(this.menuTableSetUpPrint_Click);
            this.menuTableSetUpPrint.Paint += menuToolTipShow;
            //
            // menuTablePrintPreview
            //
            this.menuTablePrintPreview.Name = "menuTablePrintPreview";
            this.menuTablePrintPreview.Size = new System.Drawing.Size(219, 22);
            this.menuTablePrintPreview.Text = "表データの印刷プレビュー(&V)";
            this.menuTablePrintPreview.ToolTipText =
                "表データの印刷プレビューを表示します。";
            this.menuTablePrintPreview.Click +=
                new System.EventHandler(this.menuTablePrintPreview_Click);
            this.menuTablePrintPreview.Paint += menuToolTipShow;
            //
            // menuTablePrint
            //
            this.menuTablePrint.Name = "menuTablePrint";
            this.menuTablePrint.Size = new System.Drawing.Size(219, 22);
            this.menuTablePrint.Text = "表データの印刷(&P)...";
            this.menuTablePrint.ToolTipText =
                "表データの印刷を行います。";
            this.menuTablePrint.Click +=
                new System.EventHandler(this.menuTablePrint_Click);
            this.menuTablePrint.Paint += menuToolTipShow;
            // 
            // menuSetting
            // 
            this.menuSetting.DropDownItems.AddRange(new ToolStripItem[] {
            menuSettingDefaultProperty,
            toolStripSeparator35,
            menuSettingRestoreProperty});
            this.menuSetting.Name = "menuSetting";
            this.menuSetting.Size = new System.Drawing.Size(59, 20);
            this.menuSetting.Text = "設定(&S)";
            this.menuSetting.Click +=
                new System.EventHandler(this.menuParentItem_Click);
            //
            // menuSettingDefaultProperty
            //
            this.menuSettingDefaultProperty.Name = "menuSettingDefaultProperty";
            this.menuSettingDefaultProperty.Size = new System.Drawing.Size(213, 22);
            this.menuSettingDefaultProperty.Text = "環境設定...";
            this.menuSettingDefaultProperty.ToolTipText = "環境を設定します。";
            this.menuSettingDefaultProperty.Click +=
                new System.EventHandler(this.menuSettingDefaultProperty_Click);
            this.menuSettingDefaultProperty.Paint += menuToolTipShow;
            //
            // menuSettingRestoreProperty
            //
            this.menuSettingRestoreProperty.Name = "menuSettingRestoreProperty";
            this.menuSettingRestoreProperty.Size = new System.Drawing.Size(213, 22);
            this.menuSettingRestoreProperty.Text = "すべての設定を初期化する";
            this.menuSettingRestoreProperty.Click +=
                new System.EventHandler(this.menuSettingRestoreProperty_Click);
            //
            // menuWindow
            //
            this.menuWindow.DropDownItems.AddRange(new ToolStripItem[] {
            menuWindowObjectView,
            menuWindowTable,
            menuWindowBoth,
            menuWindowAtTop});
            this.menuWindow.Name = "menuWindow";
            this.menuWindow.Size = new System.Drawing.Size(84, 20);
            this.menuWindow.Text = "ウィンドウ(&W)";
            this.menuWindow.Click +=
                new System.EventHandler(this.menuParentItem_Click);
            //
            // menuWindowObjectView
            //
            this.menuWindowObjectView.Name = "menuWindowObjectView";
            this.menuWindowObjectView.Size = new System.Drawing.Size(236, 22);
            this.menuWindowObjectView.Text = "編集ウィンドウ(&L)";
            this.menuWindowObjectView.ToolTipText =
                "編集ウィンドウのみ表示します。";
            this.menuWindowObjectView.Click +=
                new System.EventHandler(this.menuWindowObjectView_Click);
            this.menuWindowObjectView.Paint += menuToolTipShow;
            //
            // menuWindowTable
            //
            this.menuWindowTable.Name = "menuWindowTable";
            this.menuWindowTable.Size = new System.Drawing.Size(236, 22);
            this.menuWindowTable.Text = "表ウィンドウ(&R)";
            this.menuWindowTable.ToolTipText =
                "表ウィンドウのみ表示します。";
            this.menuWindowTable.Click +=
                new System.EventHandler(this.menuWindowTable_Click);
            this.menuWindowTable.Paint += menuToolTipShow;
            //
            // menuWindowBoth
            //
            this.menuWindowBoth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menuWindowBoth.Name = "menuWindowBoth";
            this.menuWindowBoth.Size = new System.Drawing.Size(236, 22);
            this.menuWindowBoth.Text = "一緒に表示(&C)";
            this.menuWindowBoth.ToolTipText =
                "編集ウィンドウと表ウィンドウを一緒に表示します。";
            this.menuWindowBoth.Click +=
                new System.EventHandler(this.menuWindowBoth_Click);
            this.menuWindowBoth.Paint += menuToolTipShow;
            //
            // menuWindowAtTop
            //
            this.menuWindowAtTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menuWindowAtTop.Name = "menuWindowAtTop";
            this.menuWindowAtTop.Size = new System.Drawing.Size(236, 22);
            this.menuWindowAtTop.Text = "ウィンドウを常に手前に表示する";
            this.menuWindowAtTop.ToolTipText =
                "すごい位置合わせPRO17のウィンドウを常に画面の最前面に表示します。";
            this.menuWindowAtTop.Click +=
                new System.EventHandler(this.menuWindowAtTop_Click);
            this.menuWindowAtTop.Paint += menuToolTipShow;
            //
            // menuHelp
            //
            this.menuHelp.DropDownItems.AddRange(new ToolStripItem[] {
            menuHelpSearch,
            menuHelpTutorial,
            menuHelpPositioningSheet,
            menuHelpTableFunctionOpen,
            toolStripSeparator33,
            menuHelpRegister,
            menuHelpUpdate,
            menuHelpUninstallLicense,
            toolStripSeparatorHelpUpdateShow,
            menuHelpUpdateShow,
            toolStripSeparatorHelpUpdate,
            menuHelpAbout});
        }

    }
}
