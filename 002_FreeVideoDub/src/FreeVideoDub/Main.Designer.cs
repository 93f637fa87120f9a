namespace FreeVideoDub {
    
    
    public partial class Main : DVDVideoSoft.AppFx.DvsMain {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.sensitivityContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sensitivityMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sensitivityMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.sensitivityMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.pollTimer = new System.Windows.Forms.Timer(this.components);
            this.ProgressTimer = new System.Windows.Forms.Timer(this.components);
            this.StatusLabel = new System.Windows.Forms.Label();
            this.NameBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SaveProgress = new System.Windows.Forms.ProgressBar();
            this.targetLabel = new System.Windows.Forms.Label();
            this.trimPictureBox = new System.Windows.Forms.PictureBox();
            this.PathBox = new System.Windows.Forms.TextBox();
            this.trimRightPictureBox = new System.Windows.Forms.PictureBox();
            this.outputFileButton = new System.Windows.Forms.Button();
            this.trimLeftPictureBox = new System.Windows.Forms.PictureBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.scanPrevButton = new System.Windows.Forms.Button();
            this.shortcutsButton = new System.Windows.Forms.Button();
            this.redoButton = new System.Windows.Forms.Button();
            this.undoButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.goToEndSelectionButton = new System.Windows.Forms.Button();
            this.goToStartSelectionButton = new System.Windows.Forms.Button();
            this.clearSelectionButton = new System.Windows.Forms.Button();
            this.playSelectionButton = new System.Windows.Forms.Button();
            this.trimRightButton = new System.Windows.Forms.Button();
            this.trimLeftButton = new System.Windows.Forms.Button();
            this.sensitivityButton = new System.Windows.Forms.Button();
            this.scanNextButton = new System.Windows.Forms.Button();
            this.togglePlayButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.previousFrameButton = new System.Windows.Forms.Button();
            this.nextFrameButton = new System.Windows.Forms.Button();
            this.goToEndButton = new System.Windows.Forms.Button();
            this.startSelectionLabel = new System.Windows.Forms.Label();
            this.totalDurationLabel = new System.Windows.Forms.Label();
            this.endSelectionLabel = new System.Windows.Forms.Label();
            this.selectionDurationLabel = new System.Windows.Forms.Label();
            this.cursorPositionLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.goToBeginButton = new System.Windows.Forms.Button();
            this.optionsButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.SaveButton = new System.Windows.Forms.Button();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.TrimSelector = new DVDVideoSoft.Controls.RangeSelector();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mediaPlayer = new DVDVideoSoft.CDVSMediaPlayer.XDVSMediaPlayer();
            this.OpenFolderLink = new System.Windows.Forms.LinkLabel();
            this.formContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.formMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            PauseControlLayout(this.sensitivityContextMenu);
            BeginComponentInit(this.trimPictureBox);
            BeginComponentInit(this.trimRightPictureBox);
            BeginComponentInit(this.trimLeftPictureBox);
            BeginComponentInit(this.logoPictureBox);
            PauseControlLayout(this.formContextMenu);
            SuspendControlLayout(this);
            // 
            // sensitivityContextMenu
            // 
            AddToolStripItems(GetToolStripItems(this.sensitivityContextMenu), new System.Windows.Forms.ToolStripItem[] {
                this.sensitivityMenuItem1,
                this.sensitivityMenuItem2,
                this.sensitivityMenuItem3});
            SetControlName(this.sensitivityContextMenu, StringLookup.Messages.slyjACeXUP(5094));
            ApplyComponentResources(resources, this.sensitivityContextMenu, StringLookup.Messages.slyjACeXUP(5128));
            // 
            // sensitivityMenuItem1
            // 
            SetMenuItemCheckOnClick(this.sensitivityMenuItem1, true);
            SetToolStripItemName(this.sensitivityMenuItem1, StringLookup.Messages.slyjACeXUP(5162));
            ApplyComponentResources(resources, this.sensitivityMenuItem1, StringLookup.Messages.slyjACeXUP(5206));
            AddToolStripItemClick(this.sensitivityMenuItem1, new System.EventHandler(this.LowSensitivityMenuItem_Click));
            // 
            // sensitivityMenuItem2
            // 
            SetMenuItemCheckOnClick(this.sensitivityMenuItem2, true);
            SetToolStripItemName(this.sensitivityMenuItem2, StringLookup.Messages.slyjACeXUP(5250));
            ApplyComponentResources(resources, this.sensitivityMenuItem2, StringLookup.Messages.slyjACeXUP(5300));
            AddToolStripItemClick(this.sensitivityMenuItem2, new System.EventHandler(this.MediumSensitivityMenuItem_Click));
            // 
            // sensitivityMenuItem3
            // 
            SetMenuItemCheckOnClick(this.sensitivityMenuItem3, true);
            SetToolStripItemName(this.sensitivityMenuItem3, StringLookup.Messages.slyjACeXUP(5350));
            ApplyComponentResources(resources, this.sensitivityMenuItem3, StringLookup.Messages.slyjACeXUP(5396));
            AddToolStripItemClick(this.sensitivityMenuItem3, new System.EventHandler(this.HighSensitivityMenuItem_Click));
            // 
            // openFileDialog
            // 
            SetDialogRestoreDirectory(this.openFileDialog, true);
            // 
            // backgroundWorker
            // 
            SetWorkerReportsProgress(this.backgroundWorker, true);
            SetWorkerSupportsCancellation(this.backgroundWorker, true);
            AddWorkerDoWorkHandler(this.backgroundWorker, new System.ComponentModel.DoWorkEventHandler(this.OnWorkerDoWork));
            AddWorkerProgressHandler(this.backgroundWorker, new System.ComponentModel.ProgressChangedEventHandler(this.OnWorkerProgressChanged));
            AddWorkerCompletedHandler(this.backgroundWorker, new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnWorkerCompleted));
            // 
            // pollTimer
            // 
            SetTimerEnabled(this.pollTimer, true);
            SetTimerInterval(this.pollTimer, 500);
            AddTimerTickHandler(this.pollTimer, new System.EventHandler(this.PlayerTimer_Tick));
            // 
            // ProgressTimer
            // 
            AddTimerTickHandler(this.ProgressTimer, new System.EventHandler(this.UpdateStatusTick));
            // 
            // StatusLabel
            // 
            ApplyComponentResources(resources, this.StatusLabel, StringLookup.Messages.slyjACeXUP(5442));
            SetControlBackColor(this.StatusLabel, GetTransparentColor());
            SetControlName(this.StatusLabel, StringLookup.Messages.slyjACeXUP(5470));
            // 
            // NameBox
            // 
            ApplyComponentResources(resources, this.NameBox, StringLookup.Messages.slyjACeXUP(5498));
            SetControlName(this.NameBox, StringLookup.Messages.slyjACeXUP(5538));
            AddControlEnterHandler(this.NameBox, new System.EventHandler(this.SourceTextChanged));
            // 
            // label2
            // 
            ApplyComponentResources(resources, this.label2, StringLookup.Messages.slyjACeXUP(5578));
            SetControlName(this.label2, StringLookup.Messages.slyjACeXUP(5610));
            // 
            // SaveProgress
            // 
            ApplyComponentResources(resources, this.SaveProgress, StringLookup.Messages.slyjACeXUP(5642));
            SetControlName(this.SaveProgress, StringLookup.Messages.slyjACeXUP(5668));
            // 
            // targetLabel
            // 
            ApplyComponentResources(resources, this.targetLabel, StringLookup.Messages.slyjACeXUP(5694));
            SetControlName(this.targetLabel, StringLookup.Messages.slyjACeXUP(5728));
            // 
            // trimPictureBox
            // 
            ApplyComponentResources(resources, this.trimPictureBox, StringLookup.Messages.slyjACeXUP(5762));
            SetPictureBoxImage(this.trimPictureBox, FreeVideoDub.Properties.Resources.trim);
            SetControlName(this.trimPictureBox, StringLookup.Messages.slyjACeXUP(5788));
            SetPictureBoxTabStop(this.trimPictureBox, false);
            // 
            // PathBox
            // 
            ApplyComponentResources(resources, this.PathBox, StringLookup.Messages.slyjACeXUP(5814));
            SetControlName(this.PathBox, StringLookup.Messages.slyjACeXUP(5856));
            AddControlLeaveHandler(this.PathBox, new System.EventHandler(this.TargetTextChanged));
            // 
            // trimRightPictureBox
            // 
            ApplyComponentResources(resources, this.trimRightPictureBox, StringLookup.Messages.slyjACeXUP(5898));
            SetPictureBoxImage(this.trimRightPictureBox, FreeVideoDub.Properties.Resources.trim_right);
            SetControlName(this.trimRightPictureBox, StringLookup.Messages.slyjACeXUP(5934));
            SetPictureBoxTabStop(this.trimRightPictureBox, false);
            // 
            // outputFileButton
            // 
            ApplyComponentResources(resources, this.outputFileButton, StringLookup.Messages.slyjACeXUP(5970));
            SetControlName(this.outputFileButton, StringLookup.Messages.slyjACeXUP(5998));
            SetButtonUseVisualStyleBackColor(this.outputFileButton, true);
            AddControlClickHandler(this.outputFileButton, new System.EventHandler(this.OnSaveOutputClick));
            // 
            // trimLeftPictureBox
            // 
            ApplyComponentResources(resources, this.trimLeftPictureBox, StringLookup.Messages.slyjACeXUP(6026));
            SetPictureBoxImage(this.trimLeftPictureBox, FreeVideoDub.Properties.Resources.trim_left);
            SetControlName(this.trimLeftPictureBox, StringLookup.Messages.slyjACeXUP(6060));
            SetPictureBoxTabStop(this.trimLeftPictureBox, false);
            // 
            // browseButton
            // 
            ApplyComponentResources(resources, this.browseButton, StringLookup.Messages.slyjACeXUP(6094));
            SetControlName(this.browseButton, StringLookup.Messages.slyjACeXUP(6118));
            SetButtonUseVisualStyleBackColor(this.browseButton, true);
            AddControlClickHandler(this.browseButton, new System.EventHandler(this.OnOpenFileClick));
            // 
            // scanPrevButton
            // 
            ApplyComponentResources(resources, this.scanPrevButton, StringLookup.Messages.slyjACeXUP(6142));
            SetControlBackColor(this.scanPrevButton, GetTransparentColor());
            SetButtonImage(this.scanPrevButton, FreeVideoDub.Properties.Resources.prev_scene);
            SetControlName(this.scanPrevButton, StringLookup.Messages.slyjACeXUP(6176));
            SetButtonUseVisualStyleBackColor(this.scanPrevButton, false);
            AddControlClickHandler(this.scanPrevButton, new System.EventHandler(this.OnPreviousSceneClick));
            // 
            // shortcutsButton
            // 
            ApplyComponentResources(resources, this.shortcutsButton, StringLookup.Messages.slyjACeXUP(6210));
            SetControlBackColor(this.shortcutsButton, GetTransparentColor());
            SetButtonImage(this.shortcutsButton, FreeVideoDub.Properties.Resources.help);
            SetControlName(this.shortcutsButton, StringLookup.Messages.slyjACeXUP(6234));
            SetButtonUseVisualStyleBackColor(this.shortcutsButton, false);
            AddControlClickHandler(this.shortcutsButton, new System.EventHandler(this.ShowShortcutsForm));
            // 
            // redoButton
            // 
            ApplyComponentResources(resources, this.redoButton, StringLookup.Messages.slyjACeXUP(6258));
            SetControlBackColor(this.redoButton, GetTransparentColor());
            SetButtonImage(this.redoButton, FreeVideoDub.Properties.Resources.redo);
            SetControlName(this.redoButton, StringLookup.Messages.slyjACeXUP(6282));
            SetButtonUseVisualStyleBackColor(this.redoButton, false);
            AddControlClickHandler(this.redoButton, new System.EventHandler(this.OnRedoClick));
            // 
            // undoButton
            // 
            ApplyComponentResources(resources, this.undoButton, StringLookup.Messages.slyjACeXUP(6306));
            SetControlBackColor(this.undoButton, GetTransparentColor());
            SetButtonImage(this.undoButton, FreeVideoDub.Properties.Resources.undo);
            SetControlName(this.undoButton, StringLookup.Messages.slyjACeXUP(6330));
            SetButtonUseVisualStyleBackColor(this.undoButton, false);
            AddControlClickHandler(this.undoButton, new System.EventHandler(this.OnUndoClick));
            // 
            // deleteButton
            // 
            ApplyComponentResources(resources, this.deleteButton, StringLookup.Messages.slyjACeXUP(6354));
            SetControlBackColor(this.deleteButton, GetTransparentColor());
            SetButtonImage(this.deleteButton, FreeVideoDub.Properties.Resources.delete);
            SetControlName(this.deleteButton, StringLookup.Messages.slyjACeXUP(6400));
            SetButtonUseVisualStyleBackColor(this.deleteButton, false);
            AddControlClickHandler(this.deleteButton, new System.EventHandler(this.OnDeleteClick));
            // 
            // goToEndSelectionButton
            // 
            ApplyComponentResources(resources, this.goToEndSelectionButton, StringLookup.Messages.slyjACeXUP(6446));
            SetControlBackColor(this.goToEndSelectionButton, GetTransparentColor());
            SetButtonImage(this.goToEndSelectionButton, FreeVideoDub.Properties.Resources.end_selection);
            SetControlName(this.goToEndSelectionButton, StringLookup.Messages.slyjACeXUP(6478));
            SetButtonUseVisualStyleBackColor(this.goToEndSelectionButton, false);
            AddControlClickHandler(this.goToEndSelectionButton, new System.EventHandler(this.GoToEndSelectionButton_Click));
            // 
            // goToStartSelectionButton
            // 
            ApplyComponentResources(resources, this.goToStartSelectionButton, StringLookup.Messages.slyjACeXUP(6510));
            SetControlBackColor(this.goToStartSelectionButton, GetTransparentColor());
            SetButtonImage(this.goToStartSelectionButton, FreeVideoDub.Properties.Resources.start_selection);
            SetControlName(this.goToStartSelectionButton, StringLookup.Messages.slyjACeXUP(6546));
            SetButtonUseVisualStyleBackColor(this.goToStartSelectionButton, false);
            AddControlClickHandler(this.goToStartSelectionButton, new System.EventHandler(this.GoToStartSelectionButton_Click));
            // 
            // clearSelectionButton
            // 
            ApplyComponentResources(resources, this.clearSelectionButton, StringLookup.Messages.slyjACeXUP(6582));
            SetControlBackColor(this.clearSelectionButton, GetTransparentColor());
            SetButtonImage(this.clearSelectionButton, FreeVideoDub.Properties.Resources.clear_selection);
            SetControlName(this.clearSelectionButton, StringLookup.Messages.slyjACeXUP(6626));
            SetButtonUseVisualStyleBackColor(this.clearSelectionButton, false);
            AddControlClickHandler(this.clearSelectionButton, new System.EventHandler(this.OnClearSelectionClick));
            // 
            // playSelectionButton
            // 
            ApplyComponentResources(resources, this.playSelectionButton, StringLookup.Messages.slyjACeXUP(6670));
            SetControlBackColor(this.playSelectionButton, GetTransparentColor());
            SetButtonImage(this.playSelectionButton, FreeVideoDub.Properties.Resources.play_selection);
            SetControlName(this.playSelectionButton, StringLookup.Messages.slyjACeXUP(6712));
            SetButtonUseVisualStyleBackColor(this.playSelectionButton, false);
            AddControlClickHandler(this.playSelectionButton, new System.EventHandler(this.PlaySelectionButton_Click));
            // 
            // trimRightButton
            // 
            ApplyComponentResources(resources, this.trimRightButton, StringLookup.Messages.slyjACeXUP(6754));
            SetControlBackColor(this.trimRightButton, GetTransparentColor());
            SetButtonImage(this.trimRightButton, FreeVideoDub.Properties.Resources.trim_right);
            SetControlName(this.trimRightButton, StringLookup.Messages.slyjACeXUP(6786));
            SetButtonUseVisualStyleBackColor(this.trimRightButton, false);
            AddControlClickHandler(this.trimRightButton, new System.EventHandler(this.TrimRightButton_Click));
            // 
            // trimLeftButton
            // 
            ApplyComponentResources(resources, this.trimLeftButton, StringLookup.Messages.slyjACeXUP(6818));
            SetControlBackColor(this.trimLeftButton, GetTransparentColor());
            SetButtonImage(this.trimLeftButton, FreeVideoDub.Properties.Resources.trim_left);
            SetControlName(this.trimLeftButton, StringLookup.Messages.slyjACeXUP(6848));
            SetButtonUseVisualStyleBackColor(this.trimLeftButton, false);
            AddControlClickHandler(this.trimLeftButton, new System.EventHandler(this.TrimLeftButton_Click));
            // 
            // sensitivityButton
            // 
            ApplyComponentResources(resources, this.sensitivityButton, StringLookup.Messages.slyjACeXUP(6878));
            SetControlBackColor(this.sensitivityButton, GetTransparentColor());
            SetControlContextMenuStrip(this.sensitivityButton, this.sensitivityContextMenu);
            SetButtonImage(this.sensitivityButton, FreeVideoDub.Properties.Resources.sensitivity);
            SetControlName(this.sensitivityButton, StringLookup.Messages.slyjACeXUP(6914));
            SetButtonUseVisualStyleBackColor(this.sensitivityButton, false);
            AddControlClickHandler(this.sensitivityButton, new System.EventHandler(this.SensitivityButton_Click));
            // 
            // scanNextButton
            // 
            ApplyComponentResources(resources, this.scanNextButton, StringLookup.Messages.slyjACeXUP(6950));
            SetControlBackColor(this.scanNextButton, GetTransparentColor());
            SetButtonImage(this.scanNextButton, FreeVideoDub.Properties.Resources.next_scene);
            SetControlName(this.scanNextButton, StringLookup.Messages.slyjACeXUP(6984));
            SetButtonUseVisualStyleBackColor(this.scanNextButton, false);
            AddControlClickHandler(this.scanNextButton, new System.EventHandler(this.OnNextSceneClick));
            // 
            // togglePlayButton
            // 
            ApplyComponentResources(resources, this.togglePlayButton, StringLookup.Messages.slyjACeXUP(7018));
            SetControlBackColor(this.togglePlayButton, GetTransparentColor());
            SetButtonImage(this.togglePlayButton, FreeVideoDub.Properties.Resources.play);
            SetControlName(this.togglePlayButton, StringLookup.Messages.slyjACeXUP(7042));
            SetButtonUseVisualStyleBackColor(this.togglePlayButton, false);
            AddControlClickHandler(this.togglePlayButton, new System.EventHandler(this.PlayButton_Click));
            // 
            // stopButton
            // 
            ApplyComponentResources(resources, this.stopButton, StringLookup.Messages.slyjACeXUP(7066));
            SetControlBackColor(this.stopButton, GetTransparentColor());
            SetButtonImage(this.stopButton, FreeVideoDub.Properties.Resources.stop);
            SetControlName(this.stopButton, StringLookup.Messages.slyjACeXUP(7092));
            SetButtonUseVisualStyleBackColor(this.stopButton, false);
            AddControlClickHandler(this.stopButton, new System.EventHandler(this.PauseButton_Click));
            // 
            // previousFrameButton
            // 
            ApplyComponentResources(resources, this.previousFrameButton, StringLookup.Messages.slyjACeXUP(7118));
            SetControlBackColor(this.previousFrameButton, GetTransparentColor());
            SetButtonImage(this.previousFrameButton, FreeVideoDub.Properties.Resources.prev_frame);
            SetControlName(this.previousFrameButton, StringLookup.Messages.slyjACeXUP(7142));
            SetButtonUseVisualStyleBackColor(this.previousFrameButton, false);
            AddControlClickHandler(this.previousFrameButton, new System.EventHandler(this.PreviousFrameButton_Click));
            // 
            // nextFrameButton
            // 
            ApplyComponentResources(resources, this.nextFrameButton, StringLookup.Messages.slyjACeXUP(7166));
            SetControlBackColor(this.nextFrameButton, GetTransparentColor());
            SetButtonImage(this.nextFrameButton, FreeVideoDub.Properties.Resources.next_frame);
            SetControlName(this.nextFrameButton, StringLookup.Messages.slyjACeXUP(7190));
            SetButtonUseVisualStyleBackColor(this.nextFrameButton, false);
            AddControlClickHandler(this.nextFrameButton, new System.EventHandler(this.NextFrameButton_Click));
            // 
            // goToEndButton
            // 
            ApplyComponentResources(resources, this.goToEndButton, StringLookup.Messages.slyjACeXUP(7214));
            SetControlBackColor(this.goToEndButton, GetTransparentColor());
            SetButtonImage(this.goToEndButton, FreeVideoDub.Properties.Resources.end);
            SetControlName(this.goToEndButton, StringLookup.Messages.slyjACeXUP(7238));
            SetButtonUseVisualStyleBackColor(this.goToEndButton, false);
            AddControlClickHandler(this.goToEndButton, new System.EventHandler(this.GoToEndButton_Click));
            // 
            // startSelectionLabel
            // 
            ApplyComponentResources(resources, this.startSelectionLabel, StringLookup.Messages.slyjACeXUP(7262));
            SetControlName(this.startSelectionLabel, StringLookup.Messages.slyjACeXUP(7288));
            // 
            // totalDurationLabel
            // 
            ApplyComponentResources(resources, this.totalDurationLabel, StringLookup.Messages.slyjACeXUP(7314));
            SetControlName(this.totalDurationLabel, StringLookup.Messages.slyjACeXUP(7346));
            // 
            // endSelectionLabel
            // 
            ApplyComponentResources(resources, this.endSelectionLabel, StringLookup.Messages.slyjACeXUP(7378));
            SetControlName(this.endSelectionLabel, StringLookup.Messages.slyjACeXUP(7404));
            // 
            // selectionDurationLabel
            // 
            ApplyComponentResources(resources, this.selectionDurationLabel, StringLookup.Messages.slyjACeXUP(7430));
            SetControlName(this.selectionDurationLabel, StringLookup.Messages.slyjACeXUP(7446));
            // 
            // cursorPositionLabel
            // 
            ApplyComponentResources(resources, this.cursorPositionLabel, StringLookup.Messages.slyjACeXUP(7462));
            SetControlName(this.cursorPositionLabel, StringLookup.Messages.slyjACeXUP(7490));
            // 
            // label4
            // 
            ApplyComponentResources(resources, this.label4, StringLookup.Messages.slyjACeXUP(7518));
            SetControlName(this.label4, StringLookup.Messages.slyjACeXUP(7548));
            // 
            // goToBeginButton
            // 
            ApplyComponentResources(resources, this.goToBeginButton, StringLookup.Messages.slyjACeXUP(7578));
            SetControlBackColor(this.goToBeginButton, GetTransparentColor());
            SetButtonImage(this.goToBeginButton, FreeVideoDub.Properties.Resources.home);
            SetControlName(this.goToBeginButton, StringLookup.Messages.slyjACeXUP(7604));
            SetButtonUseVisualStyleBackColor(this.goToBeginButton, true);
            AddControlClickHandler(this.goToBeginButton, new System.EventHandler(this.GoToBeginButton_Click));
            // 
            // optionsButton
            // 
            ApplyComponentResources(resources, this.optionsButton, StringLookup.Messages.slyjACeXUP(7630));
            SetControlName(this.optionsButton, StringLookup.Messages.slyjACeXUP(7654));
            SetButtonUseVisualStyleBackColor(this.optionsButton, true);
            AddControlClickHandler(this.optionsButton, new System.EventHandler(this.ShowOptions));
            // 
            // label5
            // 
            ApplyComponentResources(resources, this.label5, StringLookup.Messages.slyjACeXUP(7678));
            SetLabelBorderStyle(this.label5, System.Windows.Forms.BorderStyle.Fixed3D);
            SetControlName(this.label5, StringLookup.Messages.slyjACeXUP(7708));
            // 
            // SaveButton
            // 
            ApplyComponentResources(resources, this.SaveButton, StringLookup.Messages.slyjACeXUP(7738));
            SetControlName(this.SaveButton, StringLookup.Messages.slyjACeXUP(7772));
            SetButtonUseVisualStyleBackColor(this.SaveButton, true);
            AddControlClickHandler(this.SaveButton, new System.EventHandler(this.OnSaveClick));
            // 
            // logoPictureBox
            // 
            ApplyComponentResources(resources, this.logoPictureBox, StringLookup.Messages.slyjACeXUP(7806));
            SetControlBackColor(this.logoPictureBox, GetWhiteColor());
            SetPictureBoxBorderStyle(this.logoPictureBox, System.Windows.Forms.BorderStyle.FixedSingle);
            SetControlName(this.logoPictureBox, StringLookup.Messages.slyjACeXUP(7838));
            SetPictureBoxTabStop(this.logoPictureBox, false);
            // 
            // TrimSelector
            // 
            ApplyComponentResources(resources, this.TrimSelector, StringLookup.Messages.slyjACeXUP(7870));
            this.TrimSelector.AreaBorderColor = GetGrayColor();
            this.TrimSelector.AreaHeight = 9;
            this.TrimSelector.AreaInternalColor = GetWhiteColor();
            this.TrimSelector.AreaOffset = 0;
            this.TrimSelector.Editable = true;
            this.TrimSelector.IntersectionColor = GetYellowColor();
            this.TrimSelector.IntersectionFrom = 0;
            this.TrimSelector.IntersectionTo = 0;
            this.TrimSelector.MarkerSize = 5;
            this.TrimSelector.Maximum = 100;
            this.TrimSelector.Minimum = 0;
            SetControlName(this.TrimSelector, StringLookup.Messages.slyjACeXUP(7898));
            this.TrimSelector.Position = 0;
            this.TrimSelector.RangeColor = CreateColorFromArgb(0, 148, 255);
            this.TrimSelector.RangeFrom = 0;
            this.TrimSelector.RangeTo = 0;
            this.TrimSelector.ShowCurrentPosMarker = true;
            this.TrimSelector.ShowRangePos = false;
            this.TrimSelector.ThumbColor = GetGrayColor();
            this.TrimSelector.ThumbRadius = 8;
            this.TrimSelector.Type = DVDVideoSoft.Controls.RangeSelector.SliderType.RangeTrackBar;
            AddControlMouseDownHandler(this.TrimSelector, new System.Windows.Forms.MouseEventHandler(this.OnSelectorMouseDown));
            AddControlMouseLeaveHandler(this.TrimSelector, new System.EventHandler(this.OnSelectorMouseLeave));
            AddControlMouseMoveHandler(this.TrimSelector, new System.Windows.Forms.MouseEventHandler(this.OnSelectorMouseMove));
            AddControlMouseUpHandler(this.TrimSelector, new System.Windows.Forms.MouseEventHandler(this.OnSelectorMouseUp));
            // 
            // mediaPlayer
            // 
            ApplyComponentResources(resources, this.mediaPlayer, StringLookup.Messages.slyjACeXUP(7926));
            SetControlBackColor(this.mediaPlayer, GetBlackColor());
            SetPlayerMute(this.mediaPlayer, false);
            SetControlName(this.mediaPlayer, StringLookup.Messages.slyjACeXUP(7966));
            SetPlayerProcessingMode(this.mediaPlayer, default(DVDVideoSoft.CDVSMediaPlayer.DVSMediaWrapper.EProcessingMode));
            SetPlayerScreenMode(this.mediaPlayer, default(DVDVideoSoft.CDVSMediaPlayer.DVSMediaWrapper.EScreenMode));
            SetPlayerSeekMode(this.mediaPlayer, default(DVDVideoSoft.CDVSMediaPlayer.DVSMediaWrapper.ESeekMode));
            AddControlDragDropHandler(this.mediaPlayer, new System.Windows.Forms.DragEventHandler(this.HandleFileDrop));
            SetControlAllowDrop(this.mediaPlayer, true);
            AddControlDragEnterHandler(this.mediaPlayer, new System.Windows.Forms.DragEventHandler(this.HandleDragEnter));
            // 
            // OpenFolderLink
            // 
            ApplyComponentResources(resources, this.OpenFolderLink, StringLookup.Messages.slyjACeXUP(8006));
            SetControlName(this.OpenFolderLink, StringLookup.Messages.slyjACeXUP(8052));
            AddLinkLabelClickedHandler(this.OpenFolderLink, new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenContainingFolderClicked));
            // 
            // formContextMenu
            // 
            AddToolStripItems(GetToolStripItems(this.formContextMenu), new System.Windows.Forms.ToolStripItem[] {
                this.formMenuItem});
            SetControlName(this.formContextMenu, StringLookup.Messages.slyjACeXUP(8098));
            ApplyComponentResources(resources, this.formContextMenu, StringLookup.Messages.slyjACeXUP(8142));
            // 
            // formMenuItem
            // 
            SetToolStripItemName(this.formMenuItem, StringLookup.Messages.slyjACeXUP(8186));
            ApplyComponentResources(resources, this.formMenuItem, StringLookup.Messages.slyjACeXUP(8248));
            AddToolStripItemClick(this.formMenuItem, new System.EventHandler(this.RunUpdateCheck));
            // 
            // Main
            // 
            SetControlAllowDrop(this, true);
            SetContainerAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.None);
            ApplyComponentResources(resources, this, StringLookup.Messages.slyjACeXUP(8310));
            SetControlContextMenuStrip(this, this.formContextMenu);
            AddChildControl(GetChildControls(this), this.OpenFolderLink);
            AddChildControl(GetChildControls(this), this.mediaPlayer);
            AddChildControl(GetChildControls(this), this.StatusLabel);
            AddChildControl(GetChildControls(this), this.NameBox);
            AddChildControl(GetChildControls(this), this.label2);
            AddChildControl(GetChildControls(this), this.SaveProgress);
            AddChildControl(GetChildControls(this), this.targetLabel);
            AddChildControl(GetChildControls(this), this.trimPictureBox);
            AddChildControl(GetChildControls(this), this.logoPictureBox);
            AddChildControl(GetChildControls(this), this.PathBox);
            AddChildControl(GetChildControls(this), this.trimRightPictureBox);
            AddChildControl(GetChildControls(this), this.outputFileButton);
            AddChildControl(GetChildControls(this), this.trimLeftPictureBox);
            AddChildControl(GetChildControls(this), this.browseButton);
            AddChildControl(GetChildControls(this), this.scanPrevButton);
            AddChildControl(GetChildControls(this), this.shortcutsButton);
            AddChildControl(GetChildControls(this), this.redoButton);
            AddChildControl(GetChildControls(this), this.undoButton);
            AddChildControl(GetChildControls(this), this.deleteButton);
            AddChildControl(GetChildControls(this), this.goToEndSelectionButton);
            AddChildControl(GetChildControls(this), this.goToStartSelectionButton);
            AddChildControl(GetChildControls(this), this.clearSelectionButton);
            AddChildControl(GetChildControls(this), this.playSelectionButton);
            AddChildControl(GetChildControls(this), this.trimRightButton);
            AddChildControl(GetChildControls(this), this.trimLeftButton);
            AddChildControl(GetChildControls(this), this.sensitivityButton);
            AddChildControl(GetChildControls(this), this.scanNextButton);
            AddChildControl(GetChildControls(this), this.togglePlayButton);
            AddChildControl(GetChildControls(this), this.stopButton);
            AddChildControl(GetChildControls(this), this.previousFrameButton);
            AddChildControl(GetChildControls(this), this.nextFrameButton);
            AddChildControl(GetChildControls(this), this.goToEndButton);
            AddChildControl(GetChildControls(this), this.startSelectionLabel);
            AddChildControl(GetChildControls(this), this.totalDurationLabel);
            AddChildControl(GetChildControls(this), this.endSelectionLabel);
            AddChildControl(GetChildControls(this), this.selectionDurationLabel);
            AddChildControl(GetChildControls(this), this.cursorPositionLabel);
            AddChildControl(GetChildControls(this), this.label4);
            AddChildControl(GetChildControls(this), this.goToBeginButton);
            AddChildControl(GetChildControls(this), this.TrimSelector);
            AddChildControl(GetChildControls(this), this.optionsButton);
            AddChildControl(GetChildControls(this), this.label5);
            AddChildControl(GetChildControls(this), this.SaveButton);
            SetFormKeyPreview(this, true);
            SetFormName(this, StringLookup.Messages.slyjACeXUP(8324));
            AddFormClosingHandler(this, new System.Windows.Forms.FormClosingEventHandler(this.ConfirmFormClosing));
            AddFormClosedHandler(this, new System.Windows.Forms.FormClosedEventHandler(this.MainFormClosed));
            AddFormLoadHandler(this, new System.EventHandler(this.MainFormLoad));
            AddFormShownHandler(this, new System.EventHandler(this.CheckCodecSupport));
            AddControlDropHandler(this, new System.Windows.Forms.DragEventHandler(this.HandleDragDrop));
            AddControlDragEnterHandler(this, new System.Windows.Forms.DragEventHandler(this.HandleDragEnter));
            AddControlHelpRequestedHandler(this, new System.Windows.Forms.HelpEventHandler(this.MainFormHelpRequested));
            AddKeyUpHandler(this, new System.Windows.Forms.KeyEventHandler(this.HandleKeyShortcuts));
            AddResizeHandler(this, new System.EventHandler(this.OnFormResized));
            ResumeControlLayout(this.sensitivityContextMenu, false);
            EndControlInit(this.trimPictureBox);
            EndControlInit(this.trimRightPictureBox);
            EndControlInit(this.trimLeftPictureBox);
            EndControlInit(this.logoPictureBox);
            ResumeControlLayout(this.formContextMenu, false);
            ResumeLayoutWithFlag(this, false);
            PerformControlLayout(this);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip sensitivityContextMenu;
        private System.Windows.Forms.ToolStripMenuItem sensitivityMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sensitivityMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem sensitivityMenuItem3;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog SaveDialog;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Timer pollTimer;
        private System.Windows.Forms.Timer ProgressTimer;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.TextBox NameBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar SaveProgress;
        private System.Windows.Forms.Label targetLabel;
        private System.Windows.Forms.PictureBox trimPictureBox;
        private System.Windows.Forms.TextBox PathBox;
        private System.Windows.Forms.PictureBox trimRightPictureBox;
        private System.Windows.Forms.Button outputFileButton;
        private System.Windows.Forms.PictureBox trimLeftPictureBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.Button scanPrevButton;
        private System.Windows.Forms.Button shortcutsButton;
        private System.Windows.Forms.Button redoButton;
        private System.Windows.Forms.Button undoButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button goToEndSelectionButton;
        private System.Windows.Forms.Button goToStartSelectionButton;
        private System.Windows.Forms.Button clearSelectionButton;
        private System.Windows.Forms.Button playSelectionButton;
        private System.Windows.Forms.Button trimRightButton;
        private System.Windows.Forms.Button trimLeftButton;
        private System.Windows.Forms.Button sensitivityButton;
        private System.Windows.Forms.Button scanNextButton;
        private System.Windows.Forms.Button togglePlayButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button previousFrameButton;
        private System.Windows.Forms.Button nextFrameButton;
        private System.Windows.Forms.Button goToEndButton;
        private System.Windows.Forms.Label startSelectionLabel;
        private System.Windows.Forms.Label totalDurationLabel;
        private System.Windows.Forms.Label endSelectionLabel;
        private System.Windows.Forms.Label selectionDurationLabel;
        private System.Windows.Forms.Label cursorPositionLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button goToBeginButton;
        private System.Windows.Forms.Button optionsButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private DVDVideoSoft.Controls.RangeSelector TrimSelector;
        private System.Windows.Forms.ToolTip toolTip;
        private DVDVideoSoft.CDVSMediaPlayer.XDVSMediaPlayer mediaPlayer;
        private System.Windows.Forms.LinkLabel OpenFolderLink;
        private System.Windows.Forms.ContextMenuStrip formContextMenu;
        private System.Windows.Forms.ToolStripMenuItem formMenuItem;
    }
}
